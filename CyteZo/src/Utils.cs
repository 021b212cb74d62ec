/*
 * Static helpers shared by forms and device code. They cover card-number text handling, checking
 * that a template carries a given card, and hex, decimal and BCD byte encodings. They also handle
 * grid selection and scrolling, and detect a reader through the NBioBSP SDK. The integer constants
 * are message ids passed to the translator returned by traduzir, as clsInnersAtivos does with 94
 * and Inner with 97. Card numbers appear both padded and unpadded, so comparisons strip leading
 * zeros before testing equality.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using DevComponents.DotNetBar.Controls;
using System;
using NITGEN.SDK.NBioBSP;
using System.Text;
using CyteZo.BI;

namespace CyteZo
{
    public class Utils
    {

        /// <summary>
        /// Byte codes for the capture technology. Inner.TecnologiaBio is declared as a byte, so it
        /// can hold them without conversion.
        /// </summary>
        public const byte TECNOLOGIA_NITGEN = 0;
        public const byte TECNOLOGIA_CAMA = 1;
        /// <summary>
        /// Mutable static settings shared by every caller. A change made anywhere is seen by all
        /// code that reads them afterwards.
        /// </summary>
        public static byte TipoConexao = 2;
        public const byte FIRMWARE_NAO_EMULADO = 5;
        public const byte FIRMWARE_NOVOS_COMANDOS_BIO = 6;
        public static int PortaCominicacao = 3570;
        public static bool tabelaCartoes = false;
        public static string NomeSistema;

        #region Constantes

        /// <summary>
        /// Ids of translated texts, looked up with ResolveResString on the object from traduzir.
        /// The values are keys, not counts, so gaps between them are simply ids with no constant
        /// here.
        /// </summary>
        public const int PessoasDigitaisBase = 8;
        public const int PessoasDigitaisCatraca = 9;
        public const int nome = 17;
        public const int cartao = 18;
        public const int status = 19;
        public const int NFoipossivelAbrirTela = 20;
        public const int msgAtualizaListaCatraca = 21;
        public const int msgSelecioneCatraca = 22;
        public const int msgAtualizando = 23;
        public const int msgAtencaoSelecioneCatraca = 24;
        public const int msgEnvioDigitais = 25;
        public const int msgSelecioneCartoes = 26;
        public const int msgSelecioneCartoesExcluir = 27;
        public const int msgReceberDigitais = 28;
        public const int msgExcluirDigitais = 29;
        public const int msgSelecionePessoasDigitaisCadastradas = 30;
        public const int msgAtualizandoBase = 31;
        public const int msgFalhaEnvioDe = 32;
        public const int msgSelecionePessoasDigitaisExcluidas = 33;
        public const int msgExcluindo = 34;
        public const int msgInsiraDigial = 39;
        public const int msgCapturando = 40;
        public const int msgFalhaCaptura1 = 41;
        public const int msgFalhaCaptura2 = 42;
        public const int msgAmastrasDiferentes = 43;
        public const int msgFalhaAoExportar = 44;
        public const int msgCapturaRuim = 45;
        public const int msgCapturaNormal = 46;
        public const int msgErroDigiralRuim = 47;
        public const int msgCapturaBoa = 48;
        public const int msgCapturaOtima = 49;
        public const int msgCapturaNenhum = 50;
        public const int msgDigitaisDePessoas = 51;
        public const int msgFalhaCapturaImage = 52;
        public const int msgFalhaConsultarDigitais = 53;
        public const int msgConectando = 54;
        public const int msgEnviandoUsuario = 55;
        public const int msgExcluindoUsuario = 56;
        public const int msgFalhaConectar = 57;
        public const int msgRecebendoUsuario = 58;
        public const int msgSolicitandoUsuarios = 59;
        public const int msgAguarde = 60;
        public const int msgEstabelecendoComunCatraca = 61;
        public const int msgComunIndisponivelVerif = 62;
        public const int msgIniciandoConexao = 63;
        public const int msgSolicitaLista = 64;
        public const int msgAtualizandoLista = 65;
        public const int msgNaoCadastrado = 66;
        public const int msgPortaNAberta = 68;
        public const int msgPortaJaAberta = 69;
        public const int msgDLLNaoEcontrada = 70;
        public const int msgFalhaIntegrarDLL = 71;
        public const int msgTipoConexaoInvalida = 72;
        public const int msgFalhaConexaoNumero = 73;
        public const int msgConcluido = 74;
        public const int msgExcluindoUsuarioNome = 75;
        public const int msgExcluido = 76;
        public const int msgSolicitandoInfoBio = 77;
        public const int msgRecebendoUsuarioNome = 78;
        public const int msgRecebido = 79;
        public const int msgUsuarioImportadoBio = 80;
        public const int msgFalha = 81;
        public const int msgFalhou = 82;
        public const int msgIniciandoComunicacao = 83;
        public const int msgQtdExcedeCapacidade = 84;
        public const int msgEnviando = 85;
        public const int msgEnviado = 86;
        public const int msgFimCheia = 87;
        public const int msgresFalhou = 88;
        public const int msgFalhaExcluir = 89;
        public const int msgEnvioInterropido = 90;
        public const int msgEnvioConcluido = 91;
        public const int msgFalhaInserir = 92;
        public const int msgFalhaConsultaCatraca = 93;
        public const int msgFalhaConsulta = 94;
        public const int msgFalhaContarCatracas = 95;
        public const int msgFalhaConsultarPessoa = 96;
        public const int msgInnerToString = 97;
        public const int msgTemplateSim = 98;
        public const int msgTemplateNao = 99;
        public const int msgDesejaEnviarDigitais = 100;
        public const int msgPessoasDigitais = 101;
        public const int msgInnerNaoBio = 104;
        public const int msgDigitalCadastradaSucesso = 105;
        /// <summary>
        /// Plain string labels, so any comparison against them must match case and spacing exactly.
        /// </summary>
        public const string LEITOR_HAMSTER = "LEITOR HAMSTER";
        public const string LEITOR_USB_LC = "LEITOR USB LC";
        #endregion

        #region Métodos e Funções
        /// <summary>
        /// Remove os zeros a esquerda do texto informado
        /// </summary>
        /// <param name="valor">texto com os zeros</param>
        /// <returns>texto sem os zeros à esquerda</returns>
        public static string RemoveZerosEsquerda(string valor)
        {
            try
            {
                string retorno = valor;

                // Strips one leading '0' per pass, so "000123" becomes "123". A null valor makes
                // StartsWith throw, and the catch then returns the null unchanged.
                while (retorno.StartsWith("0"))
                {
                    retorno = retorno.Remove(0, 1);
                }

                // Se valor retornado for vazio, retorna zero, evitando
                // verificar nas consultas as duas situações.
                if (retorno == "")
                {
                    retorno = "0";
                }

                return retorno;
            }
            catch
            {
                return valor;
            }
        }

        public static void MoverScrollGrid(DataGridViewX grid,int index)
        {
            // A quarter of the fully visible rows is kept as a margin, so the target row lands
            // near the top rather than on it. With 20 visible rows and index 50 the first shown
            // row becomes 45. Index 3 is clamped by Math.Max to 0.
            int linhasVisiveis = grid.DisplayedRowCount(false) / 4;
            int Rowindex = index;
            Rowindex = System.Math.Max(Rowindex - linhasVisiveis, 0);
            grid.FirstDisplayedScrollingRowIndex = Rowindex;
        }

        /// <summary>
        /// Remove os zeros a direita do texto informado
        /// </summary>
        /// <param name="valor">texto com os zeros</param>
        /// <returns>texto sem os zeros à direita</returns>
        public static string RemoveZerosDireita(string valor)
        {
            try
            {
                string retorno = valor;

                // Unlike RemoveZerosEsquerda there is no "0" fallback: "12300" gives "123", but
                // "000" gives an empty string. A null valor comes back unchanged through the
                // catch.
                while (retorno.EndsWith("0"))
                {
                    retorno = retorno.Remove(retorno.Length - 1, 1);
                }

                return retorno;
            }
            catch
            {
                return valor;
            }

        }
        // Completa com zeros à esquerda até 8 posições e à direita até 16.
        public static string cartaoLight(string _cartao)
        {
            // Example: "1234" becomes "00001234" and then "0000123400000000". Input already 8 or
            // 16 characters long is not shortened, and a null card throws from PadLeft.
            string cartao = _cartao.PadLeft(8, '0');
            cartao = cartao.PadRight(16, '0');

            return cartao;

           

        }

        /// <summary>
        /// Extrai apenas os números de um texto
        /// </summary>
        /// <param name="texto">texto a ser verificado</param>
        /// <returns>Retorna somente os caracteres numéricos do texto
        /// ou "" se o texto for nulo</returns>
        public static string Sonumeros(string texto)
        {
            string ret = "";
            if (texto == null)
                return "";
            for (int i = 0; i < texto.Length; ++i)
            {
                // Each character is compared with the strings "0" to "9", so only ASCII digits are
                // kept: "12-3a" gives "123".
                string s = texto.Substring(i, 1);
                for (int k = 0; k <= 9; ++k)
                {
                    if (s == k.ToString())
                    {
                        ret += s;
                        break;
                    }
                }
            }
            return ret;
        }

        public static TopTradutor.BI.Tradutor traduzir()
        {
            // A new translator object is created on every call. Callers use it at once with one of
            // the message id constants.
            return new TopTradutor.BI.TraduzBiometria();
        }
        


        /// <summary>
        /// Inicializa a biometria da catraca verifica se existe leitor USB
        /// </summary>
        /// <returns>Retorna false caso não efetue conexão com o leitor
        /// ou true em caso de sucesso</returns>
        public static bool InicializarNitgen()
        {
            try
            {
                NITGEN.SDK.NBioBSP.NBioAPI m_NBioAPI = new NITGEN.SDK.NBioBSP.NBioAPI();
                NITGEN.SDK.NBioBSP.NBioAPI.Export m_Export = new NITGEN.SDK.NBioBSP.NBioAPI.Export(m_NBioAPI);
                NITGEN.SDK.NBioBSP.NBioAPI.Type.VERSION nbioVersion = new NITGEN.SDK.NBioBSP.NBioAPI.Type.VERSION();
                m_NBioAPI.GetVersion(out nbioVersion);
                string m_KitVersion = string.Format("(BSP Version : v{0}.{1:D4})", nbioVersion.Major, nbioVersion.Minor);

                uint nCountDevice;
                short[] pszDevInfo;
                NITGEN.SDK.NBioBSP.NBioAPI.Type.DEVICE_INFO_EX[] infoEx;
                // The result depends only on the device count EnumerateDevice reports: at least
                // one reader gives true. Any exception raised by the SDK calls is turned into
                // false by the catch.
                m_NBioAPI.EnumerateDevice(out nCountDevice, out pszDevInfo, out infoEx);

                if (nCountDevice < 1)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica as linhas do grid com checkbox selecionado
        /// </summary>
        /// <param name="grid">Grid de consulta</param>
        /// <returns>Retorna quantidade de items selecionados</returns>
        public static int ItemsSelecionados(DataGridViewX grid)
        {
            int qtd = 0;
            for (int i = 0; i <= grid.RowCount - 1; i++)
            {
                // Column 0 of every row must be a checkbox cell. Any other cell type makes the
                // cast return null and the next line throw. EditedFormattedValue also counts a
                // tick the user has clicked but not yet committed.
                DataGridViewCheckBoxCell chkSelecionado = grid[0, i] as DataGridViewCheckBoxCell;

                if (chkSelecionado.EditedFormattedValue.Equals(true))
                {
                    qtd++;
                }
            }
            return qtd;
        }

        /// <summary>
        /// Calcula o percentual da coluna
        /// </summary>
        public static int WithColumn(DataGridView grid, float percentual)
        {
            // Multiplies the grid width by percentual/100 and rounds with Convert.ToInt32, which
            // rounds ties to even. An 800-pixel grid with 12.5 gives 100.
            int valor = Convert.ToInt32(grid.Width * Convert.ToSingle(percentual / 100d));
            return valor;
        }

        /// <summary>
        /// Encontra a linha no grid que possui valor conteudo na coluna informada
        /// </summary>
        /// <param name="grid">Grid</param>
        /// <param name="coluna">Número da coluna</param>
        /// <param name="conteudo">Conteúdo de comparação</param>
        /// <returns>Linha encontrada ou null</returns>
        public static DataGridViewRow FindRowItem(DataGridViewX grid, int coluna, string conteudo)
        {
            // The comparison is case-insensitive on the cell text. A row whose cell Value is null,
            // or a null conteudo, makes it throw. When several rows match, the first in grid order
            // is returned.
            IEnumerable<DataGridViewRow> qry = from linha in grid.Rows.Cast<DataGridViewRow>()
                                               where linha.Cells[coluna].Value.ToString().ToLower().Equals(conteudo.ToLower())
                                               select linha;
            if (qry.Count() > 0)
            {
                return qry.First();
            }

            return null;
        }

        /// <summary>
        /// Valida se o cartão informado é o mesmo do template
        /// </summary>
        /// <param name="cartao">cartão no formato inner utilizado</param>
        /// <param name="template">template para validar</param>
        /// <returns>Retorna false caso o template e cartão sejam diferentes ou true em caso de sucesso</returns>
        public static bool ValidarTemplate(bool light, string cartao, byte[] template)
        {
            string templateCartao = "";

            #region Retornar cartão do template
            // In this overload the card is stored as ASCII characters, one per byte, starting at
            // byte 1 of the template. It takes 8 bytes when light is true and 10 otherwise, so the
            // template needs at least 9 or 11 bytes.
            int tamanho = light ? 8 : 10;
            byte[] cartaoInTemplate = new byte[tamanho];
            Array.Copy(template, 1, cartaoInTemplate, 0, tamanho);

            for (int i = 0; i < cartaoInTemplate.Length; i++)
            {
                templateCartao += Convert.ToChar(Convert.ToInt32(cartaoInTemplate[i])).ToString();
            }
            #endregion

            // Both sides lose their leading zeros first. So card "001234" matches template bytes
            // '0','0','0','0','1','2','3','4', which both become "1234".
            return RemoveZerosEsquerda(cartao) == RemoveZerosEsquerda(templateCartao);
        }

        /// <summary>
        /// Valida se o cartão informado é o mesmo do template
        /// </summary>
        /// <param name="cartao">cartão no formato inner utilizado</param>
        /// <param name="template">template para validar</param>
        /// <returns>Retorna false caso o template e cartão sejam diferentes ou true em caso de sucesso</returns>
        public static bool ValidarTemplate(string cartao, byte[] template)
        {
            string templateCartao = "";
            byte[] cartaoInTemplate = new byte[8];
            // This overload reads 8 encoded bytes from offset 5. For example, bytes 0x01, 0x13,
            // 0x35 followed by zeros decode through BCDToDecSub to "001234", and then to "1234".
            Array.Copy(template, 5, cartaoInTemplate, 0, 8);

            templateCartao = Utils.BCDToDecSub(cartaoInTemplate);

            // Both sides are trimmed here, so "001234" and "1234" compare as equal.
            return Utils.RemoveZerosEsquerda(cartao) == Utils.RemoveZerosEsquerda(templateCartao);
        }

        /// <summary>
        /// Converte um comando em um byte array
        /// </summary>
        /// <param name="comando">String com os dados 
        /// necessários</param>
        /// <returns>Retorna um byte array com o comando</returns>
        public static byte[] StrToBytes(string comando)
        {
            if (comando == null || comando.Equals(""))
                throw new System.Exception("Comando inválido!");

            // Each pair of hex digits makes one byte: "0A1F" gives {10, 31}. An odd trailing digit
            // is dropped by the integer division, and non-hex text makes int.Parse throw
            // FormatException.
            byte[] dados = new byte[comando.Length / 2];
            int contDados = 0;
            for (int i = 0; i < dados.Length; i++)
            {
                int valorInt = int.Parse(comando.Substring(contDados, 2), System.Globalization.NumberStyles.HexNumber);
                dados[i] = (byte)valorInt;
                contDados += 2;
            }
            return dados;
        }

        public static string ByteArrayToString(byte[] buff)
        {
            StringBuilder retorno = new StringBuilder();

            for (int i = 0; i < buff.Length; i++)
            {
                // Bytes are written in decimal, not hex, and only values up to 9 get a leading
                // zero. So {5, 12, 200} becomes "0512200", and a byte takes two or three
                // characters.
                retorno.Append((buff[i] <= 9 ? "0" + buff[i].ToString() : buff[i].ToString()));
            }

            return retorno.ToString();
        }

        public static string BCDToDecSub(byte[] bcd)
        {
            StringBuilder retorno = new StringBuilder();

            for (int i = 0; i < bcd.Length; i++)
            {
                // Zero bytes are skipped entirely. Every other byte is lowered by 1 and written as
                // two lowercase hex digits: 0x13 (19) gives 18, shown as "12", and 0x01 gives
                // "00".
                if(bcd[i] != 0)
                {
                    byte idxb = bcd[i];
                    idxb = (byte)(int.Parse(idxb.ToString()) - 1);
                    retorno.Append(idxb.ToString("x").PadLeft(2, '0'));
                }
            }

            return retorno.ToString();
        }

        /// <summary>
        /// Adiciona no fim do algoritmo a informação de data é hora real
        /// </summary>
        /// <param name="dataArray">Algoritmo do template</param>
        /// <param name="comando">Comando que são realizados ações</param>
        public static void DataHoraBytes(ref byte[] dataArray, byte comando)
        {
            // Only command 121 stamps the time; any other value leaves dataArray untouched. The
            // array must hold at least 844 bytes, because bytes 836 to 843 are written. The year
            // is split into century and two-digit year so each part fits in one BCD byte, and byte
            // 843 is cleared.
            if (comando == 121)
            {
                System.DateTime agora = System.DateTime.Now;
                dataArray[836] = DecimalToBCD((byte)(agora.Year / 100));
                dataArray[837] = DecimalToBCD((byte)(agora.Year % 100));
                dataArray[838] = DecimalToBCD((byte)agora.Month);
                dataArray[839] = DecimalToBCD((byte)agora.Day);
                dataArray[840] = DecimalToBCD((byte)agora.Hour);
                dataArray[841] = DecimalToBCD((byte)agora.Minute);
                dataArray[842] = DecimalToBCD((byte)agora.Second);
                dataArray[843] = 0;
            }

        }

        private static byte DecimalToBCD(byte valor)
        {
            // Packs a value from 0 to 99 as two decimal digits in one byte: 45 becomes (4 << 4) |
            // 5 = 0x45. Above 99 the result is either not a valid BCD byte or too large, which
            // makes Convert.ToByte throw OverflowException.
            byte valorConvertido = Convert.ToByte(valor % 10);
            valorConvertido = Convert.ToByte((valor / 10) << 4 | valorConvertido);
            return valorConvertido;
        }
        public static void Erro(string sql, string erro, string tela)
        {
            // Each call stores one log record through LogErros.incluir, holding the screen name,
            // the command text and the error text.
            LogErros Erros = new LogErros();
            Erros.Tela = tela;
            Erros.Comando = sql;
            Erros.Erro = erro;
            Erros.incluir(Erros);
        }
        #endregion
    }
}
