using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PriraRix.Aplicacao;
using PriraRix.Operadores;

namespace PriraRix
{
    static class Program
    {
        /// <summary>
        /// Garante uma única instância do sistema em execução.
        /// </summary>
        public static Mutex instanceMutex;

        /// <summary>
        /// Trava de arquivo que acompanha o mutex onde o mutex nomeado não é visto por outros processos (Mono).
        /// </summary>
        private static FileStream instanciaArquivo;

        [STAThread]
        static void Main()
        {
            bool novaInstancia;
            instanceMutex = new Mutex(true, "PriraRix", out novaInstancia);
            if (!novaInstancia || !TravarInstancia())
                return;

            CyteZo.Utils.NomeSistema = "PriraRix";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Testa a conexão; sem conexão, abre a configuração do banco e testa de novo.
            while (true)
            {
                Application.Run(new SplashScreen());
                if (clsOperadorAtivo.Conectado)
                    break;
                TopConexao.UI.FrmConexao conexao = new TopConexao.UI.FrmConexao("PriraRix", "USR_PriraRix");
                if (conexao.Fechar || !conexao.novoBanco)
                    return;
            }

            using (frmLogin login = new frmLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            }
            frmPrincipal principal = new frmPrincipal();
            // Application.Restart (migrador) inicia a nova instância antes de esta terminar: a trava sai com a janela principal,
            // que Application.Exit fecha e descarta.
            principal.Disposed += delegate { instanciaArquivo.Close(); };
            Application.Run(principal);
        }

        private static bool TravarInstancia()
        {
            instanciaArquivo = new FileStream(Path.Combine(Path.GetTempPath(), "PriraRix.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                instanciaArquivo.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
