/*
 * Static helpers: a check that text is made only of digits, and a factory for the translator.
 */
using System;
using TopTradutor.BI;

namespace BrasaRa
{
    class Utils
    {
        /// <summary>
        /// Throws on null or empty text; otherwise returns true only if every char is a digit, or
        /// also a space when IgnorarEspaco is set. For example, "12 34" passes only with
        /// IgnorarEspaco.
        /// </summary>
        public static bool SomenteNumeros(string texto, bool IgnorarEspaco)
        {
            if (texto == null || texto.Equals(""))
            {
                throw new Exception("Texto inválido!");
            }
            for (int i = 0; i < texto.Length; i++)
            {
                if (IgnorarEspaco)
                {
                    if (!char.IsDigit(texto[i]) && texto[i] != ' ')
                    {
                        return false;
                    }
                }
                else
                {
                    if (!char.IsDigit(texto[i]))
                    {
                        return false;
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Each call returns a new TraduzConexao typed as Tradutor.
        /// </summary>
        public static TopTradutor.BI.Tradutor traduzir()
        {
            return new TraduzConexao();
        }
        
    }


}
