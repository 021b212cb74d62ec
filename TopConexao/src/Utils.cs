/*
 * Shared helpers for the connection program: numeric codes that identify translated messages, a
 * translator factory, a word-wrapping helper for long texts, and Erro, which builds a clsLogErros
 * entry and has it appended to the daily log.
 */
using System;
using TopTradutor;
using TopTradutor.BI;

namespace TopConexao
{
    public class Utils
    {
        public const int msgConfigBanco = 5;
        public const int msgCriarBase = 8;
        public const int msgConexaoAprovada = 9;
        public const int msgTesteConexao = 10;
        public const int msgBancoNEncontrado = 11;
        public const int msgNLogouComUsuario = 12;
        public const int msgNConectouCBase = 13;
        public const int msgBaseExisteSubstitui = 14;
        public const int msgExisteArquivoMdf = 15;
        public const int msgAguardeCriaBase = 16;
        public const int msgServidorNEncontrado = 17;
        public const int msgBaseCriada = 18;
        public const int msgBaseAberta = 19;
        public const int msgDigLogonAdm = 20;
        public const int msgDigNomeServ = 21;
        public const int msgAguardeConexaoBase = 22;
        public const int msgPermissaoBase = 23;
        public const int msgErroCriarBanco = 35;

        public static string nomeSistema;
        public static int TipoBanco;

        public static Tradutor traduzir()
        {
            return new TraduzConexao();
        }

        /// <summary>
        /// Inserts line breaks only when the text splits into more than ten space-separated pieces;
        /// shorter texts come back unchanged.
        /// </summary>
        public static string QuebraTexto(string texto)
        {
            string retorno = "";
            string[] line = texto.Split(' ');//quebra a string a cada espaco

            if (line.Length > 10)
            { // Se a quebra for maior que 10 irá quebrar
                // With 12 words, each word gets a trailing space and the first break comes after
                // index 10, so the first line holds 11 words and the second holds one. Runs of
                // spaces produce empty pieces, and these count too.
                for (int i = 0; i < line.Length; i++)
                {//quantidade de linhas 
                    retorno += line[i] + " ";
                    if (i > 0 && i % 10 == 0)
                    {
                        retorno += "\n";
                    }
                }
                return retorno;
            }
            else
            {
                return texto;
            }
        }

        /// <summary>
        /// Operador is never set here, so it is logged as 0. The result of incluir is discarded.
        /// </summary>
        public static void Erro(string sql, string erro, string tela)
        {
            BI.clsLogErros erros = new BI.clsLogErros();
            erros.Tela = tela;
            erros.Comando = sql;
            erros.Erro = erro;
            erros.incluir(erros);
        }
    }
}
