/*
 * Abstract base for the per-firmware fingerprint senders; subclasses fill the protected fields in
 * their constructors and implement TratarEstadoEnvioOn for one card.
 */
using EasyInnerSDK.Entity;

namespace PriraRix.Negocios.OnLine.BiometriaOnline
{
    public abstract class EstadoEnvioOn
    {
        #region Atributos
        protected Biometria objBiometria;
        protected Inner objInner;
        protected RetornoEnvioOn RetornoOn;
        #endregion

        #region Métodos Abstratos 

        public abstract Enumeradores.RetornoBIO TratarEstadoEnvioOn(string cartao);

        #endregion
    }
}
