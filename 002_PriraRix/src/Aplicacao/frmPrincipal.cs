using System;
using System.Drawing;
using System.Windows.Forms;
using PriraRix.MixModels;
using PriraRix.Negocios;
using PriraRix.Operadores;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Janela principal (MDI): o menu abre cada tela do sistema, conforme as permissões do grupo do operador.
    /// </summary>
    public class frmPrincipal : DevComponents.DotNetBar.Office2007Form
    {
        private MenuStrip menu = new MenuStrip { Name = "menu" };
        private ToolStripMenuItem mnuPessoas, mnuGrupos, mnuCatracas, mnuConexao, mnuSobre;

        public frmPrincipal()
        {
            ToolStripMenuItem cadastros = Menu("mnuCadastros", "Cadastros");
            mnuPessoas = Item(cadastros, "mnuPessoas", "Pessoas", delegate { new frmPessoaConsulta(this); });
            mnuGrupos = Item(cadastros, "mnuGrupos", "Grupos de permissões", null);
            mnuGrupos.DropDownItems.Add("-");
            mnuGrupos.DropDownOpening += delegate { ListarGrupos(); };
            mnuCatracas = Item(cadastros, "mnuCatracas", "Catracas", null);
            mnuCatracas.DropDownItems.Add("-");
            mnuCatracas.DropDownOpening += delegate { ListarCatracas(); };

            ToolStripMenuItem ferramentas = Menu("mnuFerramentas", "Ferramentas");
            mnuConexao = Item(ferramentas, "mnuConexao", "Conexão", delegate { new TopConexao.UI.FrmConexao("PriraRix", "USR_PriraRix"); });

            ToolStripMenuItem ajuda = Menu("mnuAjuda", "Ajuda");
            mnuSobre = Item(ajuda, "mnuSobre", "Sobre", delegate { new frmSobre().ShowDialog(this); });

            MainMenuStrip = menu;
            Controls.Add(menu);
            IsMdiContainer = true;
            Name = "frmPrincipal";
            Text = "PriraRix";
            Size = new Size(1024, 720);
            WindowState = FormWindowState.Maximized;
            AplicarPermissoes();
        }

        private ToolStripMenuItem Menu(string nome, string texto)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(texto) { Name = nome };
            menu.Items.Add(item);
            return item;
        }

        private static ToolStripMenuItem Item(ToolStripMenuItem pai, string nome, string texto, EventHandler clique)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(texto, null, clique) { Name = nome };
            pai.DropDownItems.Add(item);
            return item;
        }

        /// <summary>
        /// "Novo" e um item por grupo cadastrado.
        /// </summary>
        private void ListarGrupos()
        {
            mnuGrupos.DropDownItems.Clear();
            Item(mnuGrupos, "mnuGrupoNovo", "Novo grupo...", delegate { new FrmGrupoPermissoes(1, new clsPermissoesGrupo()); });
            foreach (Mix1<int, string> grupo in (System.Collections.Generic.List<Mix1<int, string>>)new clsPermissoesGrupo().consultar(""))
            {
                int codigo = grupo.Item1;
                Item(mnuGrupos, "mnuGrupo" + codigo, grupo.Item2, delegate { new FrmGrupoPermissoes(0, new clsPermissoesGrupo().Consulta(codigo)); });
            }
        }

        /// <summary>
        /// "Nova" e um item por catraca ativa.
        /// </summary>
        private void ListarCatracas()
        {
            mnuCatracas.DropDownItems.Clear();
            Item(mnuCatracas, "mnuCatracaNova", "Nova catraca...", delegate { new frmInners(1, new Inners()); });
            foreach (Inners catraca in new Inners().ListarAtivos())
            {
                Inners atual = catraca;
                Item(mnuCatracas, "mnuCatraca" + atual.Numero, atual.Numero + " - " + atual.Descricao, delegate { new frmInners(0, atual); });
            }
        }

        /// <summary>
        /// Habilita os itens do menu conforme o grupo de permissões do operador ativo.
        /// </summary>
        private void AplicarPermissoes()
        {
            if (clsOperadorAtivo.GrupoPermissao <= 0)
                return;
            clsPermissoesGrupo permissoes = new clsPermissoesGrupo().Consulta(clsOperadorAtivo.GrupoPermissao);
            mnuPessoas.Enabled = permissoes.Pessoa.Consultar;
            mnuGrupos.Enabled = permissoes.GrupoPermissoes.Consultar;
            mnuCatracas.Enabled = permissoes.Equipamento.Consultar;
            mnuConexao.Enabled = permissoes.Conexao;
        }
    }
}
