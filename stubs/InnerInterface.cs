// Stand-in for the Inner controllers' communication library (namespace Topdata.Inner.Interface:
// InnerInterface and its event args), with the members the project calls. Nothing goes to the
// network: InitComm opens a simulated port, and behind it every Inner number has one simulated
// Inner with a bio module (kept in memory and shared by all InnerInterface instances) that holds
// its users (card and templates). SendData hands a request to that module and raises OnAck (OnNack
// for a command it does not know); ReceiveData raises OnData with exactly the number of bytes asked
// for, holding the answer to the command (clock 217, firmware 250, the reply to the last request,
// a user-list page 222, a user's templates 221/231), or OnTimeout when the Inner has nothing to
// answer. The request and reply layouts are those of Brimeno.ComunicacaoBio (ComunicacaoBio.cs).
//
// Each Inner is a TOP5 (firmware 6, fingerprint board 6060) unless the file ModulosBio.txt beside the
// program gives its model in a line "number;model", the model being TOP5, TOP (firmware 5),
// ANVIZ (firmware 4), HAMSTER (firmware 4, light board) or LC (firmware 6, LC reader). The same file
// tells the simulated EasyInner (EasyInner.cs) which Inners have a bio module.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Brimeno.ComunicacaoBio;
using Brimeno.ComunicacaoBio.Enumeradores;

namespace Topdata.Inner.Interface
{
    public class Ack : EventArgs
    {
        public Ack(int numeroInner) { NumeroInner = numeroInner; }
        public int NumeroInner { get; }
    }

    public class Nack : EventArgs
    {
        public Nack(int numeroInner) { NumeroInner = numeroInner; }
        public int NumeroInner { get; }
    }

    public class Connected : EventArgs
    {
        public Connected(int numeroInner) { NumeroInner = numeroInner; }
        public int NumeroInner { get; }
    }

    public class Disconnected : EventArgs
    {
        public Disconnected(int numeroInner) { NumeroInner = numeroInner; }
        public int NumeroInner { get; }
    }

    public class Ticket : EventArgs
    {
        public Ticket(int numeroInner) { NumeroInner = numeroInner; }
        public int NumeroInner { get; }
    }

    public class TimeoutInner : EventArgs
    {
        public TimeoutInner(int numeroInner) { NumeroInner = numeroInner; }
        public int NumeroInner { get; }
    }

    public class Data : EventArgs
    {
        public Data(int numeroInner, byte[] pacote)
        {
            NumeroInner = numeroInner;
            Pacote = pacote;
        }
        public int NumeroInner { get; }
        public byte[] Pacote { get; }
    }

    public class InnerInterface
    {
        public event EventHandler<Ack> OnAck;
#pragma warning disable CS0067 // the simulated Inners do not connect by themselves nor send tickets
        public event EventHandler<Connected> OnConnected;
        public event EventHandler<Data> OnData;
        public event EventHandler<Disconnected> OnDisconnected;
        public event EventHandler<Nack> OnNack;
        public event EventHandler<Ticket> OnTicket;
#pragma warning restore CS0067
        public event EventHandler<TimeoutInner> OnTimeout;

        private bool portaAberta;

        public bool InitComm(int porta)
        {
            if (porta < 1 || porta > 65535)
                return false;
            portaAberta = true;
            return true;
        }

        public bool FinishComm()
        {
            portaAberta = false;
            return true;
        }

        public bool SendData(int numeroInner, byte comando, ref byte[] pacote)
        {
            if (!portaAberta)
                return false;
            if (ModuloBio.Do(numeroInner).ReceberRequisicao(comando, pacote))
                OnAck?.Invoke(this, new Ack(numeroInner));
            else
                OnNack?.Invoke(this, new Nack(numeroInner));
            return true;
        }

        public bool ReceiveData(int numeroInner, byte comando, int tamanho)
        {
            if (!portaAberta || tamanho < 0)
                return false;
            byte[] resposta = ModuloBio.Do(numeroInner).Responder(comando);
            if (resposta == null)
            {
                OnTimeout?.Invoke(this, new TimeoutInner(numeroInner));
                return true;
            }
            byte[] pacote = new byte[tamanho];
            Array.Copy(resposta, pacote, Math.Min(tamanho, resposta.Length));
            OnData?.Invoke(this, new Data(numeroInner, pacote));
            return true;
        }

        public void RaiseDisconnected(int numeroInner)
        {
            OnDisconnected?.Invoke(this, new Disconnected(numeroInner));
        }
    }

    // One simulated Inner and its bio module.
    internal class ModuloBio
    {
        private class Usuario
        {
            internal byte[] Template1;
            internal byte[] Template2;
            internal byte[] DataHora;
        }

        // Numeric order of cards kept without leading zeros.
        private class OrdemCartao : IComparer<string>
        {
            public int Compare(string a, string b)
            {
                return a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
            }
        }

        private const string ArquivoModelos = "ModulosBio.txt";
        private const int UsuariosPorPagina = 100;
        private static readonly Dictionary<int, ModuloBio> modulos = new Dictionary<int, ModuloBio>();

        internal readonly TypeComunicacaoBio tecnologia;
        internal readonly byte firmware;
        internal readonly byte placa;
        internal readonly string modeloPlaca;
        private readonly int capacidade;
        private readonly int digitos;
        private readonly SortedDictionary<string, Usuario> usuarios = new SortedDictionary<string, Usuario>(new OrdemCartao());

        private byte requisicaoPendente;
        private byte[] respostaPendente;
        private byte[] paginaPendente;
        private byte[] templatesPendentes;

        private ModuloBio(TypeComunicacaoBio tecnologia)
        {
            this.tecnologia = tecnologia;
            switch (tecnologia)
            {
                case TypeComunicacaoBio.LC:
                    firmware = 6; modeloPlaca = "LC01"; capacidade = 3000; digitos = 16;
                    break;
                case TypeComunicacaoBio.TOP:
                    firmware = 5; placa = 80; capacidade = 5000; digitos = 16;
                    break;
                case TypeComunicacaoBio.ANVIZ:
                    firmware = 4; placa = 80; capacidade = 5000; digitos = 10;
                    break;
                case TypeComunicacaoBio.HAMSTER:
                    firmware = 4; placa = 83; capacidade = 1000; digitos = 8;
                    break;
                default:
                    firmware = 6; modeloPlaca = "6060"; capacidade = 10000; digitos = 16;
                    break;
            }
        }

        internal static ModuloBio Do(int numeroInner)
        {
            lock (modulos)
            {
                ModuloBio m;
                if (!modulos.TryGetValue(numeroInner, out m))
                {
                    m = new ModuloBio(ModeloListado(numeroInner) ?? TypeComunicacaoBio.TOP5);
                    modulos[numeroInner] = m;
                }
                return m;
            }
        }

        // The model listed for this Inner in ModulosBio.txt; null when it is not listed.
        internal static TypeComunicacaoBio? ModeloListado(int numeroInner)
        {
            string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ArquivoModelos);
            if (File.Exists(arquivo))
            {
                foreach (string linha in File.ReadAllLines(arquivo))
                {
                    string[] campos = linha.Split(';');
                    int numero;
                    TypeComunicacaoBio modelo;
                    if (campos.Length >= 2 && int.TryParse(campos[0].Trim(), out numero) && numero == numeroInner
                        && Enum.TryParse(campos[1].Trim(), true, out modelo))
                        return modelo;
                }
            }
            return null;
        }

        private int Posicao { get { return firmware >= 6 ? 1 : 0; } }

        // Takes a request; false when the command is not one of the module's requests.
        internal bool ReceberRequisicao(byte comando, byte[] pacote)
        {
            lock (this)
            {
                paginaPendente = null;
                templatesPendentes = null;
                requisicaoPendente = comando;
                byte[] dados;
                switch (comando)
                {
                    case Protocolo.CmdRequisicao:
                        dados = Informacao(pacote);
                        break;
                    case Protocolo.CmdListaUsuarios:
                        dados = Lista(pacote);
                        break;
                    case Protocolo.CmdInclusao404:
                    case Protocolo.CmdInclusao400:
                    case Protocolo.CmdInclusaoLC:
                        dados = Incluir(comando, pacote);
                        break;
                    case Protocolo.CmdExclusao:
                        dados = Excluir(pacote);
                        break;
                    case Protocolo.CmdSolicitarTemplate:
                        dados = Templates(pacote);
                        break;
                    default:
                        requisicaoPendente = 0;
                        respostaPendente = null;
                        return false;
                }
                respostaPendente = Resposta(Protocolo.ComandoResposta(comando), dados);
                return true;
            }
        }

        // The answer to a read command, or null when there is none.
        internal byte[] Responder(byte comando)
        {
            lock (this)
            {
                switch (comando)
                {
                    case Protocolo.CmdRelogio:
                        DateTime agora = DateTime.Now;
                        return new byte[] { (byte)agora.Day, (byte)agora.Month, (byte)(agora.Year % 100), (byte)agora.Hour, (byte)agora.Minute, (byte)agora.Second };
                    case Protocolo.CmdFirmware:
                        byte[] f = new byte[16];
                        f[0] = 6;
                        f[3] = firmware;
                        f[7] = (byte)(tecnologia == TypeComunicacaoBio.LC ? 1 : 0);
                        return f;
                    case Protocolo.CmdDadosLista:
                        return paginaPendente;
                    case Protocolo.CmdTemplatesAnviz:
                    case Protocolo.CmdTemplates:
                        return comando == Protocolo.ComandoTemplates(tecnologia) ? templatesPendentes : null;
                    case Protocolo.RespRequisicao:
                    case Protocolo.RespListaUsuarios:
                    case Protocolo.RespInclusao:
                    case Protocolo.RespExclusao:
                    case Protocolo.RespSolicitarTemplate:
                        if (respostaPendente != null && Protocolo.ComandoResposta(requisicaoPendente) == comando)
                            return respostaPendente;
                        return Resposta(comando, new[] { Protocolo.StatusInvalida });
                    default:
                        return null;
                }
            }
        }

        // A reply: at p the status (dados[0]), then the rest of dados; byte 0 echoes the command when p is 1.
        private byte[] Resposta(byte comando, byte[] dados)
        {
            byte[] r = new byte[Protocolo.TamanhoResposta];
            int p = Posicao;
            if (p == 1)
                r[0] = comando;
            Array.Copy(dados, 0, r, p, Math.Min(dados.Length, r.Length - p));
            return r;
        }

        private byte[] Informacao(byte[] pacote)
        {
            if (pacote == null || pacote.Length < 1)
                return new[] { Protocolo.StatusParametroInvalido };
            if (pacote[0] == Protocolo.InfoModeloPlaca)
            {
                if (firmware >= 6)
                {
                    byte[] d = new byte[5];
                    d[0] = Protocolo.StatusOk;
                    Encoding.ASCII.GetBytes(modeloPlaca, 0, 4, d, 1);
                    return d;
                }
                return new[] { Protocolo.StatusOk, placa };
            }
            if (pacote[0] == Protocolo.InfoQuantidadeUsuarios)
                return new[] { Protocolo.StatusOk, (byte)(usuarios.Count >> 8), (byte)usuarios.Count };
            return new[] { Protocolo.StatusParametroInvalido };
        }

        // A page of the user list: 2 bytes count and 2 bytes record length (big-endian), then the
        // records: BCD from firmware 5 on (8 bytes, each digit pair plus 1, right-aligned), else the
        // card's digits in ASCII followed by a separator.
        private byte[] Lista(byte[] pacote)
        {
            if (pacote == null || pacote.Length < 1)
                return new[] { Protocolo.StatusParametroInvalido };
            int pagina = pacote[0];
            int ultima = Math.Max(0, (usuarios.Count + UsuariosPorPagina - 1) / UsuariosPorPagina - 1);
            if (pagina > ultima)
                return new[] { Protocolo.StatusParametroInvalido };
            List<string> cartoes = usuarios.Keys.Skip(pagina * UsuariosPorPagina).Take(UsuariosPorPagina).ToList();
            bool bcd = firmware >= 5;
            int tamanhoRegistro = bcd ? 8 : digitos + 1;
            byte[] p = new byte[4 + cartoes.Count * tamanhoRegistro];
            p[0] = (byte)(cartoes.Count >> 8);
            p[1] = (byte)cartoes.Count;
            p[2] = (byte)(tamanhoRegistro >> 8);
            p[3] = (byte)tamanhoRegistro;
            for (int i = 0; i < cartoes.Count; i++)
            {
                int inicio = 4 + i * tamanhoRegistro;
                if (bcd)
                {
                    string c = cartoes[i].Length % 2 == 1 ? "0" + cartoes[i] : cartoes[i];
                    int pares = c.Length / 2;
                    for (int j = 0; j < pares; j++)
                        p[inicio + tamanhoRegistro - pares + j] = (byte)((((c[2 * j] - '0') << 4) | (c[2 * j + 1] - '0')) + 1);
                }
                else
                {
                    Encoding.ASCII.GetBytes(cartoes[i].PadLeft(digitos, '0'), 0, digitos, p, inicio);
                    p[inicio + digitos] = (byte)';';
                }
            }
            paginaPendente = p;
            return new[] { Protocolo.StatusOk, (byte)pagina, (byte)ultima, (byte)(p.Length >> 8), (byte)p.Length };
        }

        private byte[] Incluir(byte comando, byte[] pacote)
        {
            if (comando != Protocolo.ComandoInclusao(tecnologia))
                return new[] { tecnologia == TypeComunicacaoBio.LC ? Protocolo.StatusDesconhecidaLC : Protocolo.StatusDesconhecida };
            string cartao;
            byte[] t1, t2;
            if (!Protocolo.LerRegistro(tecnologia, pacote, out cartao, out t1, out t2))
                return new[] { Protocolo.StatusParametroInvalido };
            cartao = Protocolo.Normalizar(cartao, digitos);
            if (cartao == "")
                return new[] { Protocolo.StatusParametroInvalido };
            if (!TemplateValido(t1, true) || !TemplateValido(t2, false))
                return new[] { Protocolo.StatusTemplateInvalido };
            if (usuarios.ContainsKey(cartao))
                return new[] { Protocolo.StatusJaCadastrado };
            if (usuarios.Count >= capacidade)
                return new[] { Protocolo.StatusBaseCheia };
            Usuario u = new Usuario { Template1 = t1, Template2 = Vazio(t2) ? null : t2 };
            if (tecnologia != TypeComunicacaoBio.LC && tecnologia != TypeComunicacaoBio.HAMSTER)
            {
                u.DataHora = new byte[8];
                Array.Copy(pacote, Protocolo.InicioDataHora, u.DataHora, 0, 8);
            }
            usuarios[cartao] = u;
            return new[] { Protocolo.StatusOk };
        }

        // The first template must be there; the second may be empty. A 404-byte template must
        // carry its header (length and sum of the minutiae).
        private bool TemplateValido(byte[] t, bool obrigatorio)
        {
            if (Vazio(t))
                return !obrigatorio;
            if (tecnologia == TypeComunicacaoBio.LC || tecnologia == TypeComunicacaoBio.HAMSTER)
                return true;
            return NITGEN.SDK.NBioBSP.FormatoFDx.Valido404(t, 0);
        }

        private static bool Vazio(byte[] t)
        {
            return t == null || t.All(b => b == 0);
        }

        private byte[] Excluir(byte[] pacote)
        {
            string cartao = Protocolo.Normalizar(Protocolo.LerPedidoCartao(pacote), digitos);
            if (cartao == "")
                return new[] { Protocolo.StatusParametroInvalido };
            return new[] { usuarios.Remove(cartao) ? Protocolo.StatusOk : Protocolo.StatusNaoCadastrado };
        }

        // Keeps the user's templates, in the inclusion layout, for the data command; the reply
        // gives the number of templates at p+1 and the data's size at p+6 (big-endian).
        private byte[] Templates(byte[] pacote)
        {
            string cartao = Protocolo.Normalizar(Protocolo.LerPedidoCartao(pacote), digitos);
            if (cartao == "")
                return new[] { Protocolo.StatusParametroInvalido };
            Usuario u;
            if (!usuarios.TryGetValue(cartao, out u))
                return new[] { Protocolo.StatusNaoCadastrado };
            byte[] r = Protocolo.MontarRegistro(tecnologia, cartao, u.Template1, u.Template2);
            if (u.DataHora != null)
                Array.Copy(u.DataHora, 0, r, Protocolo.InicioDataHora, 8);
            templatesPendentes = r;
            return new[] { Protocolo.StatusOk, (byte)(u.Template2 == null ? 1 : 2), (byte)0, (byte)0, (byte)0, (byte)0, (byte)(r.Length >> 8), (byte)r.Length };
        }
    }
}
