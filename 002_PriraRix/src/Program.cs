using System;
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

        [STAThread]
        static void Main()
        {
            bool novaInstancia;
            instanceMutex = new Mutex(true, "PriraRix", out novaInstancia);
            if (!novaInstancia)
                return;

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
            Application.Run(new frmPrincipal());
        }
    }
}
