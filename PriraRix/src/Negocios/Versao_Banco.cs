/*
 * Database schema version string compared as exact text.
 */
namespace PriraRix.Negocios
{
    public struct Versao_Banco
    {  
        public const string versao_0_0_4 = "0.0.4";
    }
}
