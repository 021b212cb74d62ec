/*
 * Lets the user choose between SQLite and SQL Server, then either connect to an existing database
 * or create a new one, and saves the choice through clsRegistroBI. The constructor fills both SQL
 * Server tabs and the SQLite path from the stored settings in rg, hands a connection to
 * ConexaoDao, and then shows the form modally, so the Load handler and every click run before the
 * constructor returns. btoSalvar_Click does the main work: it picks a frmProgresso task from the
 * radio buttons and the selected tab, and writes rg only when that dialog returns Yes. It then
 * maps any error text to a translated message and reinstalls the connection held by rgAntigo.
 * Script file paths come from the two per-system script methods.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Msg.MessageBoxExTop;
using AlneRia.BI;
using BrasaRa.DA;
using BrasaRa.Entity;
using Conexao = BrasaRa.Entity.Conexao;

#endregion

namespace TopConexao.UI
{
    /// <summary>
    /// Classe para edição e definição das configurações da conexão
    /// </summary>
    public partial class FrmConexao : Office2007Form
    {
        /// <summary>
        /// Set to true after any successful save or creation in btoSalvar_Click and never reset by
        /// this class; it can be read once the constructor returns.
        /// </summary>
        public bool novoBanco;
        /// <summary>
        /// Set only by btoSair_Click, so it tells apart leaving through the exit button from
        /// closing the form by other means.
        /// </summary>
        public bool Fechar;
        /// <summary>
        /// Classe de registros no banco
        /// </summary>
        clsRegistroBI rg, rgAntigo;
        /// <summary>
        /// Usuario padrão de conexão para os bancos
        /// </summary>
        private string usuarioPadrao;
        /// <summary>
        /// Senha padrão de conexao para os bancos
        /// </summary>
        private string senhaPadrao;

        #region Construtor
        /// <summary>
        /// Método construtor
        /// </summary>
        /// <param name="nomeSistema"> Nome do sistema que os dados vão ser criados</param>
        /// <param name="UsuarioBanco"> Padrão do usuario do banco, caso o sistema já grave um usuario específico</param>
        public FrmConexao(string nomeSistema, string UsuarioBanco)
        {
            // Must run first: every line below reads or writes controls that only exist after
            // InitializeComponent.
            InitializeComponent();
            usuarioPadrao = UsuarioBanco;
            senhaPadrao = "<senha-padrao>";
            this.tabAcessaDados.Text = Utils.traduzir().ResolveResString(04);
            Utils.traduzir().NomearControle(this);//Traduzir Todos os controles deste Form
            Utils.traduzir().NomearControlesTab(this);
            // Assigned before either clsRegistroBI is built, because both are constructed from
            // Utils.nomeSistema, and because the radio handlers and script methods also read it.
            Utils.nomeSistema = nomeSistema;
            rg = new clsRegistroBI(Utils.nomeSistema);
            // rgAntigo is never written by this form, so it keeps the settings as they were at
            // construction and getConfiguracaoAntiga can fall back to them.
            rgAntigo = new clsRegistroBI(Utils.nomeSistema);

            // Stored values replace the designer defaults only when non-empty, so a first run
            // keeps the defaults typed into the designer.
            if (rg.Banco != null && rg.Banco != "")
            {
                TxtDname.Text = rg.Banco;
                txtBancoCriar.Text = rg.Banco;
            }
            if (rg.Usuario != null && rg.Usuario != "")
            {
                txtUsuario.Text = rg.Usuario;
                txtUsuarioCriar.Text = rg.Usuario;
            }
            if (rg.Senha != null && rg.Senha != "")
            {
                txtSenha.Text = rg.Senha;
                txtSenhaCriar.Text = rg.Senha;
            }
            // Falls back to usuarioPadrao when the stored user is null, or when it is empty and
            // Windows authentication is off. For example, Usuario "" with AutentificacaoWindows
            // "0" becomes usuarioPadrao, while Usuario "" with "1" stays empty.
            if (rg.Usuario == null || (rg.Usuario == "" &&
                rg.AutentificacaoWindows != "1"))
            {
                rg.Usuario = usuarioPadrao;
            }
            // AutentificacaoWindows uses "1" for Windows authentication; any other value is
            // treated as SQL login.
            if (rg.AutentificacaoWindows.Equals("1"))
            {
                chkAutenticacaoConect.Checked = true;
                chkAutenticacaoCriar.Checked = true;
                txtUsuario.Text = "";
                txtUsuarioCriar.Text = "";
                txtSenha.Text = "";
                txtSenhaCriar.Text = "";
            }
            else
            {
                // Both checkboxes start checked in the designer, so unchecking them here raises
                // their CheckedChanged handlers. For the connect tab this refills user and
                // password from rg or the defaults and enables the boxes.
                chkAutenticacaoConect.Checked = false;
                // This raises chkAutenticacaoCriar_CheckedChanged, which replaces the creation
                // tab's user and password set above with its own values.
                chkAutenticacaoCriar.Checked = false;
            }

            // TipoBanco "2" means SQL Server; every other value, including "1", goes to SQLite.
            if (rg.TipoBanco.Equals("2"))
            {
                rdbSQLServer.Checked = true;
                // The handler is called directly because setting Checked to a value it already has
                // raises no CheckedChanged, and the designer starts both radio buttons checked.
                rdbSQLServer_CheckedChanged(null, null);
                tab.Visible = true;
            }
            else
            {
                rbdSQLite.Checked = true;
                rbdSQLite_CheckedChanged(null, null);
                tab.Visible = false;
            }
            // Builds a connection from the stored settings and registers it with ConexaoDao before
            // the dialog opens. TipoBanco must parse as an integer, or Int32.Parse throws here.
            Conexao c = new Conexao();
            c.NomeBanco = rg.Banco;
            c.Servidor = rg.Servidor;
            c.Usuario = rg.Usuario;
            c.Senha = rg.Senha;
            c.TipoBanco = Int32.Parse(rg.TipoBanco);
            ConexaoDao.getInstance(c);
            // Blocks until the form closes. FrmConexao_Load and all event handlers run inside this
            // call.
            this.ShowDialog();
        }
        #endregion

        #region Método de gerenciar o Banco Sqlite
        /// <summary>
        /// Método para gerar o banco SQLite
        /// </summary>
        /// <param name="ScriptBase" > Caminho da pasta com o script do banco vazio</param>
        /// <returns> Retorna o caminho do banco SQLite</returns>
        private string CriarBaseSQlite(string ScriptBase)
        {
            // Builds the target path as BaseDirectory + Arquivos\SQlite\ + system name + .db; for
            // a system named X that is ...\Arquivos\SQlite\X.db. SQlite.CriarBanco runs the script
            // at ScriptBase against that path.
            try
            {
                string bancoDeDados = AppDomain.CurrentDomain.BaseDirectory + @"Arquivos\SQlite\" +
                    Utils.nomeSistema + ".db";
                SQlite c = new SQlite();
                // Returns the new file path on success and an empty string when CriarBanco reports
                // failure, so callers can check the result without catching exceptions.
                if (c.CriarBanco(ScriptBase, bancoDeDados))
                    return bancoDeDados;
                else
                    return "";
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception that carries only the message, so specific types
                // such as FileNotFoundException do not reach callers.
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region Eventos gerais
        /// <summary>
        /// Evento ativado quando o usuario clica no botão de criar um banco novo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btoSalvar_Click(object sender, EventArgs e)
        {
            // Both the save button and the create-base button are wired to this handler. On the
            // SQL Server side the selected tab, not the sender, decides between creating a
            // database (index 1) and saving a connection to an existing one.
            try
            {
                frmProgresso frm = null;
                if (rdbSQLServer.Checked)
                {
                    if (tabBanco.SelectedTabIndex == 1)
                    {

                        // Creation needs Windows authentication or a user name. The outer check
                        // accepts any non-empty text; the inner check also rejects text that is
                        // only spaces. For example, "  " passes here but then leads to message 12.
                        if (txtUsuarioCriar.Text != "" || chkAutenticacaoCriar.Checked)
                        {

                            if (chkAutenticacaoCriar.Checked ||
                                (txtUsuarioCriar.Text.ToString().Trim() != "" && !chkAutenticacaoCriar.Checked))
                            {
                                // The script argument is the SQL Server script ("2") for the
                                // system named in Utils.nomeSistema. The registry is written only
                                // if the progress dialog returns Yes.
                                using (frm = new frmProgresso(TipoProgresso.CriarBase, chkAutenticacaoCriar.Checked ? "1" : "0",
                                                              txtServidorCriar.Text, txtBancoCriar.Text,
                                                              txtUsuarioCriar.Text, txtSenhaCriar.Text,
                                                              Utils.nomeSistema == "PriraRix" ? ScriptPriraRix("2") : ScriptTopPortaria("2")))
                                {
                                    // After a successful creation the form stays open and no
                                    // DialogResult is set, unlike the connect path below.
                                    if (frm.ShowDialog() == DialogResult.Yes)
                                    {
                                        rg.Servidor = txtServidorCriar.Text;
                                        rg.Banco = txtBancoCriar.Text;
                                        rg.Senha = txtSenhaCriar.Text;
                                        rg.Usuario = txtUsuarioCriar.Text;
                                        rg.AutentificacaoWindows = chkAutenticacaoCriar.Checked ? "1" : "0";
                                        rg.TipoBanco = "2";
                                        rg.gravarDados();
                                        novoBanco = true;
                                        System.Threading.Thread.Sleep(1000);

                                        // Resource 18 contains the placeholder "|1", which is
                                        // replaced by the system name.
                                        MessageTop.Show(Utils.traduzir().ResolveResString(18).Replace("|1", Utils.nomeSistema), Utils.traduzir().ResolveResString(05), MessageTop.Tipo.OK, this);
                                    }
                                }
                            }
                            else
                            {
                                MessageTop.Show(Utils.traduzir().ResolveResString(12),
                                             Utils.traduzir().ResolveResString(10), MessageTop.Tipo.OK, this);
                                Utils.Erro("Não foi possível criar banco", frm != null ? frm.Conexao.Erro : "", "Conexão");

                            }
                        }
                        else
                        {
                            MessageTop.Show(Utils.traduzir().ResolveResString(20),
                                         Utils.traduzir().ResolveResString(08), MessageTop.Tipo.OK, this);
                            Utils.Erro("Não foi possível criar banco", frm != null ? frm.Conexao.Erro : "", "Conexão");
                        }
                    }
                    else
                    {
                        // The last argument is null because saving a connection runs no script.
                        using (frm = new frmProgresso(TipoProgresso.SalvarConfigBase,
                                  !chkAutenticacaoConect.Checked ? "0" : "1", txtServidor.Text, TxtDname.Text, txtUsuario.Text, txtSenha.Text, null))
                        {
                            if (frm.ShowDialog() == DialogResult.Yes)
                            {
                                rg.Servidor = txtServidor.Text;
                                rg.Banco = TxtDname.Text;
                                rg.Senha = txtSenha.Text;
                                rg.Usuario = txtUsuario.Text;
                                rg.AutentificacaoWindows = chkAutenticacaoConect.Checked ? "1" : "0";
                                rg.TipoBanco = "2";
                                rg.gravarDados();
                                novoBanco = true;

                                // When the database name equals the literal checked here and
                                // Windows authentication is on, resource 37 is shown instead of
                                // the usual success message 09.
                                if (TxtDname.Text == "TopPortaria" && chkAutenticacaoConect.Checked)
                                {
                                    MessageTop.Show(Utils.traduzir().ResolveResString(37), Utils.traduzir().ResolveResString(10), MessageTop.Tipo.OK, this);
                                }
                                else
                                {
                                    MessageTop.Show(Utils.traduzir().ResolveResString(09), Utils.traduzir().ResolveResString(10), MessageTop.Tipo.OK, this);
                                }
                                // Setting DialogResult to OK and closing ends the modal ShowDialog
                                // in the constructor.
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                    }
                }
                else
                {
                    // For SQLite the file path is stored in rg.Servidor and Banco is the fixed
                    // label "SQlite". These fields are set on rg before the dialog runs, but
                    // gravarDados is called only on success.
                    rg.Servidor = txtCaminhoBanco.Text;
                    rg.Banco = "SQlite";
                    rg.TipoBanco = "1";
                    // The checkbox decides whether a new base is created from the SQLite script
                    // ("1") or the existing file is only saved as the configuration.
                    TipoProgresso tProgresso = chkCriarBaseSQlite.Checked ? TipoProgresso.CriarBase :
                         TipoProgresso.SalvarConfigBase;
                    // If creating over a file that already exists, the user must confirm; choosing
                    // Cancel returns at once, skipping the error mapping and getConfiguracaoAntiga
                    // below.
                    if (chkCriarBaseSQlite.Checked && File.Exists(txtCaminhoBanco.Text))
                        if (MessageTop.Show(Utils.traduzir().ResolveResString(40), this.Text, MessageTop.Tipo.OK_CANCELAR, this) == MessageTop.Resultados.CANCELAR)
                            return;

                    using (frm = new frmProgresso(tProgresso, 1, "", "", rg.Servidor,
                          rg.Banco, Utils.nomeSistema == "PriraRix" ? ScriptPriraRix("1") : ScriptTopPortaria("1")))
                    {
                        if (frm.ShowDialog() == DialogResult.Yes)
                        {

                            rg.gravarDados();
                            novoBanco = true;
                            MessageTop.Show(Utils.traduzir().ResolveResString(09), Utils.traduzir().ResolveResString(10), MessageTop.Tipo.OK, this);
                            this.DialogResult = DialogResult.OK;
                            this.Close();

                        }
                    }
                }

                //Tratando erros de conexao
                if (frm != null)
                {
                    // Checks run in order and the first match wins. A stack trace through
                    // TestarConexao gives message 11; error text with "logon" gives 12;
                    // "instância" gives 38; a trace through CriarBanco gives 35; any other
                    // non-empty error is shown raw.
                    if (frm.Conexao.StackTrace != null && frm.Conexao.StackTrace.Contains("TestarConexao"))
                    {
                        MessageTop.Show(Utils.traduzir().ResolveResString(11),
                                     Utils.traduzir().ResolveResString(10), MessageTop.Tipo.OK, this);
                        Utils.Erro("Não foi possível", frm.Conexao.Erro, "Conexão");
                    }
                    else if (frm.Conexao.Erro != null && frm.Conexao.Erro.ToLower().Contains("logon"))
                    {
                        MessageTop.Show(Utils.traduzir().ResolveResString(12),
                                     Utils.traduzir().ResolveResString(10), MessageTop.Tipo.OK, this);
                        Utils.Erro("Não foi possível criar banco", frm.Conexao.Erro, "Conexão");
                    }
                    else if (frm.Conexao.Erro != null && frm.Conexao.Erro.ToLower().Contains("instância"))
                    {
                        MessageTop.Show(Utils.traduzir().ResolveResString(38),
                                     Utils.traduzir().ResolveResString(10), MessageTop.Tipo.OK, this);
                        Utils.Erro("Não foi possível criar banco", frm.Conexao.Erro, "Conexão");
                    }
                    else if (frm.Conexao.StackTrace != null && frm.Conexao.StackTrace.Contains("CriarBanco"))
                    {
                        MessageTop.Show(Utils.traduzir().ResolveResString(35),
                                     Utils.traduzir().ResolveResString(10), MessageTop.Tipo.OK, this);
                        Utils.Erro("Não foi possível criar banco", frm.Conexao.Erro, "Conexão");
                    }
                    else if (frm.Conexao.Erro != null && frm.Conexao.Erro != "")
                    {
                        MessageBox.Show(frm.Conexao.Erro, "Conexão",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Utils.Erro("Não foi possível", frm.Conexao.Erro, "Conexão");
                    }
                }
                // Runs after every path that ends without an exception, successful or not, so
                // ConexaoDao again holds the connection read at construction.
                getConfiguracaoAntiga();
            }
            catch (FileNotFoundException ex)
            {
                // FileNotFoundException and DirectoryNotFoundException, for example from a missing
                // script file, both show resource 39; any other exception shows 13. All three are
                // logged with their stack trace.
                MessageBox.Show(Utils.traduzir().ResolveResString(39), Utils.traduzir().ResolveResString(10));
                Utils.Erro("Não foi possível", ex.Message + "\n" + ex.StackTrace, "Conexão");
            }
            catch (DirectoryNotFoundException ex)
            {
                MessageBox.Show(Utils.traduzir().ResolveResString(39), Utils.traduzir().ResolveResString(10));
                Utils.Erro("Não foi possível", ex.Message + "\n" + ex.StackTrace, "Conexão");
            }
            catch (Exception ex)
            {
                MessageBox.Show(Utils.traduzir().ResolveResString(13), Utils.traduzir().ResolveResString(10));
                Utils.Erro("Não foi possível", ex.Message + "\n" + ex.StackTrace, "Conexão");
            }
        }

        private void getConfiguracaoAntiga()
        {
            // Rebuilds a Conexao from rgAntigo. Unlike the constructor it also copies
            // Autenticacao. Int32.Parse requires rgAntigo.TipoBanco to be numeric.
            Conexao c = new Conexao();
            c.TipoBanco = Int32.Parse(rgAntigo.TipoBanco);
            c.Autenticacao = rgAntigo.AutentificacaoWindows;
            c.Servidor = rgAntigo.Servidor;
            c.Usuario = rgAntigo.Usuario;
            c.Senha = rgAntigo.Senha;
            c.NomeBanco = rgAntigo.Banco;
            ConexaoDao.getInstance(c);
        }

        /// <summary>
        /// Método para devolver o script de criar banco dependendo do sistema
        /// </summary>
        /// <param name="NomeSistema"></param>
        /// <returns></returns>
        private string getScriptCriarBase(string NomeSistema)
        {
            // Uses rg.TipoBanco as it is at the time of the call. From FrmConexao_Load that is the
            // stored value, which is not "2" when SQLite is selected, so the SQLite script path is
            // returned.
            StringBuilder script = new StringBuilder();
            if (NomeSistema == "PriraRix")
            {
                script.Append(ScriptPriraRix(rg.TipoBanco));
            }
            else
            {
                script.Append(ScriptTopPortaria(rg.TipoBanco));
            }
            return script.ToString();
        }

        /// <summary>
        /// Método para obter o script do banco do sistema TopPortaria
        /// </summary>
        /// <param name="TipoBanco"></param>
        /// <returns></returns>
        private string ScriptTopPortaria(string TipoBanco)
        {
            string nomeBanco = "";
            // With a debugger attached, the script is expected next to the executable. Without
            // one, it is read from the Script Banco subfolder of the base directory.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                nomeBanco = TipoBanco == "2" ? AppDomain.CurrentDomain.BaseDirectory + @"ScriptTopPortaria.sql"
                      : AppDomain.CurrentDomain.BaseDirectory + @"ScriptTopPortariaSQlite.sql";
                // If the script is missing, the user is asked for the folder that holds it, and
                // the file is copied next to the executable so later calls find it directly.
                if (!File.Exists(nomeBanco))
                {
                    string caminho = Microsoft.VisualBasic.Interaction.InputBox("Digite o caminho do script",
                         "ScriptTopPortaria", "", 0, 0);
                    string nome = TipoBanco == "2" ? caminho + @"\ScriptTopPortaria.sql"
                     : caminho + @"\ScriptTopPortariaSQlite.sql";
                    File.Copy(nome, nomeBanco);
                }
            }
            else
            {
                // The path is returned without checking that the file exists; a missing file shows
                // up later as the FileNotFoundException that btoSalvar_Click catches.
                nomeBanco = TipoBanco == "2" ? AppDomain.CurrentDomain.BaseDirectory + @"Script Banco\ScriptTopPortaria.sql"
                    : AppDomain.CurrentDomain.BaseDirectory + @"Script Banco\ScriptTopPortariaSQlite.sql";
            }
            return nomeBanco;
        }

        /// <summary>
        /// Método para obter o script do banco do sistema PriraRix
        /// </summary>
        /// <param name="TipoBanco"></param>
        /// <returns></returns>
        private string ScriptPriraRix(string TipoBanco)
        {
            string nomeBanco = "";
            // Same layout as the other script method: "2" selects the SQL Server script, any other
            // value the SQLite script. In debug sessions a missing file is copied in from a folder
            // the user types.
            if (System.Diagnostics.Debugger.IsAttached)
            {

                nomeBanco = TipoBanco == "2" ? AppDomain.CurrentDomain.BaseDirectory + @"ScriptPriraRix.sql"
                      : AppDomain.CurrentDomain.BaseDirectory + @"ScriptPriraRixSQlite.sql";
                if (!File.Exists(nomeBanco))
                {
                    string caminho = Microsoft.VisualBasic.Interaction.InputBox("Digite o caminho do script",
                                                                                "ScriptPriraRix", "", 0, 0);
                    string nome = TipoBanco == "2" ? caminho + @"\ScriptPriraRix.sql"
                                      : caminho + @"\ScriptPriraRixSQlite.sql";
                    File.Copy(nome, nomeBanco);
                }
            }
            else
            {
                nomeBanco = TipoBanco == "2" ? AppDomain.CurrentDomain.BaseDirectory +
                            @"Script Banco\ScriptPriraRix.sql"
                            : AppDomain.CurrentDomain.BaseDirectory + @"Script Banco\ScriptPriraRixSQlite.sql";
            }
            // Returns a path only; the file is opened by the code that receives it, such as
            // frmProgresso or CriarBaseSQlite.
            return nomeBanco;
        }

        /// <summary>
        /// Evento ativado quando o usuario clica no botão para fechar esta janela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btoSair_Click(object sender, EventArgs e)
        {
            this.Close();
            // Fechar is set after Close, so it is true once ShowDialog in the constructor returns.
            Fechar = true;
        }

        /// <summary>
        /// Evento ativado quando o usuario clica no check de autenticação Windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutenticacaoConect_CheckedChanged(object sender, EventArgs e)
        {
            // When Windows authentication is on, user and password are cleared and locked so empty
            // credentials are what btoSalvar_Click sends.
            if (chkAutenticacaoConect.Checked)
            {
                txtUsuario.Text = "";
                txtSenha.Text = "";
                txtUsuario.Enabled = false;
                txtSenha.Enabled = false;
            }
            else
            {
                // When it is turned off, the stored user and password are used if non-empty,
                // otherwise usuarioPadrao and senhaPadrao.
                txtUsuario.Text = rg.Usuario != null && rg.Usuario != "" ? rg.Usuario : usuarioPadrao;
                txtSenha.Text = rg.Senha != null && rg.Senha != "" ? rg.Senha : senhaPadrao;
                txtUsuario.Enabled = true;
                txtSenha.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Evento ativado quando o usuario escolhe a opção de acessar um banco SQLServer 
        /// ou criar um banco novo SQLServer  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSQLServer_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only for the radio button being checked, since unchecking the other one raises
            // this event as well.
            if (rdbSQLServer.Checked)
            {
                gpbSQLServer.Visible = true;
                gpbBancoSQLite.Visible = false;
                // Always resets the server to the local instance; for the initial load
                // FrmConexao_Load overwrites it afterwards with rg.Servidor.
                txtServidor.Text = @"localhost\sqlexpress";
                txtUsuario.Text = rg.AutentificacaoWindows == "1" ? "" : rg.Usuario;
                // The stored database name is reused only when the stored type is SQL Server;
                // otherwise the system name is used, so a SQLite label such as "SQlite" never
                // appears here.
                TxtDname.Text = rg.TipoBanco == "2" && !string.IsNullOrEmpty(rg.Banco) ? rg.Banco : Utils.nomeSistema;
                txtBancoCriar.Text = rg.TipoBanco == "2" && !string.IsNullOrEmpty(rg.Banco) ? rg.Banco : Utils.nomeSistema;
                TxtDname.Enabled = true;
                // The enabled state follows the stored authentication flag, not the current state
                // of the checkbox.
                txtUsuario.Enabled = rg.AutentificacaoWindows == "1" ? false : true;
                txtSenha.Enabled = rg.AutentificacaoWindows == "1" ? false : true;
                chkAutenticacaoConect.Enabled = true;
                tab.Visible = true;
            }
        }

        /// <summary>
        /// Evento ativado quando o usuario escolhe a opção de acessar um banco SQLite
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbdSQLite_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the SQLite panel at the same point the SQL Server panel uses and hides the
            // create tab, because creation for SQLite goes through chkCriarBaseSQlite instead.
            if (rbdSQLite.Checked)
            {
                //Muda a visibilidade dos groups
                gpbSQLServer.Visible = false;
                gpbBancoSQLite.Visible = true;

                //Muda o Location do grupo de sqlite
                Point p = new Point(10, 4);
                gpbBancoSQLite.Location = p;
                // The stored path is reused only if the file exists; otherwise the default
                // ...\Arquivos\SQlite\<system name>.db is proposed.
                if (File.Exists(rg.Servidor))
                    txtCaminhoBanco.Text = rg.Servidor;
                else
                    txtCaminhoBanco.Text = AppDomain.CurrentDomain.BaseDirectory + @"Arquivos\SQlite\" +
                                      Utils.nomeSistema + ".db";
                tab.Visible = false;
                // The create button is hidden because SQLite saving and creating both go through
                // btoSalvar.
                btoCriarBase.Visible = false;
                btoSalvar.Visible = true;
            }
        }

        /// <summary>
        /// Evento ativado quando a janela é aberta
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmConexao_Load(object sender, EventArgs e)
        {
            // Runs during ShowDialog in the constructor, after the radio handlers, so the values
            // set here replace the ones those handlers proposed.
            try
            {
                //Verificando tipo de Banco
                if (rbdSQLite.Checked) //SQlite
                {
                    gpbSQLServer.Visible = false;
                    gpbBancoSQLite.Visible = true;
                    Point p = new Point(10, 4);
                    gpbBancoSQLite.Location = p;
                    // Copied without the File.Exists check used in rbdSQLite_CheckedChanged, so a
                    // stored but missing path is still shown.
                    txtCaminhoBanco.Text = rg.Servidor;
                    // With no stored SQLite path, a base is created at once from the script for
                    // the stored type, and the save handler is invoked programmatically to persist
                    // it. The e argument is null, which btoSalvar_Click does not read.
                    if (rg.Servidor == "")
                    {
                        txtCaminhoBanco.Text = CriarBaseSQlite(getScriptCriarBase(Utils.nomeSistema));
                        this.btoSalvar_Click(this, null);
                    }
                }
                else
                {
                    gpbSQLServer.Visible = true;
                    gpbBancoSQLite.Visible = false;
                    txtServidor.Text = rg.Servidor;
                    txtServidorCriar.Text = rg.Servidor;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the automatic creation is only shown; the form still opens.
                MessageTop.Show(ex.Message, "Conexao", MessageTop.Tipo.OK, this);
            }
        }

        private void btnBuscarBanco_Click(object sender, EventArgs e)
        {
            // In create mode only a folder is chosen and the file name <system name>.db is
            // appended; otherwise an existing file is picked.
            if (chkCriarBaseSQlite.Checked)
            {
                FolderBrowserDialog fBrowser = new FolderBrowserDialog();
                fBrowser.ShowNewFolderButton = true;
                if (fBrowser.ShowDialog() == DialogResult.OK)
                    txtCaminhoBanco.Text = fBrowser.SelectedPath + @"\" + Utils.nomeSistema + ".db";
            }
            else
            {
                OpenFileDialog oF = new OpenFileDialog();
                oF.Title = "Escolha o arquivo do banco SQlite";
                DialogResult dr = oF.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    txtCaminhoBanco.Text = oF.FileName;
                }
            }
        }

        private void chkCriarBaseSQlite_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and unchecking, so any path typed or browsed before is
            // replaced with the default.
            txtCaminhoBanco.Text = AppDomain.CurrentDomain.BaseDirectory + @"Arquivos\SQlite\" +
                         Utils.nomeSistema + ".db";
        }

        /// <summary>
        /// Evento ativado quando o checkBox de auntenticação durante o processo de criar o banco muda de estado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutenticacaoCriar_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutenticacaoCriar.Checked)
            {
                txtUsuarioCriar.Text = "";
                txtSenhaCriar.Text = "";
                txtUsuarioCriar.Enabled = false;
                txtSenhaCriar.Enabled = false;
            }
            else
            {
                // Turning Windows authentication off proposes the user "sa" with an empty
                // password, and focus moves to the password box.
                txtUsuarioCriar.Text = "sa";
                txtSenhaCriar.Text = "";
                txtUsuarioCriar.Enabled = true;
                txtSenhaCriar.Enabled = true;
                txtSenhaCriar.Select();
            }
        }

        private void tabBanco_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Evento ativado quando o usuario clica na opção de criar um novo banco
        /// no sql server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_Click(object sender, EventArgs e)
        {
            // Both buttons sit at the same spot in the button panel, so the visible one shows
            // which action the shared click handler will perform.
            btoCriarBase.Visible = true;
            btoSalvar.Visible = false;
        }

        /// <summary>
        /// Evento ativado quando o usuario clica na opção de acessar um banco
        /// existente em SQL Server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabAcessaDados_Click(object sender, EventArgs e)
        {
            // Switching back to the connect tab restores the save button; btoSalvar_Click itself
            // decides what to do from tabBanco.SelectedTabIndex.
            btoCriarBase.Visible = false;
            btoSalvar.Visible = true;
        }
    }
}
