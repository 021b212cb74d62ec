/*
 * Asks a biometric device to remove the user stored under a card number, returning the device's
 * result as a RetornoBIO. The Inner passed to the constructor supplies the device number and the
 * TipoBiometria value read on each call.
 */
using EasyInnerSDK.Entity;
using static EasyInnerSDK.Entity.Enumeradores;
using EasyInnerSDK;
using System.Data.Linq;

namespace PriraRix.Negocios.OnLine.BiometriaOnline.ExcluirDigital
{
    class ExcluirDigital6xx : EstadoEnvioOn
    {
        public ExcluirDigital6xx(Inner inner)
        {
            this.objInner = inner;
        }

        public override RetornoBIO TratarEstadoEnvioOn(string cartao)
        {
            return ExcluirUsuario6xx(cartao);
        }

        private RetornoBIO ExcluirUsuario6xx(string cartao)
        {
            // The second argument is 0 when TipoBiometria is 1 or 2 and 1 for any other value; the
            // SDK's integer result is cast straight to RetornoBIO.
            RetornoBIO retorno = (RetornoBIO)EasyInner.RequisitarExcluirUsuarioBio(objInner.Numero, objInner.TipoBiometria == 1 || objInner.TipoBiometria == 2 ? 0 : 1, cartao);
            return retorno;
        }
    }
}
