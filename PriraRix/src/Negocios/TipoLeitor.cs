/*
 * Holds the reader type codes 0 to 11. TipoLeitorDescricao uses the same member names for the
 * labels. The digit counts in QtdDigitos_TipoLeitor are looked up by a similar name, not by these
 * values.
 */
namespace PriraRix.Negocios
{
    public struct TipoLeitor
    {
        public const int CODIGO_DE_BARRAS = 0;
        public const int MAGNETICO = 1;
        public const int HID_ABATRACK_II = 2;
        public const int MOTOROLA_ABATRACK_II = 3;
        public const int WIEGAND = 4;
        public const int ACURA_ABATRACK_II = 5;
        public const int WIEGAND_FACILITYCODE = 6;
        public const int SMARTCARD_ABATRACK_II = 7;
        public const int TOPPROX_ABATRACK_II = 8;
        public const int DMP = 9;
        public const int WIEGAND_FACILITYCODE_SEMSEPARADOR = 10;
        public const int CODIGO_BARRAS_SERIAL = 11;
    }
}
