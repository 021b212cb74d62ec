/*
 * Maps each visual style name to the label shown to users. Several labels differ only in their
 * trailing number, for example Blue Model 1 and Blue Model 2, so label comparisons must be exact.
 */
namespace PriraRix.Negocios
{
    public struct EstiloLayout
    {
        public const string Office2007Black = "Black Model 1";
        public const string  Office2007Blue = "Blue Model 1";
        public const string  Office2007Silver = "Silver Model 1";
        public const string  Office2007VistaGlass = "Dinamic Model";
        public const string  Office2010Black = "Black Model 2";
        public const string  Office2010Blue = "Blue Model 2";
        public const string  Office2010Silver = "Silver Model 2";
        public const string  VisualStudio2010Blue = "Blue Model 3";
        public const string Windows7Blue = "Blue Model 4";
    }
}
