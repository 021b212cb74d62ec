/*
 * Labels for automatic or manual entry.
 */
namespace PriraRix.Negocios
{
    public struct TipoEntrada
    {
        public const string Automatica = "Automática";
        public const string Manual = "Manual";
    }
}
