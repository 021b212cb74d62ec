/*
 * Testa a conexão ou cria a base num BackgroundWorker enquanto uma pequena janela mostra uma
 * mensagem e uma barra de progresso contínua. FrmConexao a abre como modal; ela fecha com
 * DialogResult Yes quando o trabalho deu certo e No quando não, deixando a falha em Conexao
 * (Erro e StackTrace).
 */
namespace TopConexao.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BrasaRa.DA;

    public class frmProgresso : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Resultado da última operação: mensagem e pilha do erro, quando houve.
        /// </summary>
        public class ResultadoConexao
        {
            public string Erro { get; set; }
            public string StackTrace { get; set; }
        }

        private BackgroundWorker bckUser;
        private DevComponents.DotNetBar.LabelX lblMensagem;
        private DevComponents.DotNetBar.Controls.ProgressBarX prb;
        private TipoProgresso tipo;
        private BrasaRa.Constantes.Tipo_Banco tipoBanco;
        private string autWindows;
        private string servidor;
        private string banco;
        private string usuario;
        private string senha;
        private string script;
        /// <summary>
        /// Set on the worker thread in DoWork and read in RunWorkerCompleted; it stays false unless
        /// the provider reports success.
        /// </summary>
        private bool funcionou = false;

        /// <summary>
        /// Created in the constructor, so callers can read it after ShowDialog without a null
        /// check; Erro and StackTrace stay null when the work succeeds.
        /// </summary>
        public ResultadoConexao Conexao { get; private set; }

        private void InitializeComponent()
        {
            this.bckUser = new BackgroundWorker();
            this.lblMensagem = new DevComponents.DotNetBar.LabelX();
            this.prb = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            this.bckUser.DoWork += new DoWorkEventHandler(this.bckUser_DoWork);
            this.bckUser.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bckUser_RunWorkerCompleted);
            this.lblMensagem.Location = new System.Drawing.Point(14, 12);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(291, 36);
            this.lblMensagem.TabIndex = 0;
            this.prb.Location = new System.Drawing.Point(14, 54);
            this.prb.Name = "prb";
            this.prb.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            this.prb.Size = new System.Drawing.Size(291, 20);
            this.prb.TabIndex = 1;
            this.ClientSize = new System.Drawing.Size(317, 76);
            this.ControlBox = false;
            this.Controls.Add(this.prb);
            this.Controls.Add(this.lblMensagem);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgresso";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.frmProgresso_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// SQL Server: testa a conexão (SalvarConfigBase) ou cria a base a partir do script (CriarBase).
        /// </summary>
        public frmProgresso(TipoProgresso tipoprogresso, string aut, string servidor, string banco, string usuario, string senha, string script)
            : this(tipoprogresso, (int)BrasaRa.Constantes.Tipo_Banco.SqlServer, usuario, senha, servidor, banco, script)
        {
            // Runs after the chained constructor, overriding its "0" default with the caller's
            // authentication flag.
            this.autWindows = aut;
        }

        /// <summary>
        /// Tipo de banco informado; no SQLite o servidor é o caminho do arquivo.
        /// </summary>
        public frmProgresso(TipoProgresso tipoprogresso, int tipoBanco, string usuario, string senha, string servidor, string banco, string script)
        {
            InitializeComponent();
            this.tipo = tipoprogresso;
            this.tipoBanco = (BrasaRa.Constantes.Tipo_Banco)tipoBanco;
            this.usuario = usuario;
            this.senha = senha;
            this.servidor = servidor;
            this.banco = banco;
            this.script = script;
            // Default for callers that go straight to this constructor; the flag is only passed on
            // in the non-SQLite CriarBase call.
            this.autWindows = "0";
            this.Conexao = new ResultadoConexao();
            this.lblMensagem.Text = Utils.traduzir().ResolveResString(tipoprogresso == TipoProgresso.CriarBase ? Utils.msgAguardeCriaBase : Utils.msgAguardeConexaoBase);
        }

        private void frmProgresso_Shown(object sender, EventArgs e)
        {
            // Starting the worker here rather than in the constructor lets the window appear
            // before the work begins, so the close in RunWorkerCompleted acts on a form that is
            // already shown.
            this.bckUser.RunWorkerAsync();
        }

        private void bckUser_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // An exception while building the provider falls into the catch below like any
                // other failure.
                IProvedor provedor = new ConexaoDao(tipoBanco).Provedor;
                if (tipo == TipoProgresso.CriarBase)
                {
                    // SQLite creation gets only the script and the file path in servidor; the
                    // other types get the authentication flag, the credentials and the system
                    // name, while banco is not passed to either.
                    if (tipoBanco == BrasaRa.Constantes.Tipo_Banco.Sqlite)
                        funcionou = provedor.CriarBanco(script, servidor);
                    else
                        funcionou = provedor.CriarBanco(script, autWindows, servidor, usuario, senha, Utils.nomeSistema);
                }
                else
                {
                    int erro = 0;
                    funcionou = provedor.TestarConexao(servidor, banco, usuario, senha, ref erro);
                }
                // A plain false result with no exception gets a translated message that matches
                // the operation, and StackTrace stays null.
                if (!funcionou)
                {
                    Conexao.Erro = Utils.traduzir().ResolveResString(tipo == TipoProgresso.CriarBase ? Utils.msgErroCriarBanco : Utils.msgNConectouCBase);
                }
            }
            catch (Exception ex)
            {
                Conexao.Erro = ex.Message;
                Conexao.StackTrace = ex.StackTrace;
                // Guarantees the dialog ends as No whenever an exception was caught.
                funcionou = false;
            }
        }

        private void bckUser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted runs on the UI thread that started the worker, so setting
            // DialogResult here is allowed; Yes means success and No means the details are in
            // Conexao.
            DialogResult = funcionou ? DialogResult.Yes : DialogResult.No;
            base.Close();
        }
    }
}
