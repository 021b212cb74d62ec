/*
 * Sends one member's fingerprint templates to a biometric controller, looked up by card number.
 * TratarEstadoEnvioOn hands the card to EnviarUsuario6xx. That method loads the person's
 * templates, reshapes them for the controller's biometric type and sends them with
 * EasyInner.EnviarDigitalUsuarioBio. The SDK's integer result is returned as RetornoBIO. The
 * constructor must set objInner and objBiometria before any send.
 */
using EasyInnerSDK;
namespace PriraRix.Negocios.OnLine.BiometriaOnline
{
    class EnviarDigital6xx : EstadoEnvioOn
    {
        public EnviarDigital6xx(EasyInnerSDK.Entity.Inner inner, EasyInnerSDK.Entity.Biometria objBio)
        {
            this.objBiometria = objBio;
            this.objInner = inner;
        }

        public override EasyInnerSDK.Entity.Enumeradores.RetornoBIO TratarEstadoEnvioOn(string cartao)
        {
            return EnviarUsuario6xx(cartao);
        }

        private EasyInnerSDK.Entity.Enumeradores.RetornoBIO EnviarUsuario6xx(string Cartao)
        {
            EasyInnerSDK.Entity.Enumeradores.RetornoBIO nRetorno;
            // A TipoBiometria of 1 or 2 selects mode 0 and the 404 layout; any other value selects
            // mode 1 and the LC layout. The lookup and the send use the same flag.
            PessoasTemplates pessoaTemplate = objBiometria.ObjPessoa.BuscarPessoasTemplates(Cartao, objInner.TipoBiometria == 1 || objInner.TipoBiometria == 2 ? 0 : 1);
            if (objInner.TipoBiometria == 1 || objInner.TipoBiometria == 2)
                objBiometria.MontarTemplateFinal404(ref pessoaTemplate);
            else objBiometria.MontarTemplateLC(ref pessoaTemplate);
            // Digital2 goes out only when QtdTemplatesBio equals 2; for any other count, null is
            // passed in its place.
            nRetorno = (EasyInnerSDK.Entity.Enumeradores.RetornoBIO)EasyInner.EnviarDigitalUsuarioBio(objInner.Numero, objInner.TipoBiometria == 1 || objInner.TipoBiometria == 2 ? 0 : 1, Cartao, pessoaTemplate.Digital1, objBiometria.conf.QtdTemplatesBio == 2 ? pessoaTemplate.Digital2 : null);
            return nRetorno;
        }
    }
}
