/*
 * Builds the main MDI window and its menu in code; most handlers open the matching window by
 * constructing it, usually with this form as owner. The Grupos and Catracas submenus are rebuilt
 * from the database each time they open, and the report items go through Relatorio so load errors
 * become messages. After the menu exists, AplicarPermissoes disables the items the operator's
 * group lacks and keeps that group for the submenu rebuilds. An operator without a group keeps
 * every item enabled.
 */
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
        private ToolStripMenuItem mnuPessoas, mnuGrupos, mnuCatracas, mnuBiometria, mnuMonitoramento, mnuRelPagamentos, mnuRelAcessos, mnuRelCredito, mnuRelHorarios, mnuRelPessoasHorarios, mnuRelPresenca, mnuCriarBackup, mnuRestaurarBackup, mnuConexao, mnuMigrador, mnuSobre;
        /// <summary>
        /// Stays null when the operator has no permission group; ListarGrupos and ListarCatracas
        /// treat null as permission granted.
        /// </summary>
        private clsPermissoesGrupo permissoes;

        public frmPrincipal()
        {
            ToolStripMenuItem cadastros = Menu("mnuCadastros", "Cadastros");
            mnuPessoas = Item(cadastros, "mnuPessoas", "Pessoas", delegate { new frmPessoaConsulta(this); });
            mnuGrupos = Item(cadastros, "mnuGrupos", "Grupos de permissões", null);
            // A separator placeholder gives the item a dropdown so DropDownOpening can fire;
            // ListarGrupos clears it on each opening.
            mnuGrupos.DropDownItems.Add("-");
            mnuGrupos.DropDownOpening += delegate { ListarGrupos(); };
            mnuCatracas = Item(cadastros, "mnuCatracas", "Catracas", null);
            mnuCatracas.DropDownItems.Add("-");
            mnuCatracas.DropDownOpening += delegate { ListarCatracas(); };
            mnuBiometria = Item(cadastros, "mnuBiometria", "Biometria", delegate { new frmBiometria(this); });

            mnuMonitoramento = Menu("mnuMonitoramento", "Monitoramento");
            // FormAberto is called with the Name that frmMonitoramento sets on itself, so a new
            // window is created only when that call reports none open.
            mnuMonitoramento.Click += delegate { if (!Utils.FormAberto(this, "frmMonitoramento")) new frmMonitoramento(this); };

            ToolStripMenuItem relatorios = Menu("mnuRelatorios", "Relatórios");
            mnuRelPagamentos = Item(relatorios, "mnuRelPagamentos", "Pagamentos", delegate { new frmRelFiltroPagamentosPessoas(this); });
            // The Acessos report opens with fixed start and end bounds and Ordenacao -1 rather
            // than through a filter window.
            mnuRelAcessos = Item(relatorios, "mnuRelAcessos", "Acessos", delegate { Relatorio(() => new frmVisualizarRelatorio(new clsRelatorioAcessos { DataInicio = "0", DataFim = "991231235959", Ordenacao = -1 }.ListarAcessos(), Negocios.Relatorio.Marcacoes, this)); });
            mnuRelCredito = Item(relatorios, "mnuRelCredito", "Histórico de Crédito", delegate { Relatorio(() => new frmVisualizarRelatorio(new clsRelatorioCredito().ListarRelatorioHistoricoCredito(0, 0), Negocios.Relatorio.Credito, this)); });
            // The Horários report is built from the codes of every registered horário.
            mnuRelHorarios = Item(relatorios, "mnuRelHorarios", "Horários", delegate { Relatorio(() => new frmVisualizarRelatorio(new clsRelatorioHorario().ListarRelatorio(new clsHorario().listaHorarios().ConvertAll(h => h.Codigo).ToArray()), Negocios.Relatorio.Horarios, this)); });
            mnuRelPessoasHorarios = Item(relatorios, "mnuRelPessoasHorarios", "Pessoas/Horários", delegate { Relatorio(() => new frmVisualizarRelatorio(new clsRelatorioPessoasHorario().ListarHorariosPessoas(0, 0), Negocios.Relatorio.Pessoas, this)); });
            mnuRelPresenca = Item(relatorios, "mnuRelPresenca", "Lista de Presença", delegate { Relatorio(() => new frmVisualizarRelatorio(new clsRelatorioPessoasHorario().ListarPresenca(), Negocios.Relatorio.Presenca, this)); });

            ToolStripMenuItem ferramentas = Menu("mnuFerramentas", "Ferramentas");
            mnuCriarBackup = Item(ferramentas, "mnuCriarBackup", "Criar backup", delegate { Backup(TipoProgresso.CriarBackup, TipoDialog.Salvar); });
            mnuRestaurarBackup = Item(ferramentas, "mnuRestaurarBackup", "Restaurar backup", delegate { Backup(TipoProgresso.RestaurarBackup, TipoDialog.Abrir); });
            mnuConexao = Item(ferramentas, "mnuConexao", "Conexão", delegate { new TopConexao.UI.FrmConexao("PriraRix", "USR_PriraRix"); });
            mnuMigrador = Item(ferramentas, "mnuMigrador", "Migrador", delegate { new frmMigradorBases(); });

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

        /// <summary>
        /// The click handler may be null, as for the items that only hold a submenu.
        /// </summary>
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
            // Novo grupo is enabled when the operator has no group or the group has
            // GrupoPermissoes.Incluir.
            Item(mnuGrupos, "mnuGrupoNovo", "Novo grupo...", delegate { new FrmGrupoPermissoes(1, new clsPermissoesGrupo()); }).Enabled = permissoes == null || permissoes.GrupoPermissoes.Incluir;
            // consultar("") is cast to a list of code and name pairs; a result of any other type
            // throws here.
            foreach (Mix1<int, string> grupo in (System.Collections.Generic.List<Mix1<int, string>>)new clsPermissoesGrupo().consultar(""))
            {
                // Copied into a loop-local variable so each item's handler opens its own group.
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
            Item(mnuCatracas, "mnuCatracaNova", "Nova catraca...", delegate { new frmInners(1, new Inners()); }).Enabled = permissoes == null || permissoes.Equipamento.Incluir;
            foreach (Inners catraca in new Inners().ListarAtivos())
            {
                // Same per-item copy, so each handler opens its own catraca.
                Inners atual = catraca;
                Item(mnuCatracas, "mnuCatraca" + atual.Numero, atual.Numero + " - " + atual.Descricao, delegate { new frmInners(0, atual); });
            }
        }

        private void Relatorio(Action abrir)
        {
            try
            {
                // Any exception while building or opening the report is shown as a message instead
                // of propagating.
                abrir();
            }
            catch (Exception ex)
            {
                MessageTop.Show(ex.Message, Text, MessageTop.Tipo.ok, this);
            }
        }

        /// <summary>
        /// Cria ou restaura o backup (SQL Server) no arquivo escolhido, com o usuário da conexão gravada.
        /// </summary>
        private void Backup(TipoProgresso tipo, TipoDialog dialogo)
        {
            frmDialog arquivo = new frmDialog(dialogo, new[] { ".bak" }, "PriraRix");
            arquivo.ShowDialog(this);
            // No selected file, for example after cancelling, means no backup work starts.
            if (arquivo.ArquivoSelecionado == null)
                return;
            AlneRia.BI.clsRegistroBI rg = new AlneRia.BI.clsRegistroBI("PriraRix");
            // With Windows authentication ("1") empty credentials are passed; otherwise the stored
            // user and password are used.
            bool windows = rg.AutentificacaoWindows == "1";
            frmProgresso progresso = new frmProgresso(tipo, windows ? "" : rg.Usuario, windows ? "" : rg.Senha, arquivo.ArquivoSelecionado);
            // Yes means success; any other result shows the progress window's error, or a generic
            // message when it has none.
            if (progresso.ShowDialog(this) == DialogResult.Yes)
                MessageTop.Show(tipo == TipoProgresso.CriarBackup ? "Backup criado com sucesso." : "Backup restaurado com sucesso.", Text, MessageTop.Tipo.ok, this);
            else
                MessageTop.Show(progresso.Erro ?? "Não foi possível concluir o backup.", Text, MessageTop.Tipo.ok, this);
        }

        /// <summary>
        /// Habilita os itens do menu conforme o grupo de permissões do operador ativo.
        /// </summary>
        private void AplicarPermissoes()
        {
            // With no group, every item stays enabled and permissoes stays null.
            if (clsOperadorAtivo.GrupoPermissao <= 0)
                return;
            permissoes = new clsPermissoesGrupo().Consulta(clsOperadorAtivo.GrupoPermissao);
            mnuPessoas.Enabled = permissoes.Pessoa.Consultar;
            mnuGrupos.Enabled = permissoes.GrupoPermissoes.Consultar;
            mnuCatracas.Enabled = permissoes.Equipamento.Consultar;
            mnuMonitoramento.Enabled = permissoes.Monitoramento.Consultar;
            mnuBiometria.Enabled = permissoes.Biometria;
            mnuRelPagamentos.Enabled = permissoes.Relatorios.PagamentosPessoas;
            mnuRelAcessos.Enabled = permissoes.Relatorios.Marcacoes;
            mnuRelCredito.Enabled = permissoes.Relatorios.PessoasCreditos;
            mnuRelHorarios.Enabled = permissoes.Relatorios.Horarios;
            mnuRelPessoasHorarios.Enabled = permissoes.Relatorios.PessoasHorarios;
            mnuRelPresenca.Enabled = permissoes.Relatorios.ListadePresenca;
            mnuCriarBackup.Enabled = permissoes.CriaBackup;
            mnuRestaurarBackup.Enabled = permissoes.RestauraBackup;
            mnuConexao.Enabled = permissoes.Conexao;
            mnuMigrador.Enabled = permissoes.Migrador;
        }
    }
}
