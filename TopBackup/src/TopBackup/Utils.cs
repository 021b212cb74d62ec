/*
 * Static helpers for the backup program: traduzir hands out a new TraduzBackup translator on every
 * read, and Erro saves an exception's message and stack trace as a log entry for the "Backup"
 * screen.
 */
using System;
using TopTradutor.BI;

namespace TopBackup
{
    public class Utils
    {
        public static Tradutor traduzir
        {
            get { return new TraduzBackup(); }
        }

        public static void Erro(Exception ex)
        {
            TopConexao.BI.clsLogErros erros = new TopConexao.BI.clsLogErros();
            erros.Tela = "Backup";
            erros.Comando = "";
            erros.Erro = ex.Message + "\n" + ex.StackTrace;
            erros.incluir(erros);
        }
    }
}
