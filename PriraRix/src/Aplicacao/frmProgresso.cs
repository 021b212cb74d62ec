/*
 * Runs one long task on a background worker while a small dialog shows a message and a marquee
 * bar: creating or restoring a backup, upgrading the database, or exporting people to a
 * semicolon-separated file. The constructor used sets tipo, the label text and, for backups,
 * whether Windows authentication or a user and password are used. Showing the form starts the
 * worker, and DoWork records success in funcionou. On completion the form closes with DialogResult
 * Yes or No. Failures are logged, and an exception carrying the "PriraRix" inner marker also
 * leaves its message in Erro for the caller.
 */
namespace PriraRix.Aplicacao
{
    using System;
    using System.Collections.Generic;

    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using PriraRix.Negocios;

    public class frmProgresso : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.BackgroundWorker bckUser;
        private DevComponents.DotNetBar.LabelX lblMensagem;
        private DevComponents.DotNetBar.Controls.ProgressBarX prb;
        /// <summary>
        /// Chooses the branch DoWork runs; every constructor sets it.
        /// </summary>
        private TipoProgresso tipo;
        private string usuario;
        private string senha;
        private string filepath;
        private string erro;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Written on the worker thread and read in RunWorkerCompleted, which runs only after
        /// DoWork has returned, so the read sees the final value.
        /// </summary>
        private bool funcionou = false;
        /// <summary>
        /// True when the backup constructor got an empty user and an empty password, so the backup
        /// calls take only the file path.
        /// </summary>
        private bool autenticWindows = false;
        /// <summary>
        /// Selection passed to ListarPessoas; only the export constructor sets it.
        /// </summary>
        private string conteudo = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bckUser = new System.ComponentModel.BackgroundWorker();
            this.lblMensagem = new DevComponents.DotNetBar.LabelX();
            this.prb = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            // 
            // bckUser
            // 
            this.bckUser.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bckUser_DoWork);
            this.bckUser.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bckUser_RunWorkerCompleted);
            this.bckUser.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bckUser_ProgressChanged);
            // 
            // lblMensagem
            // 
            this.lblMensagem.BackgroundStyle.Class = "";
            this.lblMensagem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMensagem.Location = new System.Drawing.Point(14, 12);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(291, 36);
            this.lblMensagem.TabIndex = 0;
            this.lblMensagem.Text = "\r\n\r\n\r\n";
            // 
            // prb
            // 
            this.prb.BackgroundStyle.Class = "";
            this.prb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.prb.Location = new System.Drawing.Point(14, 54);
            this.prb.Name = "prb";
            this.prb.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            this.prb.Size = new System.Drawing.Size(291, 20);
            this.prb.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.prb.TabIndex = 1;
            // 
            // frmProgresso
            // 
            this.ClientSize = new System.Drawing.Size(317, 76);
            this.ControlBox = false;
            this.Controls.Add(this.prb);
            this.Controls.Add(this.lblMensagem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgresso";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmProgresso_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// After a failed run this holds a message only when the exception's inner message was the
        /// "PriraRix" marker.
        /// </summary>
        public string Erro
        {
            get { return erro; }
            set { erro = value; }
        }

        public string Filepath
        {
            get { return filepath; }
            set { filepath = value; }
        }

        public string Senha
        {
            get { return senha; }
            set { senha = value; }
        }

        public string Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }

        /// <summary>
        /// Export constructor: file is created or overwritten with the output, and conteudo picks
        /// which people ListarPessoas returns.
        /// </summary>
        public frmProgresso(string file, string conteudo)
        {
            InitializeComponent();
            tipo = TipoProgresso.ExportarPessoas;
            this.filepath = file;
            this.conteudo = conteudo;
            this.lblMensagem.Text = "Por favor aguarde a exportação dos dados das pessoas...";
        }

        /// <summary>
        /// For tasks that need no credentials or file; a type without a case here keeps the label's
        /// blank default text.
        /// </summary>
        public frmProgresso(TipoProgresso tipoprogresso)
        {
            InitializeComponent();
            tipo = tipoprogresso;
            switch (tipoprogresso)
            {
                case TipoProgresso.AtualizarBase:
                    this.lblMensagem.Text = "Por favor aguarde a atualização do banco de dados...";
                    break;
                case TipoProgresso.ExportarPessoas:
                    this.lblMensagem.Text = "Por favor aguarde a exportação dos dados da pessoa...";
                    break;
            }
        }

        public frmProgresso(TipoProgresso tipoprogresso, string uid, string pwd, string file)
        {
            InitializeComponent();

            // Only the case where both are empty switches to Windows authentication; if just one
            // is empty, both are stored as given and sent to the backup calls.
            if (uid.Equals(string.Empty) && pwd.Equals(string.Empty))
            {
                this.autenticWindows = true;
            }
            else
            {
                this.usuario = uid;
                this.senha = pwd;
            }

            this.filepath = file;
            this.prb.Value = 0;
            tipo = tipoprogresso;
            switch (tipoprogresso)
            {
                case TipoProgresso.CriarBackup:
                    this.lblMensagem.Text = "Por favor aguarde a criação do backup...";
                    break;
                case TipoProgresso.RestaurarBackup:
                    this.lblMensagem.Text = "Por favor aguarde a restauração do backup...";
                    break;
            }
        }

        private void bckUser_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.prb.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, so funcionou is final; the DialogResult set here is
        /// what the caller's ShowDialog returns.
        /// </summary>
        private void bckUser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.prb.Value = this.prb.Maximum;
            if (this.funcionou)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.No;
            }

            base.Close();
        }

        /// <summary>
        /// Runs on a background thread; the outcome reaches the UI only through funcionou and erro,
        /// which are read after completion.
        /// </summary>
        private void bckUser_DoWork(object sender, DoWorkEventArgs e)
        {
            TopBackup.BI.clsBackup backup = new TopBackup.BI.clsBackup("PriraRix");

            try
            {
                switch (tipo)
                {
                    case TipoProgresso.CriarBackup:
                        if (this.autenticWindows)
                            this.funcionou = backup.CriarBackup(this.filepath);
                        else
                            this.funcionou = backup.CriarBackup(this.usuario, this.senha, this.filepath);
                        break;

                    case TipoProgresso.RestaurarBackup:
                        if (this.autenticWindows)
                            this.funcionou = backup.Restaurar(this.filepath);
                        else
                            this.funcionou = backup.Restaurar(this.usuario, this.senha, this.filepath);
                        break;

                    // Reads the current database version and hands it to AtualizaVersao.
                    case TipoProgresso.AtualizarBase:
                        System.Threading.Thread.Sleep(500);
                        PriraRix.Negocios.clsAtualizaBanco atualizaBase = new clsAtualizaBanco();

                        string versaoAtual = atualizaBase.VerificaVersao();
                        atualizaBase.AtualizaVersao(versaoAtual);
                        this.funcionou = true;
                        break;

                    case TipoProgresso.ExportarPessoas:
                        this.funcionou = ExportarPessoas();
                        break;
                }
            }
            catch (Exception a)
            {
                // Every failure is logged. Only exceptions marked with the "PriraRix" inner
                // message, as ExportarPessoas throws, have their message copied to Erro; any other
                // message is not exposed.
                Utils.Erro(a.Source, a.Message, a.StackTrace);
                if (a.InnerException != null && a.InnerException.Message.Equals("PriraRix"))
                {
                    this.erro = a.Message;
                }

                // Any exception, including one from the upgrade branch, makes the dialog close
                // with No.
                this.funcionou = false;
            }
        }

        private void frmProgresso_Shown(object sender, EventArgs e)
        {
            this.bckUser.RunWorkerAsync();
        }

        /// <summary>
        /// Returns false before touching the file when no person matches. Otherwise it writes a
        /// header and one line per person, with fields in header order. On a write failure it logs
        /// the error and rethrows with the marker, so DoWork stores the readable message.
        /// </summary>
        private bool ExportarPessoas()
        {
            Stream arq = null;
            StreamWriter wr = null;
            List<Pessoas> pessoa = new Pessoas().ListarPessoas(this.conteudo);

            if (pessoa.Count <= 0)
            {
                return false;
            }

            try
            {

                arq = File.Create(this.filepath);
                wr = new StreamWriter(arq);

                // colocando o cabecalho
                string info = "Nome;";
                info += "Nome Display;";
                info += "Cartao;";
                info += "Matricula;";
                info += "Permissoes de Acesso;";
                info += "Codigo Perfil ;";
                info += "Data Nascimento;";
                info += "Endereco;";
                info += "Bairro;";
                info += "Cep;";
                info += "Municipio;";
                info += "Uf;";
                info += "Telefone;";
                info += "Celular;";
                info += "Rg;";
                info += "Cpf;";
                info += "Quantidade de Credito;";
                info += "Data Inicio;";
                info += "Data Fim;";
                info += "Email;";
                info += "Codigo Academia;";
                info += "Controla Acessos por Dia;";
                info += "Quantidade Acessos por Dia;";
                // The last column has no trailing separator, matching the last data field, so
                // header and rows have the same field count.
                info += "Pessoa sem bio";
                wr.WriteLine(info);

                for (int i = 0; i < pessoa.Count; i++)
                {
                    info = "";
                    info = info + pessoa[i].Nome.ToString() + ";";
                    info = info + pessoa[i].NomeDysplay.ToString() + ";";
                    info = info + pessoa[i].Cartao.ToString() + ";";
                    info = info + pessoa[i].Matricula.ToString() + ";";
                    info = info + pessoa[i].PermissoesAcesso.ToString() + ";";
                    info = info + pessoa[i].Perfil.Codigo.ToString() + ";";

                    // Dates in 1900 or earlier become an empty field. Later dates are written as
                    // yyyyMMdd, e.g. 7 March 1985 becomes 19850307. DataInicio and DataFim below
                    // follow the same rule.
                    if (Convert.ToDateTime(pessoa[i].DataNascimento).Year > 1900)
                        info = info + Convert.ToDateTime(pessoa[i].DataNascimento).ToString("yyyyMMdd") + ";";
                    else
                        info += ";";

                    info = info + pessoa[i].Endereco.ToString() + ";";
                    info = info + pessoa[i].Bairro.ToString() + ";";
                    info = info + pessoa[i].Cep.ToString() + ";";
                    info = info + pessoa[i].Municipio.ToString() + ";";
                    info = info + pessoa[i].Uf + ";";
                    info = info + pessoa[i].Telefone.ToString() + ";";
                    info = info + pessoa[i].Celular.ToString() + ";";
                    info = info + pessoa[i].Rg.ToString() + ";";
                    info = info + pessoa[i].Cpf.ToString() + ";";
                    info = info + pessoa[i].QtdCredito.ToString() + ";";

                    if (Convert.ToDateTime(pessoa[i].DataInicio).Year > 1900)
                        info = info + Convert.ToDateTime(pessoa[i].DataInicio).ToString("yyyyMMdd") + ";";
                    else
                        info += ";";

                    if (Convert.ToDateTime(pessoa[i].DataFim).Year > 1900)
                        info = info + Convert.ToDateTime(pessoa[i].DataFim).ToString("yyyyMMdd") + ";";
                    else
                        info += ";";

                    info = info + pessoa[i].Email.ToString() + ";";
                    info = info + pessoa[i].Academia.Codigo.ToString() + ";";
                    // Flags are written as 1 or 0 rather than True or False.
                    info = info + (pessoa[i].ControlaEntradaDia ? "1" : "0") + ";";
                    info = info + pessoa[i].QtdEntradaDia.ToString() + ";";
                    info = info + (pessoa[i].PessoaSemBio ? "1" : "0");

                    // Accents are removed from each data line before it is written; the header is
                    // written as is.
                    wr.WriteLine(Utils.RemoverAcentos(info));

                    Application.DoEvents();
                }

                return true;
            }
            catch (Exception a)
            {
                Utils.Erro(a.Source, a.Message, a.StackTrace);
                throw new Exception("Não foi possível exportar os dados.", new Exception("PriraRix"));
            }
            finally
            {
                // encerrando os objetos
                if (wr != null)
                {
                    // Closing the writer flushes buffered rows. arq is closed in the same check
                    // because wr exists only after arq was created.
                    wr.Close();
                    arq.Close();
                }
            }
        }
    }
}
