/*
 * Chooses a fingerprint sender from the device's major firmware version and hands one card to it.
 * Each call rebuilds a dictionary holding all three senders, each bound to the given Biometria and
 * Inner, then looks up the one matching the version and returns its result.
 */
using System.Collections.Generic;
using EasyInnerSDK.Entity;
using PriraRix.Negocios.OnLine.BiometriaOnline;

namespace PriraRix.Negocios.OnLine
{
    public class EnviarDigitalOn
    {
        #region Atributos
        private Dictionary<Enumeradores.EstadoEnviarBio, EstadoEnvioOn> EnviarUsuario;
        #endregion

        #region Métodos Públicos
        public Enumeradores.RetornoBIO EstadoEnvioOn(Biometria objBiometria, Inner objInner, string cartao)
        {
            // A VersaoAlta of 4 maps to InnerAntigo, 5 to InnerAcesso, and 6 or higher to
            // InnerAtual; VersaoFirmware must already be set on the Inner.
            var inner = (objInner.VersaoFirmware.VersaoAlta < 5) ? Enumeradores.EstadoEnviarBio.InnerAntigo :
                                     (objInner.VersaoFirmware.VersaoAlta == 5) ? Enumeradores.EstadoEnviarBio.InnerAcesso :
                                     Enumeradores.EstadoEnviarBio.InnerAtual;
            ConstruirEnviar(objBiometria, objInner);
            EstadoEnvioOn Estado = EnviarUsuario[inner];
            return Estado.TratarEstadoEnvioOn(cartao);
        }

        private void ConstruirEnviar(Biometria objBiometria, Inner objInner)
        {
            // A new dictionary on every call keeps Add from failing on duplicate keys and binds
            // the senders to this call's arguments.
            EnviarUsuario = new Dictionary<Enumeradores.EstadoEnviarBio, EstadoEnvioOn>();
            EnviarUsuario.Add(Enumeradores.EstadoEnviarBio.InnerAntigo, new EnviarDigital4xx(objInner, objBiometria));
            EnviarUsuario.Add(Enumeradores.EstadoEnviarBio.InnerAcesso, new EnviarDigital5xx(objInner, objBiometria));
            EnviarUsuario.Add(Enumeradores.EstadoEnviarBio.InnerAtual, new EnviarDigital6xx(objInner, objBiometria));
        }
        #endregion

    }
}
