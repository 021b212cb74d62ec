// Stand-in for the bio-module protocol library of the Inner controllers (namespace
// Brimeno.ComunicacaoBio): InterfaceBioBrimeno builds the request packets that CyteZo.BI.Biometria
// sends to an Inner's bio module through Topdata.Inner.Interface.InnerInterface, gives the command
// and size of each reply, and reads the replies. The layouts (class Protocolo below) are the ones
// the simulated bio module in InnerInterface.cs answers with:
// - requests: 130 information (board model, number of users), 120 user-list page, 121/122/123
//   inclusion (404-byte, 400-byte and LC templates), 126 deletion, 127 template request;
// - every reply is read with its own command (230, 220, 223, 226, 227) and is 16 bytes long: the
//   status (RetornoBIO) at byte p, where p is 1 for TOP5 and LC (firmware 6 on; byte 0 then echoes
//   the command) and 0 otherwise, followed by the request's data;
// - raw data read after a reply: the user-list page (222) and a user's templates (221 for ANVIZ
//   and HAMSTER, 231 otherwise).
using System;
using System.Text;
using Brimeno.ComunicacaoBio.Enumeradores;

namespace Brimeno.ComunicacaoBio.Enumeradores
{
    public enum TypeComunicacaoBio
    {
        HAMSTER,
        ANVIZ,
        TOP,
        TOP5,
        LC
    }
}

namespace Brimeno.ComunicacaoBio.Comunicacao
{
    public class InterfaceBioBrimeno
    {
        public byte[] MontarRequisicao(TypeComunicacaoBio tecnologia, byte tipoInformacao, ref byte comando)
        {
            comando = Protocolo.CmdRequisicao;
            return new byte[] { tipoInformacao };
        }

        public void MontarSolicitacaoResposta(TypeComunicacaoBio tecnologia, ref byte comando, ref short tamanho)
        {
            comando = Protocolo.ComandoResposta(comando);
            tamanho = Protocolo.TamanhoResposta;
        }

        public string TratarRespostaModeloPlaca(TypeComunicacaoBio tecnologia, ref byte[] resposta)
        {
            int p = Protocolo.Posicao(tecnologia);
            return Encoding.ASCII.GetString(resposta, p + 1, 4).TrimEnd('\0');
        }

        public int TrataNumeroUsuarios(TypeComunicacaoBio tecnologia, ref byte[] resposta)
        {
            int p = Protocolo.Posicao(tecnologia);
            return resposta[p + 1] * 256 + resposta[p + 2];
        }

        public byte[] MontarSolicitarListaUsuarios(TypeComunicacaoBio tecnologia, int sequencia, ref byte comando)
        {
            if (sequencia < 0 || sequencia > 255)
                throw new ArgumentOutOfRangeException("sequencia");
            comando = Protocolo.CmdListaUsuarios;
            return new byte[] { (byte)sequencia };
        }

        public void TratarRespostaListaUsuarios(TypeComunicacaoBio tecnologia, ref byte[] resposta, ref byte sequencia, ref byte totalPacotes, ref short tamanhoPacote)
        {
            int p = Protocolo.Posicao(tecnologia);
            sequencia = resposta[p + 1];
            totalPacotes = resposta[p + 2];
            tamanhoPacote = (short)(resposta[p + 3] * 256 + resposta[p + 4]);
        }

        public byte[] MontarInclusao(TypeComunicacaoBio tecnologia, string cartao, ref byte[] template1, ref byte[] template2, ref byte comando)
        {
            comando = Protocolo.ComandoInclusao(tecnologia);
            return Protocolo.MontarRegistro(tecnologia, cartao, template1, template2);
        }

        public byte[] MontarInclusao1Template(TypeComunicacaoBio tecnologia, string cartao, ref byte[] template1, ref byte comando)
        {
            comando = Protocolo.ComandoInclusao(tecnologia);
            return Protocolo.MontarRegistro(tecnologia, cartao, template1, null);
        }

        public byte[] MontarExclusaoUsuario(TypeComunicacaoBio tecnologia, string cartao, ref byte comando)
        {
            comando = Protocolo.CmdExclusao;
            return Protocolo.MontarPedidoCartao(cartao);
        }

        public byte[] MontarSolicitarTemplate(TypeComunicacaoBio tecnologia, string cartao, ref byte comando)
        {
            comando = Protocolo.CmdSolicitarTemplate;
            return Protocolo.MontarPedidoCartao(cartao);
        }

        public void TratarRespostaTemplate(TypeComunicacaoBio tecnologia, ref byte[] resposta, ref short tamanho)
        {
            int p = Protocolo.Posicao(tecnologia);
            tamanho = (short)(resposta[p + 6] * 256 + resposta[p + 7]);
        }

        public void TratarTemplatesRecebidos(TypeComunicacaoBio tecnologia, ref byte[] dados, ref string cartao, ref byte[] template1, ref byte[] template2)
        {
            Protocolo.LerRegistro(tecnologia, dados, out cartao, out template1, out template2);
        }
    }
}

namespace Brimeno.ComunicacaoBio
{
    // Commands, status codes and layouts shared by InterfaceBioBrimeno and the simulated module.
    internal static class Protocolo
    {
        internal const byte CmdRequisicao = 130;
        internal const byte CmdListaUsuarios = 120;
        internal const byte CmdInclusao404 = 121;
        internal const byte CmdInclusao400 = 122;
        internal const byte CmdInclusaoLC = 123;
        internal const byte CmdExclusao = 126;
        internal const byte CmdSolicitarTemplate = 127;

        internal const byte RespRequisicao = 230;
        internal const byte RespListaUsuarios = 220;
        internal const byte RespInclusao = 223;
        internal const byte RespExclusao = 226;
        internal const byte RespSolicitarTemplate = 227;

        internal const byte CmdRelogio = 217;
        internal const byte CmdFirmware = 250;
        internal const byte CmdDadosLista = 222;
        internal const byte CmdTemplatesAnviz = 221;
        internal const byte CmdTemplates = 231;

        internal const short TamanhoResposta = 16;
        internal const byte InfoModeloPlaca = 1;
        internal const byte InfoQuantidadeUsuarios = 3;

        internal const byte StatusOk = 1;
        internal const byte StatusJaCadastrado = 4;
        internal const byte StatusNaoCadastrado = 5;
        internal const byte StatusBaseCheia = 6;
        internal const byte StatusParametroInvalido = 9;
        internal const byte StatusTemplateInvalido = 22;
        internal const byte StatusDesconhecidaLC = 250;
        internal const byte StatusDesconhecida = 251;
        internal const byte StatusInvalida = 252;

        // Inclusion packets and template data: 844 bytes for the 404-byte layout (card in 16
        // ASCII digits at 1, templates at 28 and 432, capture date/time at 836) and for the 400-byte
        // layout (card in 8 ASCII digits at 1, templates at 27 and 427); for LC, the card in 16
        // ASCII digits at 1, then each template's length (2 bytes, big-endian) followed by it.
        internal const int TamanhoRegistro = 844;
        internal const int LarguraCartao = 16;
        internal const int LarguraCartao400 = 8;
        internal const int InicioTemplate1_404 = 28;
        internal const int InicioTemplate2_404 = 432;
        internal const int InicioDataHora = 836;
        internal const int InicioTemplate1_400 = 27;
        internal const int InicioTemplate2_400 = 427;
        internal const int Tamanho404 = 404;
        internal const int Tamanho400 = 400;

        internal static int Posicao(TypeComunicacaoBio tecnologia)
        {
            return (tecnologia == TypeComunicacaoBio.TOP5 || tecnologia == TypeComunicacaoBio.LC) ? 1 : 0;
        }

        internal static byte ComandoResposta(byte comando)
        {
            switch (comando)
            {
                case CmdRequisicao: return RespRequisicao;
                case CmdListaUsuarios: return RespListaUsuarios;
                case CmdInclusao404:
                case CmdInclusao400:
                case CmdInclusaoLC: return RespInclusao;
                case CmdExclusao: return RespExclusao;
                case CmdSolicitarTemplate: return RespSolicitarTemplate;
                default: throw new ArgumentException("Comando sem resposta: " + comando);
            }
        }

        internal static byte ComandoInclusao(TypeComunicacaoBio tecnologia)
        {
            switch (tecnologia)
            {
                case TypeComunicacaoBio.LC: return CmdInclusaoLC;
                case TypeComunicacaoBio.HAMSTER: return CmdInclusao400;
                default: return CmdInclusao404;
            }
        }

        internal static byte ComandoTemplates(TypeComunicacaoBio tecnologia)
        {
            return (tecnologia == TypeComunicacaoBio.ANVIZ || tecnologia == TypeComunicacaoBio.HAMSTER) ? CmdTemplatesAnviz : CmdTemplates;
        }

        internal static byte[] MontarPedidoCartao(string cartao)
        {
            byte[] pacote = new byte[1 + LarguraCartao];
            EscreverCartao(pacote, 1, LarguraCartao, cartao);
            return pacote;
        }

        internal static string LerPedidoCartao(byte[] pacote)
        {
            return pacote != null && pacote.Length >= 1 + LarguraCartao ? LerCartao(pacote, 1, LarguraCartao) : "";
        }

        internal static byte[] MontarRegistro(TypeComunicacaoBio tecnologia, string cartao, byte[] template1, byte[] template2)
        {
            byte[] r;
            switch (tecnologia)
            {
                case TypeComunicacaoBio.LC:
                    int t1 = template1 == null ? 0 : template1.Length, t2 = template2 == null ? 0 : template2.Length;
                    r = new byte[1 + LarguraCartao + 2 + t1 + 2 + t2];
                    EscreverCartao(r, 1, LarguraCartao, cartao);
                    int i = 1 + LarguraCartao;
                    r[i] = (byte)(t1 >> 8);
                    r[i + 1] = (byte)t1;
                    if (t1 > 0)
                        Array.Copy(template1, 0, r, i + 2, t1);
                    i += 2 + t1;
                    r[i] = (byte)(t2 >> 8);
                    r[i + 1] = (byte)t2;
                    if (t2 > 0)
                        Array.Copy(template2, 0, r, i + 2, t2);
                    break;
                case TypeComunicacaoBio.HAMSTER:
                    r = new byte[TamanhoRegistro];
                    EscreverCartao(r, 1, LarguraCartao400, cartao);
                    Copiar(template1, r, InicioTemplate1_400, Tamanho400);
                    Copiar(template2, r, InicioTemplate2_400, Tamanho400);
                    break;
                default:
                    r = new byte[TamanhoRegistro];
                    EscreverCartao(r, 1, LarguraCartao, cartao);
                    Copiar(template1, r, InicioTemplate1_404, Tamanho404);
                    Copiar(template2, r, InicioTemplate2_404, Tamanho404);
                    break;
            }
            return r;
        }

        // Returns false when the packet is too short for the layout.
        internal static bool LerRegistro(TypeComunicacaoBio tecnologia, byte[] r, out string cartao, out byte[] template1, out byte[] template2)
        {
            cartao = "";
            template1 = new byte[0];
            template2 = new byte[0];
            if (r == null)
                return false;
            switch (tecnologia)
            {
                case TypeComunicacaoBio.LC:
                    int i = 1 + LarguraCartao;
                    if (r.Length < i + 2)
                        return false;
                    cartao = LerCartao(r, 1, LarguraCartao);
                    int t1 = r[i] * 256 + r[i + 1];
                    if (r.Length < i + 2 + t1 + 2)
                        return false;
                    template1 = Trecho(r, i + 2, t1);
                    i += 2 + t1;
                    int t2 = r[i] * 256 + r[i + 1];
                    if (r.Length < i + 2 + t2)
                        return false;
                    template2 = Trecho(r, i + 2, t2);
                    return true;
                case TypeComunicacaoBio.HAMSTER:
                    if (r.Length < InicioTemplate2_400 + Tamanho400)
                        return false;
                    cartao = LerCartao(r, 1, LarguraCartao400);
                    template1 = Trecho(r, InicioTemplate1_400, Tamanho400);
                    template2 = Trecho(r, InicioTemplate2_400, Tamanho400);
                    return true;
                default:
                    if (r.Length < InicioTemplate2_404 + Tamanho404)
                        return false;
                    cartao = LerCartao(r, 1, LarguraCartao);
                    template1 = Trecho(r, InicioTemplate1_404, Tamanho404);
                    template2 = Trecho(r, InicioTemplate2_404, Tamanho404);
                    return true;
            }
        }

        // The card's digits, right-aligned in largura ASCII digits (the last ones kept).
        internal static void EscreverCartao(byte[] destino, int inicio, int largura, string cartao)
        {
            string digitos = Digitos(cartao);
            if (digitos.Length > largura)
                digitos = digitos.Substring(digitos.Length - largura);
            digitos = digitos.PadLeft(largura, '0');
            Encoding.ASCII.GetBytes(digitos, 0, largura, destino, inicio);
        }

        internal static string LerCartao(byte[] origem, int inicio, int largura)
        {
            return Normalizar(Encoding.ASCII.GetString(origem, inicio, largura), largura);
        }

        // A card as a module keeps it: its last quantidadeDigitos digits, without leading zeros.
        internal static string Normalizar(string cartao, int quantidadeDigitos)
        {
            string digitos = Digitos(cartao);
            if (digitos.Length > quantidadeDigitos)
                digitos = digitos.Substring(digitos.Length - quantidadeDigitos);
            return digitos.TrimStart('0');
        }

        private static string Digitos(string cartao)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in cartao ?? "")
                if (c >= '0' && c <= '9')
                    sb.Append(c);
            return sb.ToString();
        }

        private static void Copiar(byte[] origem, byte[] destino, int inicio, int tamanho)
        {
            if (origem != null)
                Array.Copy(origem, 0, destino, inicio, Math.Min(tamanho, origem.Length));
        }

        private static byte[] Trecho(byte[] origem, int inicio, int tamanho)
        {
            byte[] t = new byte[tamanho];
            Array.Copy(origem, inicio, t, 0, tamanho);
            return t;
        }
    }
}
