/*
 * Routes the removal of a card's fingerprint on an online Inner to a handler chosen by the Inner's
 * firmware major version. The constructor fills a dictionary that maps each state to an
 * EstadoEnvioOn handler. TratarEstadoEnvioOn turns VersaoFirmware.VersaoAlta into a state, looks
 * up that state's handler and passes the card to it, returning the handler's RetornoBIO.
 */
using System.Collections.Generic;
using EasyInnerSDK.Entity;
using PriraRix.Negocios.OnLine.BiometriaOnline;
using PriraRix.Negocios.OnLine.BiometriaOnline.ExcluirDigital;

namespace PriraRix.Negocios.OnLine
{
    public class ExcluirDigitalOn
    {
        #region Atributos
        private Dictionary<Enumeradores.EstadoEnviarBio, EstadoEnvioOn> ExcluirUsuario;
        private Inner objInner;
        #endregion

        public ExcluirDigitalOn(Inner inner, Biometria objBiometria)
        {
            objInner = inner;
            ConstruirExcluir(objBiometria, inner);
        }

        #region Métodos Públicos
        public Enumeradores.RetornoBIO TratarEstadoEnvioOn(string cartao)
        {
            // VersaoAlta 4 gives InnerAntigo, 5 gives InnerAcesso, and 6 or more gives InnerAtual.
            var inner = (objInner.VersaoFirmware.VersaoAlta < 5) ? Enumeradores.EstadoEnviarBio.InnerAntigo :
                                     (objInner.VersaoFirmware.VersaoAlta == 5) ? Enumeradores.EstadoEnviarBio.InnerAcesso :
                                     Enumeradores.EstadoEnviarBio.InnerAtual;
            EstadoEnvioOn Estado = ExcluirUsuario[inner];
            return Estado.TratarEstadoEnvioOn(cartao);
        }

        private void ConstruirExcluir(Biometria objBiometria, Inner objInner)
        {
            ExcluirUsuario = new Dictionary<Enumeradores.EstadoEnviarBio, EstadoEnvioOn>();
            // Only InnerAtual is registered, handled by ExcluirDigital6xx with the same Inner, so
            // only VersaoAlta above 5 has a handler.
            ExcluirUsuario.Add(Enumeradores.EstadoEnviarBio.InnerAtual, new ExcluirDigital6xx(objInner));
        }
        #endregion

    }
}
