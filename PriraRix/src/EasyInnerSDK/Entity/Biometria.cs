using System;
using PriraRix;
using PriraRix.Entity;
using PriraRix.Negocios;
using TopTemplate;

namespace EasyInnerSDK.Entity
{
    /// <summary>
    /// Biometria da Inner no modo online: verifica a placa FIM e monta os templates das pessoas
    /// para envio (as mesmas conversões de CyteZo.BI.Biometria e CyteZo.BI.clsPessoa).
    /// </summary>
    public class Biometria
    {
        #region Construtor
        public Biometria()
        {
            conf = (clsConfiguracao)new clsConfiguracao().Consultar();
            ObjPessoa = new PessoasDigitais();
        }
        #endregion

        #region Propriedades
        public clsConfiguracao conf { get; set; }

        public PessoasDigitais ObjPessoa { get; set; }

        public Inner ObjInner { get; set; }
        #endregion

        #region Placa FIM
        /// <summary>
        /// Lê o modelo da placa FIM da Inner; 0 quando recebido.
        /// </summary>
        public int verificaFIM(ref Inner inner, int iOnLine)
        {
            ModeloBio modelo = new ModeloBio();
            int iRetorno = (inner.VersaoFirmware.VersaoAlta >= 6) ? modelo.ReceberModeloBio6xx(inner) : modelo.ReceberModeloBioAVer5xx(inner, iOnLine);

            if (iRetorno == 0)
            {
                inner.BioLight = modelo.PlacaLight;
            }

            return iRetorno;
        }
        #endregion

        #region Templates
        /// <summary>
        /// Templates no formato 404 (Digital1 e Digital2) e o pacote de 844 bytes com o cartão (templateFinal404).
        /// </summary>
        public void MontarTemplateFinal404(ref PessoasTemplates pt)
        {
            pt.Digital1 = FormatarTemplate(pt.template1, 7);
            pt.Digital2 = FormatarTemplate(pt.template2, 7);

            byte[] Biofinal = new byte[844];
            Array.Copy(CartaoTemplate(pt.cartao, 10), 0, Biofinal, 1, 10);
            Array.Copy(Utils.StrToBytes(pt.template1), 0, Biofinal, 28, 404);
            Array.Copy(Utils.StrToBytes(pt.template2), 0, Biofinal, 432, 404);

            byte[] Data_captura = new byte[8];
            Data_captura[0] = (byte)(DateTime.Now.Year / 100);
            Data_captura[1] = (byte)(DateTime.Now.Year % 100);
            Data_captura[2] = (byte)(DateTime.Now.Month);
            Data_captura[3] = (byte)(DateTime.Now.Day);
            Data_captura[4] = (byte)(DateTime.Now.Hour);
            Data_captura[5] = (byte)(DateTime.Now.Minute);
            Data_captura[6] = (byte)(DateTime.Now.Second);
            Array.Copy(Data_captura, 0, Biofinal, 836, 8);

            pt.templateFinal404 = Biofinal;
        }

        /// <summary>
        /// Pacote de 844 bytes das placas light: cartão de 8 dígitos e os dois templates de 400 bytes.
        /// </summary>
        public void MontarTemplateFinal400(ref PessoasTemplates pt)
        {
            byte[] Biofinal = new byte[844];
            Array.Copy(CartaoTemplate(pt.cartao, 8), 0, Biofinal, 1, 8);
            Array.Copy(FormatarTemplate(pt.template1, 5), 0, Biofinal, 27, 400);
            Array.Copy(FormatarTemplate(pt.template2, 5), 0, Biofinal, 427, 400);

            pt.templateFinal400 = Biofinal;
        }

        /// <summary>
        /// Templates do leitor LC: enviados como gravados.
        /// </summary>
        public void MontarTemplateLC(ref PessoasTemplates pt)
        {
            pt.Digital1 = Utils.StrToBytes(pt.template1);
            pt.Digital2 = Utils.StrToBytes(pt.template2);
        }

        /// <summary>
        /// Converte o template gravado (404 bytes em hexadecimal) pelo Nitgen: exportação 7 = 404 bytes, 5 = 400 bytes.
        /// </summary>
        private byte[] FormatarTemplate(string strTemplate, int tipoExportacao)
        {
            Nitgen objNitgen = new Nitgen();
            objNitgen.BiFIR = new byte[844];
            objNitgen.ObjFPData.Import(1, 0, 1, 7, 404, Utils.StrToBytes(strTemplate), null);
            objNitgen.ObjFPData.Export(objNitgen.ObjFPData.FIR, tipoExportacao);
            objNitgen.IIdDedo = objNitgen.ObjFPData.get_FingerID(0);
            return (byte[])objNitgen.ObjFPData.get_FPData(objNitgen.IIdDedo, 0);
        }

        /// <summary>
        /// Cartão em ASCII com zeros à esquerda, nos últimos "tamanho" dígitos.
        /// </summary>
        private static byte[] CartaoTemplate(string cartao, int tamanho)
        {
            byte[] cod_cartao = new byte[tamanho];
            char[] cartaoaux = cartao.ToCharArray();

            for (int ct = 0; ct < tamanho; ct++) cod_cartao[ct] = 0x30;

            int ap = Math.Min(cartaoaux.Length, tamanho);
            for (int ct = ap; ct > 0; ct--)
                cod_cartao[tamanho - ct] = (byte)cartaoaux[cartaoaux.Length - ct];

            return cod_cartao;
        }
        #endregion
    }
}
