/*
 * Display labels for three biometric reader variants, distinct from the numeric type tested when
 * sending fingerprints.
 */
namespace PriraRix.Negocios
{
    public struct TipoBiometria
    {
         public const string InnerBio = "Inner Bio";
         public const string InnerBio16Digitos = "Inner Bio 16 Dígitos";
         public const string InnerBioLC = "Inner Bio LC";
    }
}
