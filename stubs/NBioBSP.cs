// Stand-in for the USB fingerprint reader SDK's .NET wrapper (namespace NITGEN.SDK.NBioBSP:
// NBioAPI, NBioAPI.Export, NBioAPI.Type, NBioAPI.Error), with the members the project calls.
// It simulates one reader: EnumerateDevice finds it, OpenDevice/CloseDevice open and close it, and
// each OpenDevice stands for a finger laid on it. Capture reads that finger at once (no capture
// window is shown, whatever the window option): a FIR holding the finger's 400 minutiae bytes
// (random bytes seeded per finger) and, in the audit FIR, a grey image drawn from the same seed
// with per-capture noise and contrast. VerifyMatch compares FIR contents, CreateTemplate merges
// two FIRs of one finger, GetQualityInfo rates the audit image and NBioBSPToFDx exports the
// template in the 404-byte layout that FPData (FPData.cs) imports.
using System;

namespace NITGEN.SDK.NBioBSP
{
    public class NBioAPI : IDisposable
    {
        public static class Error
        {
            public const uint NONE = 0;
            internal const uint DISPOSITIVO_INVALIDO = 0x0101;
            internal const uint DISPOSITIVO_JA_ABERTO = 0x0102;
            internal const uint DISPOSITIVO_NAO_ABERTO = 0x0103;
            internal const uint FIR_INVALIDO = 0x0201;
            internal const uint FIR_DIFERENTES = 0x0202;
            internal const uint SEM_IMAGEM = 0x0203;
            internal const uint FUNCAO_INVALIDA = 0x0301;
        }

        public static class Type
        {
            public class VERSION
            {
                public uint Major;
                public uint Minor;
            }

            public struct DEVICE_INFO_EX
            {
            }

            public static class DEVICE_ID
            {
                public const short AUTO = 0;
            }

            public enum FIR_PURPOSE
            {
                VERIFY = 1,
                AUDIT = 2
            }

            public enum WINDOW_STYLE : uint
            {
                INVISIBLE = 1
            }

            public class WINDOW_OPTION
            {
                public uint WindowStyle;
            }

            public struct WINDOW_CALLBACK_PARAM_0
            {
                public IntPtr ParamEx;
                public uint Quality;
            }

            public struct WINDOW_CALLBACK_PARAM_EX
            {
            }

            public enum INPUT_FIR_FORM
            {
                FIR_HANDLE = 1
            }

            public class INPUT_FIR_DATA
            {
                public HFIR FIRinBSP;
            }

            public class INPUT_FIR
            {
                public INPUT_FIR_FORM Form;
                public INPUT_FIR_DATA InputFIR = new INPUT_FIR_DATA();
            }

            public enum QUALITY
            {
                BAD = 1,
                POOR = 2,
                NORMAL = 3,
                GOOD = 4,
                EXCELLENT = 5
            }

            public class QUALITY_INFO_0
            {
                // [amostra, dedo]
                public QUALITY[,] Quality = new QUALITY[11, 2];
            }

            public enum MINCONV_DATA_TYPE
            {
                MINCONV_TYPE_FIM01_HV = 1
            }

            // A FIR handle: the minutiae of one finger and, when filled as audit FIR, its image.
            public class HFIR : IDisposable
            {
                internal byte[] Minucias;
                internal int Amostras;
                internal byte[] Imagem;
                internal uint Largura;
                internal uint Altura;

                public void Dispose()
                {
                    Minucias = null;
                    Imagem = null;
                }
            }
        }

        public class Export
        {
            public class IMAGE_DATA
            {
                public byte[] Data;
            }

            public class AUDIT_DATA
            {
                public IMAGE_DATA[] Image = new IMAGE_DATA[0];
            }

            public class EXPORT_AUDIT_DATA
            {
                public uint ImageWidth;
                public uint ImageHeight;
                public AUDIT_DATA[] AuditData = new AUDIT_DATA[0];
            }

            public class TEMPLATE_DATA
            {
                public byte[] Data;
            }

            public class FINGER_DATA
            {
                public TEMPLATE_DATA[] Template = new TEMPLATE_DATA[0];
            }

            public class EXPORT_DATA
            {
                public FINGER_DATA[] FingerData = new FINGER_DATA[0];
            }

            private readonly NBioAPI api;

            public Export(NBioAPI api)
            {
                this.api = api;
            }

            public uint NBioBSPToImage(Type.HFIR auditoria, out EXPORT_AUDIT_DATA dados)
            {
                dados = new EXPORT_AUDIT_DATA();
                api.VerificarDescartado();
                if (auditoria == null || auditoria.Imagem == null)
                    return Error.SEM_IMAGEM;
                dados.ImageWidth = auditoria.Largura;
                dados.ImageHeight = auditoria.Altura;
                dados.AuditData = new[] { new AUDIT_DATA { Image = new[] { new IMAGE_DATA { Data = (byte[])auditoria.Imagem.Clone() } } } };
                return Error.NONE;
            }

            public uint NBioBSPToFDx(Type.HFIR template, out EXPORT_DATA dados, Type.MINCONV_DATA_TYPE tipo)
            {
                dados = new EXPORT_DATA();
                api.VerificarDescartado();
                if (tipo != Type.MINCONV_DATA_TYPE.MINCONV_TYPE_FIM01_HV)
                    return Error.FUNCAO_INVALIDA;
                if (template == null || template.Minucias == null)
                    return Error.FIR_INVALIDO;
                byte[] fdx = FormatoFDx.Para404(template.Minucias, 0);
                dados.FingerData = new[] { new FINGER_DATA { Template = new[] { new TEMPLATE_DATA { Data = fdx } } } };
                return Error.NONE;
            }
        }

        private const short IdLeitor = 1;
        private const int LarguraImagem = 200;
        private const int AlturaImagem = 250;
        private static readonly Random sorteio = new Random();

        private bool descartado;
        private bool aberto;
        private int sementeDedo;
        private int capturas;

        public uint GetVersion(out Type.VERSION versao)
        {
            VerificarDescartado();
            versao = new Type.VERSION { Major = 1, Minor = 1 };
            return Error.NONE;
        }

        public uint EnumerateDevice(out uint quantidade, out short[] ids, out Type.DEVICE_INFO_EX[] info)
        {
            VerificarDescartado();
            // This always reports exactly one reader, with id 1, whether or not anything is
            // attached; the NBioBSP SDK lists the devices that are actually connected, so there it
            // can report none.
            quantidade = 1;
            ids = new[] { IdLeitor };
            info = new Type.DEVICE_INFO_EX[1];
            return Error.NONE;
        }

        public uint OpenDevice(short id)
        {
            VerificarDescartado();
            if (id != Type.DEVICE_ID.AUTO && id != IdLeitor)
                return Error.DISPOSITIVO_INVALIDO;
            if (aberto)
                return Error.DISPOSITIVO_JA_ABERTO;
            aberto = true;
            lock (sorteio)
                sementeDedo = sorteio.Next();
            return Error.NONE;
        }

        public uint CloseDevice(short id)
        {
            VerificarDescartado();
            if (id != Type.DEVICE_ID.AUTO && id != IdLeitor)
                return Error.DISPOSITIVO_INVALIDO;
            if (!aberto)
                return Error.DISPOSITIVO_NAO_ABERTO;
            aberto = false;
            return Error.NONE;
        }

        /// <summary>
        /// This returns at once and ignores both timeout and opcao, so no capture window appears
        /// even without WINDOW_STYLE.INVISIBLE; the NBioBSP SDK waits up to the timeout for a
        /// finger and shows its capture window unless the window is made invisible.
        /// </summary>
        public uint Capture(Type.FIR_PURPOSE proposito, out Type.HFIR capturado, int timeout, Type.HFIR auditoria, Type.WINDOW_OPTION opcao)
        {
            VerificarDescartado();
            capturado = null;
            if (!aberto)
                return Error.DISPOSITIVO_NAO_ABERTO;
            capturas++;
            capturado = new Type.HFIR { Minucias = Minucias(sementeDedo), Amostras = 1 };
            if (auditoria != null)
            {
                auditoria.Minucias = (byte[])capturado.Minucias.Clone();
                auditoria.Amostras = 1;
                auditoria.Largura = LarguraImagem;
                auditoria.Altura = AlturaImagem;
                auditoria.Imagem = Imagem(sementeDedo, capturas);
            }
            return Error.NONE;
        }

        /// <summary>
        /// Here the FIRs match only when their minutiae bytes are identical, and payload is
        /// ignored; the NBioBSP SDK compares fingerprints biometrically, so two different captures
        /// of the same finger can still match there.
        /// </summary>
        public uint VerifyMatch(Type.HFIR fir1, Type.HFIR fir2, out bool igual, object payload)
        {
            VerificarDescartado();
            igual = false;
            if (fir1 == null || fir1.Minucias == null || fir2 == null || fir2.Minucias == null)
                return Error.FIR_INVALIDO;
            igual = Iguais(fir1.Minucias, fir2.Minucias);
            return Error.NONE;
        }

        /// <summary>
        /// Merging is simulated: fir2 must hold exactly the same minutiae bytes as fir1 or
        /// FIR_DIFERENTES is returned, and the result keeps fir1's minutiae while only adding up
        /// the sample counts; payload is ignored.
        /// </summary>
        public uint CreateTemplate(Type.HFIR fir1, Type.HFIR fir2, out Type.HFIR template, object payload)
        {
            VerificarDescartado();
            template = null;
            if (fir1 == null || fir1.Minucias == null)
                return Error.FIR_INVALIDO;
            int amostras = fir1.Amostras;
            if (fir2 != null && fir2.Minucias != null)
            {
                if (!Iguais(fir1.Minucias, fir2.Minucias))
                    return Error.FIR_DIFERENTES;
                amostras += fir2.Amostras;
            }
            template = new Type.HFIR { Minucias = (byte[])fir1.Minucias.Clone(), Amostras = amostras };
            return Error.NONE;
        }

        public uint GetQualityInfo(Type.INPUT_FIR fir, Type.INPUT_FIR auditoria, out Type.QUALITY_INFO_0 qualidade)
        {
            VerificarDescartado();
            qualidade = new Type.QUALITY_INFO_0();
            if (fir == null || fir.Form != Type.INPUT_FIR_FORM.FIR_HANDLE || fir.InputFIR.FIRinBSP == null || fir.InputFIR.FIRinBSP.Minucias == null)
                return Error.FIR_INVALIDO;
            if (auditoria == null || auditoria.Form != Type.INPUT_FIR_FORM.FIR_HANDLE || auditoria.InputFIR.FIRinBSP == null || auditoria.InputFIR.FIRinBSP.Imagem == null)
                return Error.SEM_IMAGEM;
            Type.HFIR a = auditoria.InputFIR.FIRinBSP;
            qualidade.Quality[0, 0] = Qualidade(a.Imagem);
            return Error.NONE;
        }

        public void Dispose()
        {
            aberto = false;
            descartado = true;
        }

        internal void VerificarDescartado()
        {
            if (descartado)
                throw new ObjectDisposedException("NBioAPI");
        }

        private static bool Iguais(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }

        private static byte[] Minucias(int semente)
        {
            byte[] m = new byte[FormatoFDx.TamanhoMinucias];
            new Random(semente).NextBytes(m);
            m[0] |= 1;
            return m;
        }

        // Ridges as rings around a point of the finger, inside an ellipse on a white background;
        // the finger's position, contrast and noise change from capture to capture.
        private static byte[] Imagem(int semente, int captura)
        {
            Random dedo = new Random(semente ^ 0x5bd1e995);
            double cx = LarguraImagem * (0.35 + 0.3 * dedo.NextDouble());
            double cy = AlturaImagem * (0.35 + 0.3 * dedo.NextDouble());
            double frequencia = 0.45 + 0.2 * dedo.NextDouble();
            double espiral = dedo.Next(0, 3);

            Random ruido = new Random(semente + captura * 7919);
            double contraste = 0.3 + 0.7 * ruido.NextDouble();
            int dx = ruido.Next(-8, 9), dy = ruido.Next(-8, 9);

            byte[] img = new byte[LarguraImagem * AlturaImagem];
            double rx = LarguraImagem * 0.42, ry = AlturaImagem * 0.45;
            for (int y = 0; y < AlturaImagem; y++)
            {
                for (int x = 0; x < LarguraImagem; x++)
                {
                    double ex = (x - LarguraImagem / 2.0 - dx) / rx, ey = (y - AlturaImagem / 2.0 - dy) / ry;
                    if (ex * ex + ey * ey > 1)
                    {
                        img[x + y * LarguraImagem] = 255;
                        continue;
                    }
                    double px = x - dx - cx, py = y - dy - cy;
                    double fase = frequencia * Math.Sqrt(px * px + py * py) + espiral * Math.Atan2(py, px);
                    int v = (int)(128 + 110 * contraste * Math.Sin(fase)) + ruido.Next(-20, 21);
                    img[x + y * LarguraImagem] = (byte)Math.Max(0, Math.Min(255, v));
                }
            }
            return img;
        }

        // Rates the image by the spread of grey levels on the finger (pixels that are not background).
        private static Type.QUALITY Qualidade(byte[] img)
        {
            double soma = 0, soma2 = 0;
            int n = 0;
            foreach (byte b in img)
            {
                if (b == 255)
                    continue;
                soma += b;
                soma2 += b * b;
                n++;
            }
            if (n == 0)
                return Type.QUALITY.BAD;
            double media = soma / n;
            double desvio = Math.Sqrt(Math.Max(0, soma2 / n - media * media));
            if (desvio < 30) return Type.QUALITY.BAD;
            if (desvio < 40) return Type.QUALITY.POOR;
            if (desvio < 52) return Type.QUALITY.NORMAL;
            if (desvio < 64) return Type.QUALITY.GOOD;
            return Type.QUALITY.EXCELLENT;
        }
    }

    // The template layouts shared by the reader, FPData and the Inner's bio module:
    // 400 bytes (type 5) = the finger's minutiae; 404 bytes (type 7) = a 4-byte header
    // (minutiae length 400 big-endian, finger id, sum of the minutiae bytes mod 256) + the minutiae.
    internal static class FormatoFDx
    {
        internal const int TamanhoMinucias = 400;
        internal const int Tamanho404 = 404;
        internal const int Tipo400 = 5;
        internal const int Tipo404 = 7;

        internal static byte[] Para404(byte[] minucias, int idDedo)
        {
            byte[] t = new byte[Tamanho404];
            t[0] = TamanhoMinucias >> 8;
            t[1] = TamanhoMinucias & 0xff;
            t[2] = (byte)idDedo;
            t[3] = Soma(minucias, 0);
            Array.Copy(minucias, 0, t, 4, TamanhoMinucias);
            return t;
        }

        internal static byte[] Para400(byte[] minucias)
        {
            return (byte[])minucias.Clone();
        }

        // Reads the minutiae of a template in the given layout; bytes missing from a short
        // template read as zero.
        internal static byte[] Minucias(byte[] dados, int inicio, int tipo)
        {
            int deslocamento = tipo == Tipo404 ? 4 : 0;
            byte[] m = new byte[TamanhoMinucias];
            if (dados != null)
                for (int i = 0; i < TamanhoMinucias && inicio + deslocamento + i < dados.Length; i++)
                    m[i] = dados[inicio + deslocamento + i];
            return m;
        }

        internal static bool Vazio(byte[] dados, int inicio, int tamanho)
        {
            for (int i = inicio; i < inicio + tamanho && i < dados.Length; i++)
                if (dados[i] != 0)
                    return false;
            return true;
        }

        // A 404-byte template is valid when its header gives length 400 and the minutiae's sum.
        internal static bool Valido404(byte[] dados, int inicio)
        {
            if (dados.Length < inicio + Tamanho404)
                return false;
            return dados[inicio] == (TamanhoMinucias >> 8) && dados[inicio + 1] == (TamanhoMinucias & 0xff)
                && dados[inicio + 3] == Soma(dados, inicio + 4);
        }

        private static byte Soma(byte[] dados, int inicio)
        {
            int s = 0;
            for (int i = 0; i < TamanhoMinucias; i++)
                s += dados[inicio + i];
            return (byte)s;
        }
    }
}
