// Stand-in for the USB LC fingerprint reader's native API, the SFEP_* functions that CyteZo.BI.Cama
// calls through the static class ASO15_DEF, with the same signatures (templates passed as
// "ref byte" to the first byte of an array, 498 bytes each). It simulates one reader: a finger
// (random features seeded per finger) lies on it from the first capture until its enrolment ends
// with SFEP_GetTemplateForRegister, when the next finger is laid. Each capture reads the finger
// with a little noise, SFEP_CreateTemplate writes the capture's 498-byte template,
// SFEP_Match2Template compares two templates' features and SFEP_GetTemplateForRegister merges
// three templates of one finger. The finger stays pressed for a short while after each capture.
using System;

public static class ASO15_DEF
{
    public struct SFEP_USER_FPDATA
    {
        public byte[] rbData;
    }

    private const int OK = 0;
    private const int ERRO_NAO_INICIADO = -1;
    private const int ERRO_SEM_IMAGEM = -3;
    private const int ERRO_TEMPLATE_INVALIDO = -4;
    private const int ERRO_DIFERENTES = -5;

    private const int TamanhoTemplate = 498;
    private const int Cabecalho = 2;
    private const byte Versao = 1;
    private static readonly TimeSpan TempoPressionado = TimeSpan.FromMilliseconds(400);

    private static readonly object trava = new object();
    private static readonly Random sorteio = new Random();
    private static string caminhoBase;
    private static bool iniciado;
    private static bool dedoNovo = true;
    private static int sementeDedo;
    private static byte[] imagemCaracteristicas;
    private static byte qualidadeImagem;
    private static DateTime pressionadoAte = DateTime.MinValue;

    public static int SFEP_SetDatabasePath(string caminho)
    {
        lock (trava)
        {
            caminhoBase = caminho;
            return OK;
        }
    }

    public static int SFEP_Initialize()
    {
        lock (trava)
        {
            iniciado = true;
            dedoNovo = true;
            imagemCaracteristicas = null;
            return OK;
        }
    }

    public static int SFEP_Uninitialize()
    {
        lock (trava)
        {
            if (!iniciado)
                return ERRO_NAO_INICIADO;
            iniciado = false;
            imagemCaracteristicas = null;
            return OK;
        }
    }

    public static int SFEP_FpCancel()
    {
        lock (trava)
        {
            if (!iniciado)
                return ERRO_NAO_INICIADO;
            pressionadoAte = DateTime.MinValue;
            return OK;
        }
    }

    public static int SFEP_CaptureFingerImage(uint timeout)
    {
        lock (trava)
        {
            if (!iniciado)
                return ERRO_NAO_INICIADO;
            if (dedoNovo)
            {
                sementeDedo = sorteio.Next();
                dedoNovo = false;
            }
            Random ruido = new Random(sorteio.Next());
            byte[] c = Caracteristicas(sementeDedo);
            for (int i = 0; i < c.Length; i++)
                if (ruido.Next(100) < 4)
                    c[i] = (byte)ruido.Next(256);
            imagemCaracteristicas = c;
            qualidadeImagem = (byte)ruido.Next(60, 101);
            pressionadoAte = DateTime.Now + TempoPressionado;
            return OK;
        }
    }

    public static unsafe int SFEP_CreateTemplate(ref byte destino)
    {
        lock (trava)
        {
            if (!iniciado)
                return ERRO_NAO_INICIADO;
            if (imagemCaracteristicas == null)
                return ERRO_SEM_IMAGEM;
            fixed (byte* p = &destino)
            {
                p[0] = Versao;
                p[1] = qualidadeImagem;
                for (int i = 0; i < imagemCaracteristicas.Length; i++)
                    p[Cabecalho + i] = imagemCaracteristicas[i];
            }
            return OK;
        }
    }

    public static unsafe int SFEP_Match2Template(ref byte template1, ref byte template2, int nivel)
    {
        lock (trava)
        {
            if (!iniciado)
                return ERRO_NAO_INICIADO;
            fixed (byte* a = &template1)
            fixed (byte* b = &template2)
            {
                if (a[0] != Versao || b[0] != Versao)
                    return ERRO_TEMPLATE_INVALIDO;
                return Semelhantes(a, b, nivel) ? OK : ERRO_DIFERENTES;
            }
        }
    }

    public static bool SFEP_IsFingerPress()
    {
        lock (trava)
        {
            return iniciado && DateTime.Now < pressionadoAte;
        }
    }

    // Merges three consecutive templates of one finger: each feature byte takes the value that at
    // least two of them share (else the first one's).
    public static unsafe int SFEP_GetTemplateForRegister(ref byte tresTemplates, ref byte destino)
    {
        lock (trava)
        {
            if (!iniciado)
                return ERRO_NAO_INICIADO;
            fixed (byte* t = &tresTemplates)
            fixed (byte* d = &destino)
            {
                byte* t1 = t, t2 = t + TamanhoTemplate, t3 = t + 2 * TamanhoTemplate;
                if (t1[0] != Versao || t2[0] != Versao || t3[0] != Versao)
                    return ERRO_TEMPLATE_INVALIDO;
                if (!Semelhantes(t1, t2, 3) || !Semelhantes(t1, t3, 3))
                    return ERRO_DIFERENTES;
                d[0] = Versao;
                d[1] = Math.Max(t1[1], Math.Max(t2[1], t3[1]));
                for (int i = Cabecalho; i < TamanhoTemplate; i++)
                    d[i] = (t2[i] == t3[i]) ? t2[i] : t1[i];
            }
            dedoNovo = true;
            return OK;
        }
    }

    private static byte[] Caracteristicas(int semente)
    {
        byte[] c = new byte[TamanhoTemplate - Cabecalho];
        new Random(semente).NextBytes(c);
        return c;
    }

    // Share of equal feature bytes needed: 60% at level 1 up to 100% at level 5 (level 3: 80%).
    private static unsafe bool Semelhantes(byte* a, byte* b, int nivel)
    {
        nivel = Math.Max(1, Math.Min(5, nivel));
        int iguais = 0;
        for (int i = Cabecalho; i < TamanhoTemplate; i++)
            if (a[i] == b[i])
                iguais++;
        return iguais * 10 >= (TamanhoTemplate - Cabecalho) * (5 + nivel);
    }
}
