/*
 * Exercises the program's start-up path against SQLite bases built from the creation script. It
 * covers creating a base through the progress dialog, authenticating the seeded operator and
 * enabling the main menu, and the splash screen's connection check and version upgrade. Login and
 * splash set static clsOperadorAtivo state, which the assertions read back. AbrirSplash points the
 * stored system settings at one file for a single splash run and writes the earlier settings back
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlneRia.BI;
using PriraRix.Aplicacao;
using PriraRix.Negocios;
using PriraRix.Operadores;
using Xunit;

namespace PriraRix.Tests
{
    public class InicioTestes
    {
        /// <summary>
        /// Creation script copied under the test output folder; every test here builds its base
        /// from it.
        /// </summary>
        private static string Script
        {
            get { return Path.Combine(BaseTeste.PastaSaida, "Script Banco", "ScriptPriraRixSQlite.sql"); }
        }

        [Fact]
        public void Conexao_SQliteCriaBaseVaziaDoScriptPeloProgresso()
        {
            // A fresh file name per run, so the base is always created from nothing.
            string arquivo = Path.Combine(Path.GetTempPath(), "prira_" + Guid.NewGuid().ToString("N") + ".db");
            // The CriarBase mode reports success as DialogResult.Yes.
            using (TopConexao.UI.frmProgresso frm = new TopConexao.UI.frmProgresso(TopConexao.TipoProgresso.CriarBase, 1, "", "", arquivo, "SQlite", Script))
                Assert.Equal(DialogResult.Yes, frm.ShowDialog());
            BaseTeste.Conectar(arquivo);
            // The seeded Configuracao row carries version 4.1.0, the same value the splash test
            // expects after an upgrade.
            Assert.True(BaseTeste.Existe("SELECT * FROM Configuracao WHERE Versao = @p0", "4.1.0"));

            // Saving the settings for a file the test never created must fail: the dialog answers
            // No and leaves the reason in Conexao.Erro.
            using (TopConexao.UI.frmProgresso frm = new TopConexao.UI.frmProgresso(TopConexao.TipoProgresso.SalvarConfigBase, 1, "", "", arquivo + "x", "SQlite", Script))
            {
                Assert.Equal(DialogResult.No, frm.ShowDialog());
                Assert.False(string.IsNullOrEmpty(frm.Conexao.Erro));
            }
        }

        [Fact]
        public void Login_AceitaOOperadorSemeadoERecusaSenhaErrada()
        {
            BaseTeste.CriarBaseDoArquivo(Script);
            // A wrong password and an unknown login both yield null; only the seeded admin/admin
            // pair returns an operator.
            Assert.Null(frmLogin.Autenticar("admin", "errada"));
            Assert.Null(frmLogin.Autenticar("ninguem", "admin"));
            Assert.NotNull(frmLogin.Autenticar("admin", "admin"));
            Assert.Equal(1, clsOperadorAtivo.GrupoPermissao);
            Assert.True(clsOperadorAtivo.CodOperador > 0);

            // O grupo Administrador que o script semeia libera todo o menu da janela principal.
            using (frmPrincipal principal = new frmPrincipal())
            {
                principal.Show();
                // ListarGrupos is private; it fills the groups submenu checked below.
                BaseTeste.Chamar(principal, "ListarGrupos");
                // Every private ToolStripMenuItem field must be enabled, and the field name is the
                // failure message, so a disabled item is named in the report.
                Assert.All(typeof(frmPrincipal).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(ToolStripMenuItem)),
                    f => Assert.True(((ToolStripMenuItem)f.GetValue(principal)).Enabled, f.Name));
                ToolStripItemCollection grupos = BaseTeste.Campo<ToolStripMenuItem>(principal, "mnuGrupos").DropDownItems;
                Assert.True(grupos["mnuGrupoNovo"].Enabled);
                Assert.Equal("Administrador", grupos["mnuGrupo1"].Text);
            }
        }

        /// <summary>
        /// Roda a tela de abertura com as configurações do sistema apontando para o arquivo dado,
        /// devolvendo o resultado do teste de conexão; as configurações anteriores voltam no fim.
        /// </summary>
        private static bool AbrirSplash(string arquivo)
        {
            clsRegistroBI anterior = new clsRegistroBI("PriraRix");
            clsRegistroBI rg = new clsRegistroBI("PriraRix");
            rg.Servidor = arquivo;
            rg.Banco = "SQlite";
            rg.TipoBanco = "1";
            rg.gravarDados();
            try
            {
                bool? inicia = null;
                SplashScreen splash = new SplashScreen();
                // Application.Run blocks until the splash closes, so the event must have set
                // inicia by then; null means it never fired.
                splash.InicioEvento += e => inicia = e.Inicia;
                Application.Run(splash);
                Assert.NotNull(inicia);
                Assert.Equal(inicia.Value, clsOperadorAtivo.Conectado);
                return inicia.Value;
            }
            finally
            {
                anterior.gravarDados();
            }
        }

        [Fact]
        public void Splash_BaseInexistenteNaoConectaEBaseAntigaEhAtualizada()
        {
            // A base file that does not exist must make the splash report that it cannot start.
            Assert.False(AbrirSplash(Path.Combine(Path.GetTempPath(), "nao_existe_" + Guid.NewGuid().ToString("N") + ".db")));

            string arquivo = BaseTeste.CriarBaseDoArquivo(Script);
            // Lowering the stored version to 4.0.0 forces the splash to run the upgrade, which
            // VerificaVersao then reports as 4.1.0.
            BaseTeste.Executar("UPDATE Configuracao SET Versao = @p0", "4.0.0");
            Assert.True(AbrirSplash(arquivo));
            BaseTeste.Conectar(arquivo);
            Assert.Equal("4.1.0", new clsAtualizaBanco().VerificaVersao());
        }
    }
}
