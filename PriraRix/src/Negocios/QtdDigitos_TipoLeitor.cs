/*
 * Holds the number of digits for each reader type. Several values repeat, such as 10 and 14, so a
 * count cannot identify a reader type. The code for a type comes from TipoLeitor.
 */
namespace PriraRix.Negocios
{
    public struct QtdDigitos_TipoLeitor
    {
        public const int CODIGO_BARRAS = 0;
        public const int TARJA_MAGNETICA = 1;
        public const int HID_ABATRACK_II = 8;
        public const int MOTOROLA_ABATRACK_II = 10;
        /// <summary>
        /// For example, the reader with code 4 in TipoLeitor reads 6 digits here.
        /// </summary>
        public const int WIEGAND = 6;
        public const int ACURA_ABATRACK_II = 14;
        public const int WIEGAND_FACILITYCODE = 10;
        public const int SMARTCARD_ABATRACK_II = 10;
        public const int TOPPROX_ABATRACK_II = 14;
        public const int DMP = 10;
        public const int WIEGAND_FACILITYCODE_SEMSEPARADOR = 8;
    }
}
