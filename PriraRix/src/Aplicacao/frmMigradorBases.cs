using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AlneRia.BI;
using AlneRia;
using BrasaRa.Entity;
using PriraRix.Negocios;

namespace PriraRix.Aplicacao
{
    /// <summary>
    /// Classe usada para migrar bases de dados entre SQlite e SQLServer
    /// </summary>
    public partial class frmMigradorBases : DevComponents.DotNetBar.Office2007Form
    {
        AlneRia.BI.clsRegistroBI reg = null;

        clsMigrador migra;

        /// <summary>
        /// Iniciar campo do formulario
        /// </summary>
        public frmMigradorBases()
        {
            InitializeComponent();
            this.ShowDialog();
        }

        #region Métodos do migrador

        /// <summary>
        /// Metodo que atualiza o estado do migrador 
        /// </summary>
        /// <param name="informacao"></param>
        public void setEstadoMigrador(string informacao)
        {
            lbEvents.Items.Add(informacao);
            lbEvents.TopIndex = lbEvents.Items.Count - 1;
            Application.DoEvents();
        }

        /// <summary>
        /// Metodo que seta o total maximo da barra de progresso do migrador
        /// </summary>
        /// <param name="Total"></param>
        public void setProgressoMaximo(int Total)
        {
            if (Total > 0)
            {
                pgb.Maximum = Total;
                pgb.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
            }
            else
            {
                pgb.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            }
        }

        /// <summary>
        /// Metodo que seta o valor de progresso da barra do migrador
        /// </summary>
        /// <param name="Valor"></param>
        public void setProgressoAtualizacao(int Valor)
        {
            pgb.Value = Valor;
        }

        /// <summary>
        /// Delegate para atualizar estado do progresso do migrador
        /// </summary>
        /// <param name="info">Mensagem</param>
        public delegate void setEstado(string info);

        /// <summary>
        /// Delegate para atualizar barra de progresso 
        /// </summary>
        /// <param name="Val">Valor</param>
        public delegate void setProgress(int Val);

        /// <summary>
        /// Delegate para atualizar o maximo valor de progresso
        /// </summary>
        /// <param name="Tl">Valor maximo do progresso</param>
        public delegate void setProgressoMax(int Tl);

        #endregion

        #region Programaçao do form

        /// <summary>
        /// Evento load do formulario
        /// </summary>
        private void frmMigradorBases_Load(object sender, EventArgs e)
        {
            reg = new AlneRia.BI.clsRegistroBI("PriraRix");

            // verifica qual banco estar registrado no registry
            if (this.reg.TipoBanco == "1")
            {
                gpbSQlite_SQLServer.Location = new Point(4, 80);

                gpbSQLServer_SQlite.Visible = false;
                gpbSQlite_SQLServer.Visible = true;
            }
            else
            {
                gpbSQLServer_SQlite.Location = new Point(4, 80);

                gpbSQLServer_SQlite.Visible = true;
                gpbSQlite_SQLServer.Visible = false;
            }
        }

        /// <summary>
        /// Evento do butão que iniciar a migração dos bancos
        /// </summary>
        private void btnIniciar_Click(object sender, EventArgs e)
        {
            try
            {

                if (VerificarCampos()) // valida os campos
                {
                    // ================= Base de dados com que estamos conectando =======================
                    Conexao con = new Conexao();
                    con.NomeBanco = this.reg.TipoBanco == "1" ? "PriraRix" : "SQlite";
                    con.Servidor = this.reg.TipoBanco == "1" ? txtServidor.Text : txtCaminhoBanco.Text;
                    con.Usuario = txtUsuario.Text;
                    con.Senha = txtSenha.Text;
                    // define o tipo do banco . 1 = sqlite, 2 = sqlserver
                    con.TipoBanco = (this.reg.TipoBanco == "1" ? 2 : 1);
                    con.Autenticacao = chkAutenticacaoConect.Checked ? "1" : "0";
                    //===================================================

                    //================ Base que deve migrar os dados ===================
                    Conexao con1 = new Conexao();
                    con1.NomeBanco = this.reg.TipoBanco == "1" ? "SQlite" : "PriraRix";
                    con1.Servidor = this.reg.TipoBanco == "1" ? this.reg.Servidor : this.reg.Servidor;
                    con1.Usuario = this.reg.Usuario;
                    con1.Senha = this.reg.Senha;
                    // define o tipo do banco . 1 = sqlite, 2 = sqlserver
                    con1.TipoBanco = int.Parse(this.reg.TipoBanco);

                    //================ Fim da conexão  ======================
                    migra = new clsMigrador(this);

                    lbEvents.Items.Clear();

                    // cria a base
                    if (chkCriarBaseVazia.Checked)
                    {
                        migra.CriarBaseVazia(con);
                    }

                    // ============== Inicializa variaveis do Migrador ===============

                    // Testa se o servidor passado está correto. caso o usurario esteja migrando o banco
                    // para outra maquina.
                    if (migra.TestarConexao(con, con1))
                    {
                        pgb.Minimum = 0;

                        if (MessageTop.Show("Os dados da base de dados escolhida serão apagados.\nDeseja continuar?", "Migrador",
                            MessageTop.Tipo.SimOuNao, this) == MessageTop.Resultados.yes)
                        {
                            // verifica a integridade original da base de dados
                            migra.VerificarIntegridadeBase(con);

                            setEstadoMigrador("Limpando tabelas da base de dados");
                            List<string> tabelasBase = getTabelasBaseDelete();
                            migra.LimparTabelas(tabelasBase);
                            tabelasBase = null;

                            List<string> tabelasAtualizar = getTabelasBaseAtualizar();
                            // migra base
                            migra.MigrarEntreBases(tabelasAtualizar);

                            // salvar dados da nova base de dados
                            AlneRia.BI.clsRegistroBI reg = new AlneRia.BI.clsRegistroBI("PriraRix");
                            reg.Banco = con.NomeBanco;
                            reg.Servidor = con.Servidor;
                            reg.Usuario = txtUsuario.Text;
                            reg.Senha = txtSenha.Text;
                            reg.TipoBanco = con.TipoBanco.ToString();
                            reg.AutentificacaoWindows = chkAutenticacaoConect.Checked ? "1" : "0";
                            reg.gravarDados();

                            MessageTop.Show("A migração foi concluída com sucesso e o PriraRix será reiniciado."
                                , "PriraRix", 
                                MessageTop.Tipo.ok, this);
                           
                            Application.Exit();
                            Program.instanceMutex.Close();
                            Application.Restart();
                        }
                    }
                    else
                    {
                        setEstadoMigrador("Verifique se o servidor está correto.");
                    }
                }
                else
                {
                    MessageTop.Show("Preencha todos os campos para migração."
                        , "Migrador SQlite para SQLServer",
                        MessageTop.Tipo.ok, this);
                }
            }
            catch (Exception erro)
            {
                Utils.Erro("Erro ao migrar base", erro.Message, "Migrador");
                setEstadoMigrador("Erro ao migrar base, verificar log");

                pgb.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
            }
        }

        /// <summary>
        /// Verifica os dados digitados e decide se habilita o botão de iniciar migração
        /// </summary>
        /// <returns></returns>
        private bool VerificarCampos()
        {
            // Verifica se não estar marcado autentificação windows o texbox de usuario aparecer
            if (!this.chkAutenticacaoConect.Checked && (txtServidor.Text == "" || txtUsuario.Text == "" || txtSenha.Text == ""))
            {
                return false;    // Retorna falso caso os campos estejam em branco
            }
            else
            {
                if (chkAutenticacaoConect.Checked)
                {
                    txtUsuario.Text = "";
                    txtSenha.Text = "";
                }

                return true;     // Retorna verdadeiro caso os campos estejam preenchidos
            }
        }

        /// <summary>
        /// Metodo que Retorna uma lista com as tabelas da base do usuario que sera deletada
        /// </summary>
        private List<string> getTabelasBaseDelete()
        {
            List<string> tabelas = new List<string>()
            {
              "HorariosPessoasInners",
              "Faixas",
              "Horarios",
              "PessoasDigitais",
              "Marcacoes",
              "PagamentosPessoas",
              "HistoricoCredito",
              "Pessoas",
              "PerfilPessoas",
              "Empresas",
              "Inners",
              "Operador",
              "GrupoPermissoes",
              "PessoasInnerOn",
              "Configuracao"
            };
            return tabelas;
        }

        /// <summary>
        /// Metodo que retorna as tabelas que devem ser atualizadas
        /// </summary>
        /// <returns>Tabelas para atualizar</returns>
        private List<string> getTabelasBaseAtualizar()
        {
            List<string> tabelasAtualizar = new List<string>()
            {
                "Configuracao",
                "Horarios",
                "Faixas",
                "PerfilPessoas",
                "Empresas",
                "Pessoas",
                "GrupoPermissoes",
                "Operador",
                "HistoricoCredito",
                "HorariosPessoasInners",
                "Inners",
                "Marcacoes",
                "PessoasDigitais",
                "PessoasInnerOn",
                "PagamentosPessoas"
            };
            return tabelasAtualizar;
        }

        /// <summary>
        /// Habilita e desabilita controle caso o checkbox seja true
        /// </summary>
        private void chkAutenticacaoConect_CheckedChanged(object sender, EventArgs e)
        {
            this.txtUsuario.Enabled = chkAutenticacaoConect.Checked ? false : true;
            this.txtSenha.Enabled = chkAutenticacaoConect.Checked ? false : true;
            this.txtUsuario.Text = chkAutenticacaoConect.Checked ? "" : "USR_PriraRix";
            this.txtSenha.Text = chkAutenticacaoConect.Checked ? "" : "<senha_padrao>";
        }

        /// <summary>
        /// Butão que abre o explorer para escolher o banco SQlite
        /// </summary>
        private void btnBuscarBanco_Click(object sender, EventArgs e)
        {
            // abre arquivo de banco sqlite
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "Escolha o arquivo do banco SQlite";
            DialogResult res = open.ShowDialog();
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                txtCaminhoBanco.Text = open.FileName;
            }
        }

        /// <summary>
        /// Evento de click do checkbox usado para indicar que é utilizar a base criada
        /// encida no botão de migração
        /// </summary>
        private void chkCriarBaseVazia_CheckedChanged(object sender, EventArgs e)
        {
            txtUsuario.Text = "sa";
            txtSenha.Text = "";
        }

        #endregion

    }
}
