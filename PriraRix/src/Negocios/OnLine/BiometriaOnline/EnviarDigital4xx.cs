/*
 * Sends one person's fingerprint templates to a device and returns the device's result code, as
 * one state of an online biometric send. The constructor stores the biometric helper and the
 * device in inherited fields, and TratarEstadoEnvioOn hands the card to the private sender. The
 * sender loads the card's templates and rejects cards with too many digits. It then rebuilds and
 * resends the template in the layout for the device type until the send is accepted or about seven
 * seconds pass. Finally it polls until the device stops reporting the last command as in progress.
 */
using EasyInnerSDK;
using EasyInnerSDK.Entity;
using static EasyInnerSDK.Entity.Enumeradores;
using System.Threading;

namespace PriraRix.Negocios.OnLine.BiometriaOnline
{
    class EnviarDigital4xx : EstadoEnvioOn
    {
        public EnviarDigital4xx(Inner inner, EasyInnerSDK.Entity.Biometria objBio)
        {
            objBiometria = objBio;
            objInner = inner;
        }

        public override RetornoBIO TratarEstadoEnvioOn(string cartao)
        {
            return EnviarDigitalAVer4xx(cartao);
        }

        /// <summary>
        /// Envia as digitais a ver do usuario
        /// </summary>
        private RetornoBIO EnviarDigitalAVer4xx(string Cartao)
        {
            RetornoBIO ret = RetornoBIO.COMANDO_OK;
            PessoasTemplates pessoasTemplates = objBiometria.ObjPessoa.BuscarPessoasTemplates(Cartao, 0);
            // Both retry loops stop once the SDK clock passes this point, even if sends keep
            // failing, and they wait 50 ms between tries.
            int limite = EasyInner.RetornarSegundosSys() + 7;

            // Trecho para tratar a questão do cartão (QUantidade de dígitos):
            if (objInner.BioLight)
            {
                // BioLight devices accept at most 8 characters from Utils.Sonumeros on the card; a
                // longer value gives QUANTIDADE_DIGITOS_CARTAO_EXCEDENTE and nothing is sent.
                if ((Utils.Sonumeros(pessoasTemplates.cartao)).ToString().Length > 8)
                {
                    ret = RetornoBIO.QUANTIDADE_DIGITOS_CARTAO_EXCEDENTE;
                }

                if (ret == RetornoBIO.COMANDO_OK)
                {
                    do
                    {
                        // The template is rebuilt into pessoasTemplates on every attempt, right
                        // before it is sent.
                        objBiometria.MontarTemplateFinal400(ref pessoasTemplates);
                        ret = (RetornoBIO)EasyInner.EnviarUsuarioBio(objInner.Numero, pessoasTemplates.templateFinal400);
                        Thread.Sleep(50);
                    } while (ret != RetornoBIO.COMANDO_OK && EasyInner.RetornarSegundosSys() <= limite);
                }
            }
            else
            {
                // Other devices allow up to 10 characters and use the 404 template layout.
                if ((Utils.Sonumeros(pessoasTemplates.cartao)).ToString().Length > 10)
                {
                    ret = RetornoBIO.QUANTIDADE_DIGITOS_CARTAO_EXCEDENTE;
                }

                if (ret == RetornoBIO.COMANDO_OK)
                {
                    do
                    {
                        objBiometria.MontarTemplateFinal404(ref pessoasTemplates);
                        ret = (RetornoBIO)EasyInner.EnviarUsuarioBio(objInner.Numero, pessoasTemplates.templateFinal404);
                        Thread.Sleep(50);
                    } while (ret != RetornoBIO.COMANDO_OK && EasyInner.RetornarSegundosSys() <= limite);
                }
            }


            // The do-while is this if's body, so polling runs only after a successful send. It
            // checks every 30 ms with no deadline, and its last code is returned.
            if (ret == RetornoBIO.COMANDO_OK)
            do
            {
                Thread.Sleep(30);
                ret = (RetornoBIO)EasyInner.UsuarioFoiEnviado(objInner.Numero, 0);
            } while (ret == RetornoBIO.PROCESSANDO_ULTIMO_COMANDO);

            return ret;
        }
    }
}
