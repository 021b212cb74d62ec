/*
 * Holds the details of one error and appends them as a text block to a daily file in a LogErros
 * folder under the application's startup path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CyteZo.BI
{
    class LogErros
    {
        private int codigo;
        private DateTime data;
        private int operador;
        private string tela;
        private string comando;
        private string erro;

        public string Erro
        {
            get { return erro; }
            set { erro = value; }
        }

        public string Comando
        {
            get { return comando; }
            set { comando = value; }
        }

        public string Tela
        {
            get { return tela; }
            set { tela = value; }
        }

        public int Operador
        {
            get { return operador; }
            set { operador = value; }
        }

        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        /// <summary>
        /// Writes the fields of the error argument, not those of this instance. If any file
        /// operation throws, it passes the message and stack trace to Utils.Erro and returns false.
        /// </summary>
        public bool incluir(LogErros error)
        {
            try
            {
                string lpath = System.Windows.Forms.Application.StartupPath;
                string cam = @lpath + "//LogErros/";

                if (!Directory.Exists(cam))
                {
                    System.IO.Directory.CreateDirectory(cam);
                }
                // One file per day, named from the two-digit year, month and day.
                cam = cam + DateTime.Now.ToString("yyMMdd") + ".txt";
                if (!File.Exists(cam))
                {
                    Stream fic = File.Create(cam); fic.Close();
                }
                using (StreamWriter fic2 = new System.IO.StreamWriter(cam, true))
                {

                // The header uses DateTime.Now rather than the Data property, so the logged time
                // is when incluir runs. Codigo and Data are never written.
                fic2.WriteLine("***************************Data: " + DateTime.Now + "***************************");
                fic2.WriteLine("Aplicação " + Application.ProductName + " v" + Application.ProductVersion);
                fic2.WriteLine(" Local: " + error.tela + " - Cod Operador: "
                    + error.operador + " - Comando: " + error.comando);

                fic2.WriteLine("Descricao: " + error.erro);

                fic2.WriteLine("");
                fic2.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.Erro("", ex.Message, ex.StackTrace);
                return false;
            }
        }
    }
}
