/*
 * Tests the group permissions form, and how the operator's group enables the main menu and the
 * person search buttons, against a base built from the shipped script. Editar runs the form
 * through BaseTeste.Responder and drives it by reflection on private members. The first test
 * saves, edits and reopens one group, checking that the tree nodes and the stored flags agree.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PriraRix.Aplicacao;
using PriraRix.Negocios;
using PriraRix.Operadores;
using Xunit;

namespace PriraRix.Tests
{
    public class GruposTestes
    {
        private static void CriarBase()
        {
            BaseTeste.CriarBaseDoArquivo(Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"));
        }

        // Abre o grupo na tela, deixa o tratador mexer na árvore e salva.
        private static void Editar(int tipo, clsPermissoesGrupo grupo, Action<TreeView> mexer)
        {
            // Responder hands the modal window that comes up while the constructor runs to the
            // handler, which changes the tree and then calls the private save handler with a null
            // sender.
            BaseTeste.Responder(() => new FrmGrupoPermissoes(tipo, grupo), f =>
            {
                mexer(BaseTeste.Campo<TreeView>(f, "trvPermissoes"));
                BaseTeste.Chamar(f, "btoSalvar_Click", null, EventArgs.Empty);
            });
        }

        [Fact]
        public void FrmGrupoPermissoes_IncluiSoPessoasEAlteraOsNosLidosDeVolta()
        {
            CriarBase();
            Editar(1, new clsPermissoesGrupo(), arvore =>
            {
                BaseTeste.Campo<Control>(arvore.FindForm(), "txtDescricao").Text = "Pessoas";
                // Checking this node must set every Pessoa flag and PagamentoPessoas.Incluir,
                // while the other areas stay off.
                arvore.Nodes[0].Nodes[1].Checked = true;
            });
            clsPermissoesGrupo grupo = new clsPermissoesGrupo().Consulta("Pessoas");
            Assert.True(grupo.Pessoa.Incluir && grupo.Pessoa.Excluir && grupo.Pessoa.Importacao && grupo.Pessoa.Exportacao && grupo.PagamentoPessoas.Incluir);
            Assert.False(grupo.Equipamento.Consultar || grupo.GrupoPermissoes.Consultar || grupo.Conexao || grupo.Empresa.Consultar);
            Assert.Contains(((System.Collections.Generic.List<MixModels.Mix1<int, string>>)new clsPermissoesGrupo().consultar("")), m => m.Item1 == grupo.Codigo && m.Item2 == "Pessoas");

            Editar(0, grupo, arvore =>
            {
                // By the asserts below, child 4 holds Importacao and child 1 holds Excluir.
                arvore.Nodes[0].Nodes[1].Nodes[4].Checked = false;
                arvore.Nodes[0].Nodes[1].Nodes[1].Checked = false;
            });
            clsPermissoesGrupo lido = new clsPermissoesGrupo().Consulta(grupo.Codigo);
            Assert.Equal(new[] { false, true, false, true }, new[] { lido.Pessoa.Importacao, lido.Pessoa.Exportacao, lido.Pessoa.Excluir, lido.Pessoa.Incluir });

            bool[] exibidos = null;
            // Reopening must show the stored values: child 4 off and child 5 on.
            Editar(0, lido, arvore => exibidos = new[] { arvore.Nodes[0].Nodes[1].Nodes[4].Checked, arvore.Nodes[0].Nodes[1].Nodes[5].Checked });
            Assert.Equal(new[] { false, true }, exibidos);
        }

        [Fact]
        public void Permissoes_MenuEBotoesSeguemOGrupoDoOperador()
        {
            CriarBase();
            clsPermissoesGrupo grupo = new clsPermissoesGrupo { Descricao = "Consulta" };
            // Only Pessoa.Consultar, Pessoa.Incluir and GrupoPermissoes.Consultar are granted.
            grupo.Pessoa.Consultar = grupo.Pessoa.Incluir = grupo.GrupoPermissoes.Consultar = true;
            Assert.True(grupo.Adicionar(grupo));
            // GrupoPermissao is static and shared by all tests; the finally block sets it back to
            // 0 so later tests do not inherit this group.
            clsOperadorAtivo.GrupoPermissao = new clsPermissoesGrupo().Consulta("Consulta").Codigo;
            try
            {
                using (frmPrincipal principal = new frmPrincipal())
                {
                    principal.Show();
                    Func<string, bool> item = nome => BaseTeste.Campo<ToolStripMenuItem>(principal, nome).Enabled;
                    Assert.Equal(new[] { true, true, false, false }, new[] { item("mnuPessoas"), item("mnuGrupos"), item("mnuCatracas"), item("mnuConexao") });
                    BaseTeste.Chamar(principal, "ListarGrupos");
                    // With only Consultar on GrupoPermissoes, the new-group item must stay
                    // disabled after ListarGrupos runs.
                    Assert.False(BaseTeste.Campo<ToolStripMenuItem>(principal, "mnuGrupos").DropDownItems["mnuGrupoNovo"].Enabled);

                    frmPessoaConsulta consulta = new frmPessoaConsulta(principal);
                    Func<string, bool> botao = nome => BaseTeste.Campo<Control>(consulta, nome).Enabled;
                    // Of the person search buttons, only Incluir must be enabled.
                    Assert.Equal(new[] { true, false, false, false, false }, new[] { botao("btoIncluir"), botao("btoAlterar"), botao("btoExcluir"), botao("btoImportar"), botao("btoExportar") });
                    consulta.Close();
                }
            }
            finally
            {
                clsOperadorAtivo.GrupoPermissao = 0;
            }
        }
    }
}
