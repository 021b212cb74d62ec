/*
 * Appends error records to a daily text log in a LogErros folder under the application's startup
 * path. A caller fills Tela, Operador, Comando and Erro on an instance and passes it to incluir.
 * incluir opens the day's file for appending and writes a header line, the application name and
 * version, and the error details. If writing fails, the exception goes back through Utils.Erro and
 * incluir returns false.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TopConexao.BI
{
    /// <summary>
    /// Holds one error entry. incluir writes only Tela, Operador, Comando and Erro; Codigo and Data
    /// are never written to the log.
    /// </summary>
    class clsLogErros
    {
        private int codigo;
        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        private DateTime data;
        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }

        private int operador;
        public int Operador
        {
            get { return operador; }
            set { operador = value; }
        }

        private string tela;
        public string Tela
        {
            get { return tela; }
            set { tela = value; }
        }

        private string comando;
        public string Comando
        {
            get { return comando; }
            set { comando = value; }
        }

        private string erro;
        public string Erro
        {
            get { return erro; }
            set { erro = value; }
        }

        /// <summary>
        /// Reads the fields of the error argument, not of the instance the method is called on, so
        /// the two can differ.
        /// </summary>
        public bool incluir(clsLogErros error)
        {
            try
            {
                string stCaminho = Application.StartupPath;
                string nomePasta = stCaminho + "//LogErros/";
                //Verificar se a pasta existe, caso contrario ela sera criada
                if (!Directory.Exists(nomePasta))
                {
                    Directory.CreateDirectory(nomePasta);
                }

                // The file name comes from the two-digit year, month and day, so all errors from
                // the same day share one file.
                nomePasta += DateTime.Now.ToString("yyMMdd") + ".txt";
                //Verificar se o arquivo existe, se nao existir ele sera criado.
                if (!File.Exists(nomePasta))
                {
                    Stream Arq1 = File.Create(nomePasta);
                    Arq1.Close();
                }
                // Append is set to true so earlier entries from the same day are kept.
                StreamWriter Arqt1 = new StreamWriter(nomePasta, true);
                //Gravar linha de data
                Arqt1.WriteLine("***************************Data: " + DateTime.Now + "***************************");
                //Gravar o nome da aplicação e sua versão
                Arqt1.WriteLine("Aplicação " + Application.ProductName + " v" + Application.ProductVersion);
                //Gravar linha no arquivo
                Arqt1.WriteLine(" Local: " + error.tela + " - Cod Operador: " + error.operador + " - Comando: " + error.comando);
                //Gravar linha no arquivo
                Arqt1.WriteLine("Descricao: " + error.erro);
                //Gravar linha no arquivo
                Arqt1.WriteLine("");
                //Fechar arquivo.
                Arqt1.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Sends the exception message as the error text and the stack trace in the Tela
                // slot, so that entry's Local field shows the trace.
                Utils.Erro("", ex.Message, ex.StackTrace);
                return false;
            }
        }
    }
}
