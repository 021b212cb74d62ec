/*
 * Sends the stored fingerprint for one card to a device whose major firmware version is 5. It
 * looks up the person's templates, converts them to bytes, passes them to
 * EasyInner.EnviarDigitalUsuario and returns the device's integer result cast to RetornoBIO.
 */
using EasyInnerSDK.Entity;
using PriraRix.Negocios;

namespace PriraRix.Negocios.OnLine.BiometriaOnline
{
    class EnviarDigital5xx : EstadoEnvioOn
    {
        public EnviarDigital5xx(Inner inner, Biometria objBio)
        {
            objBiometria = objBio;
            objInner = inner;
        }

        public override Enumeradores.RetornoBIO TratarEstadoEnvioOn(string cartao)
        {
            return EnviarUsuario5xx(cartao);
        }

        private Enumeradores.RetornoBIO EnviarUsuario5xx(string Cartao)
        {
            Enumeradores.RetornoBIO retorno = 0;

            PessoasTemplates objPT = objBiometria.ObjPessoa.BuscarPessoasTemplates(Cartao, 0);

            // When QtdTemplatesBio is 1, only template1 is sent and the second slot is null; any
            // other setting sends both template1 and template2.
            if (objBiometria.conf.QtdTemplatesBio == 1)
            {
                retorno = (Enumeradores.RetornoBIO)EasyInnerSDK.EasyInner.EnviarDigitalUsuario(objInner.Numero, Cartao, Utils.StrToBytes(objPT.template1), null);
            }
            else
            {
                retorno = (Enumeradores.RetornoBIO)EasyInnerSDK.EasyInner.EnviarDigitalUsuario(objInner.Numero, Cartao, Utils.StrToBytes(objPT.template1), Utils.StrToBytes(objPT.template2));
            }

            return retorno;
        }
    }
}
