/*
 * Edits one permission group in a modal dialog whose constructor does all the work, including
 * ShowDialog. exibir copies the group's flags into the checkboxes of trvPermissoes by fixed index
 * paths, and btoSalvar_Click reads them back through the same paths before calling Atualizar or
 * Adicionar. trvPermissoes_AfterCheck keeps the checkboxes consistent: it checks children down the
 * tree, checks parents once all siblings are checked, and forces the Consultar sibling on. The
 * static flag aberto allows only one open instance; it is set by the constructor and cleared on
 * save, on closing and when the constructor fails. Every index path here depends on the node order
 * built in the designer, so reordering nodes there means changing exibir, the save code and the
 * switch in the handler together.
 */
using System;
using System.Windows.Forms;
using PriraRix.Operadores;


namespace PriraRix.Aplicacao
{
    public partial class FrmGrupoPermissoes : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// The group being edited. The constructor replaces this initial instance with p. If p is
        /// null, ValidaFuncionalidades throws when it reads Codigo, so the constructor shows an
        /// error message instead of the dialog.
        /// </summary>
        clsPermissoesGrupo grupop = new clsPermissoesGrupo();
        /// <summary>
        /// 0 means the group already exists: exibir fills the tree, saving calls Atualizar, and
        /// Salvar needs the operator's GrupoPermissoes.Alterar. Any other value means a new group,
        /// saved with Adicionar.
        /// </summary>
        int tipo;

        /// <summary>
        /// Inicia a janela de grupos de permissões
        /// </summary>
        /// <param name="tipo">Se for 0 é como Atualização.</param>
        /// <param name="p">Aplica permissões caso tipo seja 0</param>
        public FrmGrupoPermissoes(int tipo, clsPermissoesGrupo p)
        {
            // The constructor only returns after the dialog closes, because ShowDialog is its last
            // step.
            try
            {
                // aberto is static, so a second instance created while one is open disposes itself
                // before InitializeComponent and returns without showing anything.
                if (aberto)
                {
                    Dispose();
                    return;
                }
                // Set before any step that can throw; the catch below clears it again.
                aberto = true;
                InitializeComponent();
                // Clears the icon that InitializeComponent loaded from the resources.
                Icon = null;
                txtDescricao.Select();
                txtDescricao.Focus();
                grupop = p;
                this.tipo = tipo;
                if (tipo == 0)
                {
                    // InitializeComponent has already attached AfterCheck, so each Checked
                    // assignment in exibir runs the propagation handler.
                    exibir();
                }
                // Expands the first root, Geral, so its modules are visible when the dialog opens.
                trvPermissoes.Nodes[0].Expand();
                // Runs after tipo and grupop are assigned, because it reads both to decide whether
                // Salvar is enabled.
                ValidaFuncionalidades();
                ShowDialog();
            }
            catch (Exception erro)
            {
                // Clears the flag so the failed attempt does not block later openings.
                aberto = false;
                MessageTop.Show(erro.Message, "Grupo de Permissões.", MessageTop.Tipo.ok, this);
            }
        }

        /// <summary>
        /// Exibe os dados do grupo de permissões
        /// </summary>
        private void exibir()
        {
            // With a null group the tree stays unchecked and the description stays empty.
            if (grupop != null)
            {
                txtDescricao.Text = grupop.Descricao;
                // Path layout: roots are 0 Geral, 1 Monitoramento, 2 Biometria, 3 Ferramentas, 4
                // Relatórios. Under Geral the modules are 0 Academia, 1 Pessoas, 2 Perfil de
                // Pessoas, 3 Horários, 4 Grupo de Permissões, 5 Operador, 6 Catracas.
                trvPermissoes.Nodes[0].Nodes[0].Nodes[0].Checked = grupop.Empresa.Consultar; // Academia consultar
                trvPermissoes.Nodes[0].Nodes[0].Nodes[1].Checked = grupop.Empresa.Alterar; // Academia alterar
                // Pessoas children by index: 0 Incluir, 1 Excluir, 2 Consultar, 3 Alterar, 4
                // Importar, 5 Exportar, 6 Excluir Pessoas com Marcações, 7 Cadastrar Digitais, 8
                // Pagamentos.
                trvPermissoes.Nodes[0].Nodes[1].Nodes[7].Checked = grupop.Pessoa.CadastrarDigitais;
                trvPermissoes.Nodes[0].Nodes[1].Nodes[6].Checked = grupop.Pessoa.PermissaoExcluirComBilhete;
                trvPermissoes.Nodes[0].Nodes[1].Nodes[4].Checked = grupop.Pessoa.Importacao; // Pessoa Importar
                trvPermissoes.Nodes[0].Nodes[1].Nodes[5].Checked = grupop.Pessoa.Exportacao; // Pessoa Exportar
                trvPermissoes.Nodes[0].Nodes[1].Nodes[3].Checked = grupop.Pessoa.Alterar; // Pessoa alterar
                trvPermissoes.Nodes[0].Nodes[1].Nodes[2].Checked = grupop.Pessoa.Consultar; // Pessoa consultar
                trvPermissoes.Nodes[0].Nodes[1].Nodes[1].Checked = grupop.Pessoa.Excluir; // Pessoa excluir
                trvPermissoes.Nodes[0].Nodes[1].Nodes[0].Checked = grupop.Pessoa.Incluir; // Pessoa incluir
                // The order matters here. When Pessoa.Pagamentos is true, this line checks all
                // four payment children through the handler. If PagamentoPessoas.Incluir is false,
                // the next line unchecks that child, and the handler then unchecks Pagamentos and
                // Pessoas. The stored child flags therefore decide the final state of the parents.
                trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Checked = grupop.Pessoa.Pagamentos; // Pagamentos de Pessoas
                trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Nodes[0].Checked = grupop.PagamentoPessoas.Incluir; // Pagamentos de Pessoas incluir
                trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Nodes[1].Checked = grupop.PagamentoPessoas.Alterar; // Pagamentos de Pessoas alterar
                trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Nodes[2].Checked = grupop.PagamentoPessoas.Excluir; // Pagamentos de Pessoas excluir
                trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Nodes[3].Checked = grupop.PagamentoPessoas.Consultar; // Pagamentos de Pessoas consultar
                trvPermissoes.Nodes[0].Nodes[2].Nodes[3].Checked = grupop.PerfilPessoa.Alterar; // Perfil de Pessoas alterar
                trvPermissoes.Nodes[0].Nodes[2].Nodes[2].Checked = grupop.PerfilPessoa.Consultar; // Perfil de Pessoas consultar
                trvPermissoes.Nodes[0].Nodes[2].Nodes[1].Checked = grupop.PerfilPessoa.Excluir; // Perfil de Pessoas excluir
                trvPermissoes.Nodes[0].Nodes[2].Nodes[0].Checked = grupop.PerfilPessoa.Incluir; // Perfil de Pessoas incluir
                trvPermissoes.Nodes[0].Nodes[3].Nodes[3].Checked = grupop.Horarios.Alterar; // Horarios alterar
                trvPermissoes.Nodes[0].Nodes[3].Nodes[2].Checked = grupop.Horarios.Consultar; // Horarios consultar
                trvPermissoes.Nodes[0].Nodes[3].Nodes[1].Checked = grupop.Horarios.Excluir; // Horarios excluir
                trvPermissoes.Nodes[0].Nodes[3].Nodes[0].Checked = grupop.Horarios.Incluir; // Horarios incluir
                trvPermissoes.Nodes[0].Nodes[4].Nodes[3].Checked = grupop.GrupoPermissoes.Alterar; // Grupo de Permissões alterar
                trvPermissoes.Nodes[0].Nodes[4].Nodes[2].Checked = grupop.GrupoPermissoes.Consultar; // Grupo de Permissões consultar
                trvPermissoes.Nodes[0].Nodes[4].Nodes[1].Checked = grupop.GrupoPermissoes.Excluir; // Grupo de Permissões excluir
                trvPermissoes.Nodes[0].Nodes[4].Nodes[0].Checked = grupop.GrupoPermissoes.Incluir; // Grupo de Permissões incluir
                trvPermissoes.Nodes[0].Nodes[5].Nodes[3].Checked = grupop.Operador.Alterar; // Operador alterar
                trvPermissoes.Nodes[0].Nodes[5].Nodes[2].Checked = grupop.Operador.Consultar; // Operador consultar
                trvPermissoes.Nodes[0].Nodes[5].Nodes[1].Checked = grupop.Operador.Excluir; // Operador excluir
                trvPermissoes.Nodes[0].Nodes[5].Nodes[0].Checked = grupop.Operador.Incluir; // Operador incluir
                trvPermissoes.Nodes[0].Nodes[6].Nodes[0].Checked = grupop.Equipamento.Incluir; // Equipamento incluir
                trvPermissoes.Nodes[0].Nodes[6].Nodes[1].Checked = grupop.Equipamento.Excluir; // Equipamento excluir
                trvPermissoes.Nodes[0].Nodes[6].Nodes[2].Checked = grupop.Equipamento.Consultar; // Equipamento consultar
                trvPermissoes.Nodes[0].Nodes[6].Nodes[3].Checked = grupop.Equipamento.Alterar; // Equipamento alterar
                // Catracas is the only Geral module with a fifth child, Configuração, at index 4.
                trvPermissoes.Nodes[0].Nodes[6].Nodes[4].Checked = grupop.Equipamento.Configuracao; // Equipamento configuração
                trvPermissoes.Nodes[1].Checked = grupop.Monitoramento.Consultar; // Monitoramento
                trvPermissoes.Nodes[2].Checked = grupop.Biometria; // Biometria
                // Under Ferramentas, index 0 is Backup with Criar at 0 and Restaurar at 1, index 1
                // is Conexão and index 2 is Migrador.
                trvPermissoes.Nodes[3].Nodes[0].Nodes[0].Checked = grupop.CriaBackup; // Criar backup
                trvPermissoes.Nodes[3].Nodes[0].Nodes[1].Checked = grupop.RestauraBackup; // Restaurar backup
                trvPermissoes.Nodes[3].Nodes[1].Checked = grupop.Conexao; // Conexao com banco
                trvPermissoes.Nodes[3].Nodes[2].Checked = grupop.Migrador; // Migrar Dados Versão anterior
                // Relatórios children by index: 0 Horários, 1 Pessoas, 2 Acessos, 3 Lista de
                // Presença, 4 Histórico de Crédito, 5 Pagamentos. The flags are matched to these
                // positions, not to the node texts.
                trvPermissoes.Nodes[4].Nodes[0].Checked = grupop.Relatorios.Horarios; // Relatorios Horários
                trvPermissoes.Nodes[4].Nodes[1].Checked = grupop.Relatorios.PessoasHorarios; // Relatorios Pessoas/Horarios
                trvPermissoes.Nodes[4].Nodes[2].Checked = grupop.Relatorios.Marcacoes; // Relatorios Marcações
                trvPermissoes.Nodes[4].Nodes[3].Checked = grupop.Relatorios.ListadePresenca; // Relatorios Lista de Presença
                trvPermissoes.Nodes[4].Nodes[4].Checked = grupop.Relatorios.PessoasCreditos; // Relatorios Histórico de Créditos
                trvPermissoes.Nodes[4].Nodes[5].Checked = grupop.Relatorios.PagamentosPessoas; // Relatorios Pagamentos
            }
        }

        /// <summary>
        /// Validates the description, reapplies the check rules, copies every checkbox into grupop,
        /// and then persists it and closes. Any exception leaves the form open.
        /// </summary>
        private void btoSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an exactly empty text is rejected; a description made only of spaces
                // passes.
                if (txtDescricao.Text != "")
                {
                    grupop.Descricao = txtDescricao.Text;
                    // Visits each module under Geral and each of its direct children, and reruns
                    // the handler for every checked child. This rechecks the child's own children
                    // and forces the module's Consultar on. For example, a checked Horários
                    // Alterar ensures Horários Consultar is checked before it is saved. Nodes
                    // outside Geral and the payment leaves are not visited here.
                    for (int node1 = 0; node1 < trvPermissoes.Nodes[0].Nodes.Count; node1++)
                    {
                        for (int node2 = 0; node2 < trvPermissoes.Nodes[0].Nodes[node1].Nodes.Count; node2++)
                        {
                            //se o node está marcado
                            if (trvPermissoes.Nodes[0].Nodes[node1].Nodes[node2].Checked)
                            {
                                // Calling the handler directly is balanced: every -= inside it is
                                // followed by a +=, so the handler stays attached exactly once.
                                trvPermissoes_AfterCheck(trvPermissoes, new TreeViewEventArgs(trvPermissoes.Nodes[0].Nodes[node1].Nodes[node2]));
                            }
                        }
                    }
                    // Reads the same index paths that exibir writes, so each flag saves the state
                    // it loaded from.
                    grupop.Empresa.Consultar = trvPermissoes.Nodes[0].Nodes[0].Nodes[0].Checked; // Academia consultar
                    grupop.Empresa.Alterar = trvPermissoes.Nodes[0].Nodes[0].Nodes[1].Checked; // Academia alterar
                    grupop.Pessoa.CadastrarDigitais = trvPermissoes.Nodes[0].Nodes[1].Nodes[7].Checked;
                    grupop.Pessoa.PermissaoExcluirComBilhete = trvPermissoes.Nodes[0].Nodes[1].Nodes[6].Checked;
                    grupop.Pessoa.Importacao = trvPermissoes.Nodes[0].Nodes[1].Nodes[4].Checked; // Pessoa Importar
                    grupop.Pessoa.Exportacao = trvPermissoes.Nodes[0].Nodes[1].Nodes[5].Checked; // Pessoa Exportar
                    grupop.Pessoa.Alterar = trvPermissoes.Nodes[0].Nodes[1].Nodes[3].Checked; // Pessoa alterar
                    grupop.Pessoa.Consultar = trvPermissoes.Nodes[0].Nodes[1].Nodes[2].Checked; // Pessoa consultar
                    grupop.Pessoa.Excluir = trvPermissoes.Nodes[0].Nodes[1].Nodes[1].Checked; // Pessoa excluir
                    grupop.Pessoa.Incluir = trvPermissoes.Nodes[0].Nodes[1].Nodes[0].Checked; // Pessoa incluir
                    grupop.PagamentoPessoas.Incluir = trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Nodes[0].Checked; // Pagamentos de Pessoas incluir
                    grupop.PagamentoPessoas.Alterar = trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Nodes[1].Checked; // Pagamentos de Pessoas alterar
                    grupop.PagamentoPessoas.Excluir = trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Nodes[2].Checked; // Pagamentos de Pessoas excluir
                    grupop.PagamentoPessoas.Consultar = trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Nodes[3].Checked; // Pagamentos de Pessoas consultar
                    grupop.PerfilPessoa.Alterar = trvPermissoes.Nodes[0].Nodes[2].Nodes[3].Checked; // Perfil de Pessoas alterar
                    grupop.PerfilPessoa.Consultar = trvPermissoes.Nodes[0].Nodes[2].Nodes[2].Checked; // Perfil de Pessoas consultar
                    grupop.PerfilPessoa.Excluir = trvPermissoes.Nodes[0].Nodes[2].Nodes[1].Checked; // Perfil de Pessoas excluir
                    grupop.PerfilPessoa.Incluir = trvPermissoes.Nodes[0].Nodes[2].Nodes[0].Checked; // Perfil de Pessoas incluir
                    grupop.Horarios.Alterar = trvPermissoes.Nodes[0].Nodes[3].Nodes[3].Checked; // Horarios alterar
                    grupop.Horarios.Consultar = trvPermissoes.Nodes[0].Nodes[3].Nodes[2].Checked; // Horarios consultar
                    grupop.Horarios.Excluir = trvPermissoes.Nodes[0].Nodes[3].Nodes[1].Checked; // Horarios excluir
                    grupop.Horarios.Incluir = trvPermissoes.Nodes[0].Nodes[3].Nodes[0].Checked; // Horarios incluir
                    grupop.GrupoPermissoes.Alterar = trvPermissoes.Nodes[0].Nodes[4].Nodes[3].Checked; // Grupo de Permissões alterar
                    grupop.GrupoPermissoes.Consultar = trvPermissoes.Nodes[0].Nodes[4].Nodes[2].Checked; // Grupo de Permissões consultar
                    grupop.GrupoPermissoes.Excluir = trvPermissoes.Nodes[0].Nodes[4].Nodes[1].Checked; // Grupo de Permissões excluir
                    grupop.GrupoPermissoes.Incluir = trvPermissoes.Nodes[0].Nodes[4].Nodes[0].Checked; // Grupo de Permissões incluir
                    grupop.Operador.Alterar = trvPermissoes.Nodes[0].Nodes[5].Nodes[3].Checked; // Operador alterar
                    grupop.Operador.Consultar = trvPermissoes.Nodes[0].Nodes[5].Nodes[2].Checked; // Operador consultar
                    grupop.Operador.Excluir = trvPermissoes.Nodes[0].Nodes[5].Nodes[1].Checked; // Operador excluir
                    grupop.Operador.Incluir = trvPermissoes.Nodes[0].Nodes[5].Nodes[0].Checked; // Operador incluir
                    grupop.Equipamento.Incluir = trvPermissoes.Nodes[0].Nodes[6].Nodes[0].Checked; // Equipamento incluir
                    grupop.Equipamento.Excluir = trvPermissoes.Nodes[0].Nodes[6].Nodes[1].Checked; // Equipamento excluir
                    grupop.Equipamento.Consultar = trvPermissoes.Nodes[0].Nodes[6].Nodes[2].Checked; // Equipamento consultar
                    grupop.Equipamento.Alterar = trvPermissoes.Nodes[0].Nodes[6].Nodes[3].Checked; // Equipamento alterar
                    grupop.Equipamento.Configuracao = trvPermissoes.Nodes[0].Nodes[6].Nodes[4].Checked; // Equipamento configuração
                    grupop.Monitoramento.Consultar = trvPermissoes.Nodes[1].Checked; // Monitoramento
                    grupop.Biometria = trvPermissoes.Nodes[2].Checked; // Biometria
                    grupop.CriaBackup = trvPermissoes.Nodes[3].Nodes[0].Nodes[0].Checked; // Criar backup
                    grupop.RestauraBackup = trvPermissoes.Nodes[3].Nodes[0].Nodes[1].Checked; // Restaurar backup
                    grupop.Conexao = trvPermissoes.Nodes[3].Nodes[1].Checked; // Conexao com banco
                    grupop.Migrador = trvPermissoes.Nodes[3].Nodes[2].Checked; // Migrar Dados Versão anterior
                    grupop.Relatorios.Horarios = trvPermissoes.Nodes[4].Nodes[0].Checked; // Relatorios Horários
                    grupop.Relatorios.PessoasHorarios = trvPermissoes.Nodes[4].Nodes[1].Checked; // Relatorios Pessoas/Horarios
                    grupop.Relatorios.Marcacoes = trvPermissoes.Nodes[4].Nodes[2].Checked; // Relatorios Marcações
                    grupop.Relatorios.ListadePresenca = trvPermissoes.Nodes[4].Nodes[3].Checked; // Relatorios Lista de Presença
                    grupop.Relatorios.PessoasCreditos = trvPermissoes.Nodes[4].Nodes[4].Checked; // Relatorios Créditos
                    grupop.Relatorios.PagamentosPessoas = trvPermissoes.Nodes[4].Nodes[5].Checked; // Relatorios Pagamentos
                    // tipo decides between updating the existing record and inserting a new one.
                    // Both calls receive grupop itself.
                    if (tipo == 0)
                    {
                        grupop.Atualizar(grupop);
                    }
                    else
                    {
                        grupop.Adicionar(grupop);
                    }
                    // Clears aberto here as well as in FormClosing before disposing the form,
                    // which ends ShowDialog in the constructor.
                    aberto = false;
                    Dispose();
                }
                else
                {
                    MessageTop.Show("Por favor digite a descrição do grupo de permissões.", "Cadastro de Grupo de Permissões.", MessageTop.Tipo.ok, this);
                }
            }
            catch (Exception erro)
            {
                // Exception.Source defaults to the name of the assembly that threw. Messages
                // raised inside PriraRix are shown as they are, and anything else gets a generic
                // message.
                if (erro.Source == "PriraRix")
                {
                    MessageTop.Show(erro.Message, this.Text, MessageTop.Tipo.ok, this);
                }
                else
                {
                    MessageTop.Show("Não foi possível salvar o grupo de permissões.", this.Text, MessageTop.Tipo.ok, this);
                }
            }
        }

        private void btoSair_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which clears aberto.
            Close();
        }

        #region exclusividade do checked

        /// <summary>
        /// Faz o tratamento da exclusividade de Checked na treeview
        /// </summary>
        private void trvPermissoes_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking a node runs three steps: children down, parent and grandparent up, then the
            // forced Consultar. Unchecking runs parent and grandparent up, then children down.
            if (e.Node.Checked)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    // These assignments run with the handler attached, so each child repeats this
                    // method. Checking Pessoas, for example, also checks the four Pagamentos
                    // children.
                    foreach (TreeNode item in e.Node.Nodes)
                    {
                        if (!item.Checked) item.Checked = true;
                    }
                }
                if (e.Node.Parent != null)
                {
                    // The parent is checked only when every one of its children, including this
                    // node, is checked.
                    bool todosChecked = true;
                    foreach (TreeNode item in e.Node.Parent.Nodes)
                    {
                        if (!item.Checked)
                        {
                            todosChecked = false;
                            break;
                        }
                    }
                    if (todosChecked)
                    {
                        // The handler is detached while the parent is set, so checking the parent
                        // does not cascade back down or recurse.
                        trvPermissoes.AfterCheck -= new TreeViewEventHandler(trvPermissoes_AfterCheck);
                        e.Node.Parent.Checked = true;
                        trvPermissoes.AfterCheck += new TreeViewEventHandler(trvPermissoes_AfterCheck);
                    }
                    if (e.Node.Parent.Parent != null)
                    {
                        foreach (TreeNode item in e.Node.Parent.Parent.Nodes)
                        {
                            if (!item.Checked)
                            {
                                todosChecked = false;
                                break;
                            }
                        }
                        if (todosChecked)
                        {
                            trvPermissoes.AfterCheck -= new TreeViewEventHandler(trvPermissoes_AfterCheck);
                            e.Node.Parent.Parent.Checked = true;
                            trvPermissoes.AfterCheck += new TreeViewEventHandler(trvPermissoes_AfterCheck);
                        }
                    }
                    // Forces the Consultar child of the parent module, with the handler detached.
                    // Only parents that have children can match, so the leaf named Horários,
                    // Pessoas or Pagamentos under Relatórios never triggers a case. Parents that
                    // are not listed, such as Geral, Backup, Ferramentas and Relatórios, force
                    // nothing.
                    trvPermissoes.AfterCheck -= new TreeViewEventHandler(trvPermissoes_AfterCheck);
                    switch (e.Node.Parent.Text)
                    {
                        case "Academia":
                            trvPermissoes.Nodes[0].Nodes[0].Nodes[0].Checked = true;
                            break;
                        case "Pessoas":
                            trvPermissoes.Nodes[0].Nodes[1].Nodes[2].Checked = true;
                            break;
                        case "Perfil de Pessoas":
                            trvPermissoes.Nodes[0].Nodes[2].Nodes[2].Checked = true;
                            break;
                        case "Horários":
                            trvPermissoes.Nodes[0].Nodes[3].Nodes[2].Checked = true;
                            break;
                        case "Grupo de Permissões":
                            trvPermissoes.Nodes[0].Nodes[4].Nodes[2].Checked = true;
                            break;
                        case "Operador":
                            trvPermissoes.Nodes[0].Nodes[5].Nodes[2].Checked = true;
                            break;
                        case "Catracas":
                            trvPermissoes.Nodes[0].Nodes[6].Nodes[2].Checked = true;
                            break;
                        // This is the Pagamentos node under Pessoas; its Consultar is at index 3,
                        // unlike the modules above, where Consultar is at index 2.
                        case "Pagamentos":
                            trvPermissoes.Nodes[0].Nodes[1].Nodes[8].Nodes[3].Checked = true;
                            break;
                    }
                    trvPermissoes.AfterCheck += new TreeViewEventHandler(trvPermissoes_AfterCheck);
                }
            }
            else
            {
                // Unchecking a node clears its parent and grandparent with the handler detached,
                // so their other children keep their state. For example, unchecking Pessoas
                // Consultar unchecks Pessoas and Geral but leaves Incluir checked.
                if (e.Node.Parent != null)
                {
                    trvPermissoes.AfterCheck -= new TreeViewEventHandler(trvPermissoes_AfterCheck);
                    e.Node.Parent.Checked = false;
                    trvPermissoes.AfterCheck += new TreeViewEventHandler(trvPermissoes_AfterCheck);
                    if (e.Node.Parent.Parent != null)
                    {
                        trvPermissoes.AfterCheck -= new TreeViewEventHandler(trvPermissoes_AfterCheck);
                        e.Node.Parent.Parent.Checked = false;
                        trvPermissoes.AfterCheck += new TreeViewEventHandler(trvPermissoes_AfterCheck);
                    }
                }
                if (e.Node.Nodes.Count > 0)
                {
                    // The handler stays attached here, so each unchecked child clears its own
                    // children in turn.
                    foreach (TreeNode item in e.Node.Nodes)
                    {
                        if (item.Checked) item.Checked = false;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Decides whether Salvar is enabled. An operator group code of 0 or less skips the lookup
        /// and leaves the button as the designer created it. The group with Codigo 1 is always
        /// locked, regardless of the operator.
        /// </summary>
        private void ValidaFuncionalidades() //valida as funcionalidades
        {
            try
            {
                if (clsOperadorAtivo.GrupoPermissao > 0)
                {
                    clsPermissoesGrupo gp = new clsPermissoesGrupo();
                    // Loads the permission group of the logged-in operator, not the group being
                    // edited.
                    gp = gp.Consulta(clsOperadorAtivo.GrupoPermissao);
                    if (tipo == 0)
                        if (gp.GrupoPermissoes.Alterar)
                            btoSalvar.Enabled = true;
                        else
                            btoSalvar.Enabled = false;
                    else
                        btoSalvar.Enabled = true;
                }
                // Runs after the operator check, so it overrides any state set above.
                if (grupop.Codigo == 1) //se for o do sistema ele bloqueia
                {
                    btoSalvar.Enabled = false;
                }
            }
            catch (Exception erro)
            {
                // Passes that consultation message on unchanged; every other error becomes a
                // generic validation message. The constructor's catch shows either one.
                if (erro.Message.Equals("Não foi possível consultar os dados."))
                    throw new Exception(erro.Message);
                throw new Exception("Não foi possível validar as funcionalidades.");
            }
        }

        private void FrmGrupoPermissoes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers closing through Sair or the window frame, so a later instance can open.
            aberto = false;
        }

        /// <summary>
        /// Static, so shared by every instance of this form in the process; it allows at most one
        /// dialog at a time.
        /// </summary>
        static bool aberto = false;
    }
}
