/*
 * Static helpers shared across the application. They cover error logging, digit extraction and
 * Brazilian CPF/CNPJ check digits, and text masks for phones, CEP and dates. They also include
 * accent removal, a Soundex code, image and hex-to-byte conversions, grid helpers and database
 * provider selection. Many helpers start from Sonumeros. Several catch their own exceptions, log
 * them through Erro and return a fallback value (0, -1, "0", MinValue or the input) instead of
 * throwing. The version constants name schema versions, and clsMigrador requires Versao_4_1_0 in
 * Configuracao before migrating.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar.Controls;
using System.Drawing.Imaging;
using PriraRix.Aplicacao;
using System.Drawing.Drawing2D;
using System.Drawing;
using BrasaRa.DA;
using BrasaRa.Entity;
using AlneRia.BI;


namespace PriraRix
{
    public static class Utils
    {
        /// <summary>
        /// Besides its name, this value of 10 sizes the first CPF multiplier array, bounds the
        /// second CPF sum loop and sets the non-light card length in ValidarTemplate, so changing
        /// it changes all three.
        /// </summary>
        public const int MaximoPessoasRevenda = 10;
        public const string Versao_1_0_0 = "1.0.0";
        public const string Versao_1_1_0 = "1.1.0";
        public const string Versao_1_2_0 = "1.2.0";
        public const string Versao_1_3_0 = "1.3.0";
        public const string Versao_1_4_0 = "1.4.0";
        public const string Versao_1_5_0 = "1.5.0";
        public const string Versao_1_6_0 = "1.6.0";
        public const string Versao_2_0_0 = "2.0.0";
        public const string Versao_2_1_0 = "2.1.0";
        public const string Versao_2_1_1 = "2.1.1";
        public const string Versao_2_1_2 = "2.1.2";
        public const string Versao_2_1_3 = "2.1.3";
        public const string Versao_2_1_4 = "2.1.4";
        public const string Versao_2_1_5 = "2.1.5";
        public const string Versao_2_2_0 = "2.2.0";
        public const string Versao_2_3_0 = "2.3.0";
        public const string Versao_3_0_0 = "3.0.0";
        public const string Versao_4_0_0 = "4.0.0";
        public const string Versao_4_1_0 = "4.1.0";

        #region "Tratamento de erros"
        /// <summary>
        /// Records one log entry with the active operator's code, the screen or method label, the
        /// SQL text and the error message.
        /// </summary>
        public static void Erro(string sql, string erro, string tela)
        {
            TopConexao.BI.clsLogErros regErro = new TopConexao.BI.clsLogErros();
            regErro.Operador = Operadores.clsOperadorAtivo.CodOperador;
            regErro.Tela = tela;
            regErro.Comando = sql;
            regErro.Erro = erro;
            regErro.incluir(regErro);
        }
        #endregion
        /// <summary>
        /// Retorna so os numeros da string
        /// </summary>
        public static string Sonumeros(string texto)
        {

            // Keeps only the characters 0 to 9 by comparing each one-character substring with
            // every digit, e.g. "12.345-6" becomes "123456".
            string so_numeros = "";

            // A null input yields an empty string, which many callers rely on.
            if (texto == null) return "";

            for (int i = 0; i < texto.Length; i++)
            {

                string caracter = texto.Substring(i, 1);

                for (int j = 0; j <= 9; j++)
                {

                    if (caracter == j.ToString()) so_numeros += caracter;

                }

            }
            return so_numeros;
        }


        /// <summary>
        /// Computes one modulo-11 check digit, weighting digits from the rightmost with 2, 3, ... 9
        /// and then back to 2. For example, for "12": 2*2 + 1*3 = 7, and 11 - 7 gives "4".
        /// </summary>
        public static string calculaCNPJ(string numero)
        {

            int soma = 0;
            int nDigitos = 0;
            int multiplicador = 0;
            int digitoverificador = 0;
            numero = Sonumeros(numero);
            if (numero.Equals(""))
            {
                // No digits at all gives an empty string, which then never equals a check digit.
                return "";
            }
            multiplicador = 2;

            for (nDigitos = numero.Length - 1; nDigitos >= 0; nDigitos--)
            {
                int numeroconvertido = Convert.ToInt32(numero.Substring(nDigitos, 1));

                soma += (numeroconvertido * multiplicador);

                multiplicador = multiplicador == 9 ? 2 : multiplicador + 1;
            }


            digitoverificador = 11 - Convert.ToInt32(soma % 11);

            // 11 - (soma % 11) falls between 1 and 11, and the results 10 and 11 become 0.
            digitoverificador = digitoverificador == 10 || digitoverificador == 11 ? 0 : digitoverificador;
            return digitoverificador.ToString();
        }

        public static bool validaCnpj(string cnpj)
        {
            cnpj = Sonumeros(cnpj);

            if (cnpj.Length != 14) return false;

            // The first check digit comes from the first 12 digits, and the second from the first
            // 13, which already include the first check digit.
            if (calculaCNPJ(cnpj.Substring(0, 12)) != cnpj.Substring(12, 1)) return false;

            if (calculaCNPJ(cnpj.Substring(0, 13)) != cnpj.Substring(13, 1)) return false;

            return true;

        }

        public static bool ValidaCPF(string cpf)
        {
            int[] multiplicador1 = new int[MaximoPessoasRevenda] { 10, 9, 8, 7, 6, 5, 4, 3, 2, 1 };
            int[] multiplicador2 = new int[11] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1 };

            // Only dots, hyphens and surrounding spaces are removed, so any other separator makes
            // the length test fail.
            cpf = cpf.Trim().Replace(".", "").Replace("-", "");

            if (cpf.Length != 11)
            {
                return false;
            }

            // The text must contain eleven consecutive digits, and the lookahead rejects one digit
            // repeated eleven times, e.g. "11111111111".
            if (!System.Text.RegularExpressions.Regex.IsMatch(cpf, @"(?!(\d)\1{10})\d{11}"))
            {
                return false;
            }

            string tempCpf = cpf.Substring(0, 9);

            string digito;

            int soma = 0;

            int resto;
            // The first check digit uses weights 10 down to 2 over the nine base digits.
            for (int i = 0; i < 9; i++)
                soma += int.Parse(tempCpf[i].ToString()) * multiplicador1[i];
            resto = soma % 11;
            // A remainder below 2 gives digit 0, otherwise the digit is 11 - remainder.
            if (resto < 2)
                resto = 0;
            else
                resto = 11 - resto;

            digito = resto.ToString();

            tempCpf = tempCpf + digito;

            soma = 0;
            // The second check digit uses weights 11 down to 2 over ten digits, including the
            // computed first check digit.
            for (int i = 0; i < MaximoPessoasRevenda; i++)
                soma += int.Parse(tempCpf[i].ToString()) * multiplicador2[i];
            resto = soma % 11;
            if (resto < 2)
                resto = 0;
            else
                resto = 11 - resto;

            digito = digito + resto;

            // Valid when the last two characters equal the two computed check digits.
            return cpf.EndsWith(digito);
        }

        public static string RetornaNulo(string valor)
        {
            if (valor.Equals("")) return "";

            else return valor;
        }

        public static string RetornaStrNulo(string valor)
        {
            // Builds a SQL literal, e.g. null or "" gives Null, and it's gives 'it''s' with the
            // single quote doubled.
            if (valor == null || valor == "") return "Null";
            else return "'" + valor.Replace("'", "''") + "'";
        }

        public static string VerificaNulo(string valor)
        {
            if (valor == null) return "";
            else return valor;

        }

        public static int VerificaIntNulo(string valor)
        {
            // -1 marks null, while non-numeric text throws from Convert.ToInt32.
            if (valor == null) return -1;
            else return Convert.ToInt32(valor);
        }
        public static int RetornaNumero(string valor)
        {
            try
            {
                string vsinal = "";
                valor = valor ?? "";
                if (!valor.Equals(""))
                {
                    // The sign is kept only when the first character is a minus, e.g. "-12a3"
                    // gives -123 but "a-1" gives 1.
                    if (valor.Substring(0, 1).Equals("-"))
                        vsinal = "-";

                    valor = Sonumeros(valor);

                    if (valor.Equals(""))
                        return 0;
                    else return Convert.ToInt32(vsinal + valor);
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                // Values beyond the int range land here, are logged and give 0.
                Erro("", ex.Message, "Util int RetornaNumero(string valor)");
                return 0;
            }
        }
        public static long RetornaNumeroLong(string valor)
        {
            try
            {
                // Unlike RetornaNumero, the sign is dropped, and null or digit-free text gives -1
                // instead of 0.
                valor = Sonumeros(valor);

                if (valor.Equals(""))
                    return -1;
                else return Convert.ToInt64(valor);
            }
            catch (Exception ex)
            {
                Erro("", ex.Message, ex.StackTrace);
                return -1;
            }
        }

        public static string RetornaNumeroStr(string valor)
        {
            try
            {
                valor = Sonumeros(valor);

                if (valor.Equals(""))
                    return "0";
                else return Convert.ToInt64(valor).ToString();
            }
            catch (Exception ex)
            {
                Erro("", ex.Message, "Util string RetornaNumeroStr(string valor)");
                return "0";
            }
        }

        public static bool isNumero(string valor)
        {
            try
            {
                // The empty string counts as a number because Sonumeros returns it unchanged,
                // while null gives false since Sonumeros returns "".
                return Sonumeros(valor) == valor;
            }
            catch
            {
                return false;
            }
        }

        public static string RemoveZerosEsquerda(string valor)
        {
            try
            {
                string retorno = valor;
                // Every leading zero is removed, so "000" becomes "". A null input fails here and
                // is logged, returning null.
                while (retorno.StartsWith("0"))
                {
                    retorno = retorno.Remove(0, 1);
                }
                return retorno;
            }
            catch (Exception ex)
            {
                Erro("", ex.Message, "Util int RemoveZerosEsquerda(string valor)");
                return valor;
            }
        }

        public static string RemoveZerosDireita(string valor)
        {
            try
            {
                string retorno = valor;
                // Strips every trailing zero, including those of whole numbers, e.g. "100" becomes
                // "1".
                while (retorno.EndsWith("0"))
                {
                    retorno = retorno.Remove(retorno.Length - 1, 1);
                }
                return retorno;
            }
            catch (Exception ex)
            {
                Erro("", ex.Message, "Util int RemoveZerosEsquerda(string valor)");
                return valor;
            }

        }

        public static string PreencheCampoTempo(string valor)
        {
            // The masked empty value "  :" counts as empty. Otherwise four digits are expected, so
            // "0830" becomes "08:30", and shorter text throws.
            if (valor == "" || valor == null || valor == "  :") return null;
            else return valor.Substring(0, 2) + ":" + valor.Substring(2, 2);
        }

        public static string RetornarNomeSobrenome(string valor)
        {
            string[] nomes = valor.Split(' ');
            // Names of three or more words keep only the first and last, e.g. "A B C" becomes "A
            // C".
            if (nomes.Length > 2)
            {
                return nomes[0] + ' ' + nomes[nomes.Length - 1];
            }
            else
            {
                return valor;
            }
        }

        public static string FormatCnpj_cpj(string str)
        {

            string numero = Sonumeros(str);

            // 14 digits get the CNPJ mask, 11 digits the CPF mask, more than 14 are cut to the
            // first 14 digits unmasked, and anything else returns the original text.
            if (numero.ToString().Length == 14) //formatar Cnpj
            {
                return numero.Substring(0, 2) + "." + numero.Substring(2, 3) + "." + numero.Substring(5, 3) + "/" + numero.Substring(8, 4) + "-" + numero.Substring(12, 2);

            }
            else if (numero.ToString().Length == 11) //formatar cpf
                return numero.Substring(0, 3) + "." + numero.Substring(3, 3) + "." + numero.Substring(6, 3) + "-" + numero.Substring(9, 2);


            else if (numero.Length > 14)
                return numero.Substring(0, 14);

            else return str;


        }

        public static string FormatTelefone(string str)
        {
            string numero = Sonumeros(str);

            // 8 digits give "1234-5678" and 10 digits give "(11) 1234-5678", while other lengths
            // return the input unchanged.
            if (numero.ToString().Length == 8) //formatar Telefone
            {
                return numero.Substring(0, 4) + "-" + numero.Substring(4, 4);

            }
            else if (numero.ToString().Length == 10) //formatar Telefone
            {
                return "(" + numero.Substring(0, 2) + ") " + numero.Substring(2, 4) + "-" + numero.Substring(6, 4);

            }

            else return str;

        }

        public static string FormatCep(string str)
        {
            string numero = Sonumeros(str);
            // 8 digits give "12345-678", and more than 8 are cut to the first 8 digits without the
            // hyphen.
            if (numero.ToString().Length == 8)
                return numero.Substring(0, 5) + "-" + numero.Substring(5, 3);

            else if (numero.Length > 8)
                return numero.Substring(0, 8);

            else return str;

        }

        //Formata DateTime
        public static DateTime FormataDateTime(string str)
        {
            try
            {
                // Expects yyyyMMdd or yyyyMMddHHmmss. Invalid parts make the DateTime constructor
                // throw, which is logged and gives MinValue.
                if (str.Length == 8) //dia e ano sem horario
                {
                    return new DateTime(RetornaNumero(str.Substring(0, 4)), RetornaNumero(str.Substring(4, 2)), RetornaNumero(str.Substring(6, 2)));

                }
                else if (str.Length == 14) //dia e hora
                {

                    return new DateTime(RetornaNumero(str.Substring(0, 4)), RetornaNumero(str.Substring(4, 2)), RetornaNumero(str.Substring(6, 2)), RetornaNumero(str.Substring(8, 2)), RetornaNumero(str.Substring(10, 2)), RetornaNumero(str.Substring(12, 2)));

                }
                else return DateTime.MinValue;

            }
            catch (Exception ex)
            {
                Erro("", ex.Message, ex.StackTrace);
                return DateTime.MinValue;
            }


        }

        public static string FormatarTelefone(string telefone)
        {
            // The input must be digits only, since long.Parse throws otherwise. The "0"
            // placeholders keep leading zeros, e.g. "011987654321" becomes "(011) 98765-4321".
            if (telefone.Length == 12)
                return long.Parse(telefone).ToString(@"(000) 00000-0000");
            else if (telefone.Length == 11)
                return long.Parse(telefone).ToString(@"(000) 0000-0000");
            else if (telefone.Length == 10)
                return long.Parse(telefone).ToString(@"(00) 0000-0000");
            else if (telefone.Length == 9)
                return long.Parse(telefone).ToString(@"00000-0000");
            else if (telefone.Length == 8)
                return long.Parse(telefone).ToString(@"0000-0000");
            else
                return telefone;


        }
        public static void FormatarCampos(TextBox lbl, int fonte)
        {
            System.Drawing.FontFamily myFamily = new System.Drawing.FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace);

            // The size is in pixels and the style is bold, on the generic monospace family.
            System.Drawing.Font myFont = new System.Drawing.Font(myFamily, fonte, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);

            lbl.Font = myFont;
            lbl.Font = myFont;
            lbl.Font = myFont;
            lbl.Font = myFont;
            myFont = null;

        }

        public static string PreecheVazio(string Texto, int Tamanho = 16)
        {
            int i;

            string retorno = Texto;

            // Pads on the right up to Tamanho characters and leaves longer text as is, e.g. "abc"
            // with 5 gives "abc  ".
            for (i = 1; i <= Tamanho; i++)
            {
                if (i > Texto.Length)
                    retorno += " ";
            }
            return retorno;
        }
        public static string RemoverAcentos(string texto)
        {


            // FormD splits each accented letter into a base letter plus a combining mark, and the
            // marks are then dropped, e.g. "ação" becomes "acao".
            string s = texto.Normalize(System.Text.NormalizationForm.FormD);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int k = 0; k < s.Length; k++)
            {

                UnicodeCategory uc = CharUnicodeInfo.GetUnicodeCategory(s[k]);
                if (uc != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(s[k]);
                }
            }
            return (sb.ToString());
        }

        public static string GetStringNoAccents(string str)
        {

            string[] acentos = new string[] { "ç", "Ç", "á", "é", "í", "ó", "ú", "ý", "Á", "É", "Í", "Ó", "Ú", "Ý", "à", "è", "ì", "ò", "ù", "À", "È", "Ì", "Ò", "Ù", "ã", "õ", "ñ", "ä", "ë", "ï", "ö", "ü", "ÿ", "Ä", "Ë", "Ï", "Ö", "Ü", "Ã", "Õ", "Ñ", "â", "ê", "î", "ô", "û", "Â", "Ê", "Î", "Ô", "Û" };
            string[] semAcento = new string[] { "c", "C", "a", "e", "i", "o", "u", "y", "A", "E", "I", "O", "U", "Y", "a", "e", "i", "o", "u", "A", "E", "I", "O", "U", "a", "o", "n", "a", "e", "i", "o", "u", "y", "A", "E", "I", "O", "U", "A", "O", "N", "a", "e", "i", "o", "u", "A", "E", "I", "O", "U" };

            // Both arrays pair by index, so an entry added to one needs its counterpart at the
            // same position in the other.
            for (int i = 0; i < acentos.Length; i++)
            {
                str = str.Replace(acentos[i], semAcento[i]);
            }

            // These are regular expressions, which is why the dot, parentheses, pipe and backslash
            // are escaped.
            string[] caracteresEspeciais = { @"\.", ",", ":", @"\(", @"\)", "ª", @"\|", @"\\", "°", "º", "°", "ª" };


            for (int j = 0; j < caracteresEspeciais.Length; j++)
            {
                str = System.Text.RegularExpressions.Regex.Replace(str, caracteresEspeciais[j], "");
            }

            str = System.Text.RegularExpressions.Regex.Replace(str, @"^\s+", "");
            // Leading blanks are removed and inner runs collapse to one space, while trailing
            // blanks remain as a single space.
            str = System.Text.RegularExpressions.Regex.Replace(str, @"\s+", " ");

            return str;
        }

        public static string Soundex(string texto)
        {
            string result = "";

            texto = texto.ToUpper();

            // The first letter is kept as is, and empty text throws here.
            string inicial = texto.Substring(0, 1);

            // Starting from the first letter's code means a following letter with the same code is
            // skipped, e.g. "PFISTER" gives "P236".
            int valorOld = Convert.ToInt32(ValorSoundex(inicial));

            for (int i = 1; i < texto.Length; i++)
            {
                int valor = Convert.ToInt32(ValorSoundex(texto.Substring(i, 1)));

                // Zero codes are not written but still reset valorOld, so equal codes separated by
                // a vowel both count, e.g. "ROBERT" gives "R163".
                if (valor != 0 && valorOld != valor)

                    inicial += valor;

                valorOld = valor;

                valor = 0;
            }

            // The result is always four characters, padded with '0' or cut.
            if (inicial.Length < 4)
                result = inicial.PadRight(4, '0');
            else
                result = inicial.Substring(0, 4);

            return result;
        }

        private static string ValorSoundex(string str)
        {

            if (str.Equals("B") || str.Equals("F") || str.Equals("P") || str.Equals("V")) return "1";

            else if (str.Equals("C") || str.Equals("G") || str.Equals("J") || str.Equals("K") || str.Equals("Q") || str.Equals("S") || str.Equals("X") || str.Equals("Z")) return "2";

            else if (str.Equals("D") || str.Equals("T")) return "3";

            else if (str.Equals("L")) return "4";

            else if (str.Equals("M") || str.Equals("N")) return "5";

            else if (str.Equals("R")) return "6";

            // Vowels, H, W, Y, digits and any other character give 0, which is never written into
            // the code.
            return "0";
        }

        public static byte[] converterImagem(Image img)
        {
            try
            {
                if (img != null)
                {
                    MemoryStream ms = new MemoryStream();

                    // The image is encoded as JPEG, and a null image or a failure while saving
                    // gives null.
                    img.Save(ms, ImageFormat.Jpeg);

                    byte[] data = new byte[ms.Length];

                    ms.Position = 0;

                    ms.Read(data, 0, data.Length);

                    return data;

                }
                else return null;


            }
            catch
            {
                return null;
            }
        }

        public static string cartaoLight(string _cartao)
        {
            // Left-pads to 8 digits and then right-pads with zeros to 16, e.g. "123" becomes
            // "00000123" followed by eight zeros.
            var retorno = _cartao.PadLeft(8, '0');

            retorno = retorno.PadRight(16, '0');

            return retorno;
        }

        public static int ItemsSelecionados(DataGridViewX grid)
        {
            int retorno = 0;

            for (int i = 0; i <= grid.RowCount - 1; i++)
            {

                // The first column must be a check box column. EditedFormattedValue also counts
                // ticks not yet committed to the cell.
                var chk = grid[0, i] as System.Windows.Forms.DataGridViewCheckBoxCell;

                if (chk.EditedFormattedValue.Equals(true))

                    retorno++;

            }
            return retorno;
        }

        public static int WithColumn(System.Windows.Forms.DataGridView grid, float percentual)
        {
            // For example, a grid 800 pixels wide and 25 percent give 200.
            return System.Convert.ToInt32(grid.Width * System.Convert.ToSingle(percentual / 100d));
        }
        public static DataGridViewRow FindRowItem(DataGridViewX grid, int coluna, string conteudo)
        {
            // Compares the cell's text case-insensitively and skips null cells. It returns the
            // first match, or null when none matches.
            var consultaRowItem = from DataGridViewRow a in grid.Rows where a.Cells[coluna].Value != null && a.Cells[coluna].Value.ToString().ToLower().Equals(conteudo.ToLower()) select a;

            if (consultaRowItem.Count() > 0)
            {

                return consultaRowItem.First();
            }
            else
                return null;
        }
        public static bool ValidarTemplate(bool light, string cartao, byte[] template)
        {
            string retorno = "";

            // Light cards carry 8 characters and the others 10.
            int Lenght = light ? 8 : MaximoPessoasRevenda;

            byte[] arr = new byte[Lenght];

            // The card number sits in the template starting at index 1. A template shorter than
            // that span makes Array.Copy throw.
            Array.Copy(template, 1, arr, 0, Lenght);

            for (int i = 0; i < arr.Length; i++) retorno += Convert.ToChar(Convert.ToInt32(arr[i])).ToString();



            // Each byte is read as one character, and leading zeros are ignored on both sides of
            // the comparison.
            return Utils.RemoveZerosEsquerda(cartao) == Utils.RemoveZerosEsquerda(retorno);
        }

        public static void MoverGrid(DataGridViewX grid, int index)
        {
            // Leaves the row about a quarter of the visible rows below the top, e.g. 20 visible
            // rows and index 30 make row 25 the first shown.
            var displayRows = grid.DisplayedRowCount(false) / 4;
            var LenRows = index;

            LenRows = Math.Max(LenRows - displayRows, 0);

            grid.FirstDisplayedScrollingRowIndex = LenRows;

        }
        public static string senhaSA = "";

        public static string ScriptBase(string TipoBanco)
        {
            try
            {
                string sFile = "";

                if (Debugger.IsAttached)
                {
                    // "2" selects the SQL Server script and any other value the SQLite one. While
                    // debugging, the script is expected next to the executable.
                    sFile = TipoBanco == "2" ? System.AppDomain.CurrentDomain.BaseDirectory + "ScriptPriraRix.sql" : System.AppDomain.CurrentDomain.BaseDirectory + "ScriptPriraRixSQlite.sql";

                    if (!File.Exists(sFile))
                    {
                        // If it is missing, the developer is asked for a folder and the script is
                        // copied from there.
                        var DiretorioSQL = Microsoft.VisualBasic.Interaction.InputBox("Digite o caminho do script", "ScriptPriraRix");

                        string ArquivoOrigem = TipoBanco == "2" ? DiretorioSQL + "\\ScriptPriraRix.sql" : DiretorioSQL + "\\ScriptPriraRixSQlite.sql";

                        File.Copy(ArquivoOrigem, sFile);
                    }
                }
                else
                {
                    // Outside the debugger, only the path under "Script Banco" is returned,
                    // without checking that the file exists.
                    sFile = TipoBanco == "2" ? System.AppDomain.CurrentDomain.BaseDirectory + "Script Banco\\ScriptPriraRix.sql" : System.AppDomain.CurrentDomain.BaseDirectory + "Script Banco\\ScriptPriraRixSQlite.sql";
                }

                return sFile;
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        public static byte[] StrToBytes(string comando)
        {
            if (comando == null || comando.Equals(""))
            {
                throw new Exception("Comando inválido!");
            }

            // Two hex characters make one byte, e.g. "0A1F" gives {0x0A, 0x1F}. An odd trailing
            // character is ignored, and non-hex text throws FormatException.
            byte[] bytes = new byte[comando.Length / 2];
            int j = 0;

            for (int i = 0; i < bytes.Length; i++)
            {
                int value = int.Parse(comando.Substring(j, 2), System.Globalization.NumberStyles.HexNumber);
                bytes[i] = (byte)value;
                j += 2;
            }
            return bytes;
        }

        public static Negocios.clsConfiguracao VerificarConfiguracao()
        {

            Negocios.clsConfiguracao regConfiguracao = new Negocios.clsConfiguracao();

            regConfiguracao = (Negocios.clsConfiguracao)regConfiguracao.Consultar();

            return regConfiguracao;
        }


        public static void TextBoxMoeda(ref TextBoxX txt)
        {
            string valor = "";
            double valorMoeda = 0;
            try
            {
                // Typed digits are treated as cents once separators are removed.
                valor = txt.Text.Replace(",", "").Replace(".", "");

                if (valor.Equals(""))
                {
                    valor = "000";
                }

                // Padding to three and dropping one leading zero keeps a single integer digit
                // before the cents. For example, "0,05" plus a typed "6" becomes "0056", then
                // "056", then 0.56.
                valor = valor.PadLeft(3, '0');

                if (valor.Length > 3 && valor.Substring(0, 1) == "0")
                {
                    valor = valor.Substring(1, valor.Length - 1);
                }

                valorMoeda = System.Convert.ToDouble(valor) / 100;

                // "N" follows the current culture, so under pt-BR this shows "0,56" with thousands
                // separators. The caret then moves to the end.
                txt.Text = string.Format("{0:N}", valorMoeda);

                txt.SelectionStart = txt.Text.Length;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TextBoxMoeda");
            }

        }
        public static decimal TextBoxMoeda(decimal txt)
        {

            try
            {
                // Formatting and parsing back in the current culture rounds to two decimals, e.g.
                // 1234.567 becomes 1234.57.
                var valor = txt.ToString("#,##0.00");
                return System.Convert.ToDecimal(valor);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TextBoxMoeda");
                return new decimal(0);
            }

        }
        public static bool FormAberto(frmPrincipal frm, string FormVerificar)
        {
            // Matches the form's Name property among the MDI children of the given main form.
            var qryFormVerificar = from Form frmAberto in frm.MdiChildren where frmAberto.Name == FormVerificar select frmAberto;
            return (qryFormVerificar.Count() > 0 ? true : false);
        }
        public static string MontarStrList(int[] List)
        {
            System.Text.StringBuilder retorno = new System.Text.StringBuilder();

            // Builds a comma-separated list, e.g. {1, 2, 3} gives "1,2,3", and an empty array
            // gives "".
            for (int i = 0; i < List.Length; i++)
            {
                if (i == List.Length - 1)
                {
                    retorno.Append(List[i]);
                    break;
                }
                else
                {
                    retorno.Append(List[i] + ",");
                    continue;
                }

            }

            return retorno.ToString();
        }


        public static void SelecionarProvedor(clsRegistroBI regBI)
        {
            Conexao regConexao = new Conexao();

            regConexao.NomeBanco = regBI.Banco;
            regConexao.Servidor = regBI.Servidor;
            regConexao.Usuario = regBI.Usuario;
            regConexao.Senha = regBI.Senha;

            // Type 1 (SQLite) is chosen when the bank name is empty and the type is not "2", or
            // when the name is "SQlite" and the type is "1". Every other combination gives 2 (SQL
            // Server).
            regConexao.TipoBanco = ((regBI.Banco == "" && regBI.TipoBanco != "2") || (regBI.Banco == "SQlite" && regBI.TipoBanco == "1")) ? 1 : 2;

            // Hands the built connection to ConexaoDao.getInstance.
            ConexaoDao.getInstance(regConexao);

        }

        public static string ByteArrayToString(byte[] buff, int indexBuff, int LenghtBuff, string CaracterEntreBytes)
        {
            try
            {

                // An index equal to the buffer length still passes this check, and reading beyond
                // the end is caught below, returning "".
                if (indexBuff > buff.Length)
                {
                    return "";
                }
                else
                {

                    System.Text.StringBuilder retorno = new System.Text.StringBuilder();

                    for (int i = indexBuff; i < indexBuff + LenghtBuff; i++)
                    {
                        // Writes decimal byte values with the separator between them, e.g. {10,
                        // 20, 30} with "-" gives "10-20-30".
                        retorno.Append(i == indexBuff ? buff[i].ToString() : CaracterEntreBytes + buff[i].ToString());
                    }

                    return retorno.ToString();
                }
            }

            catch (IndexOutOfRangeException)
            {
                return "";
            }


        }
    }



}
