/*
 * Holds the display labels for reader types, paired by member name with the codes in TipoLeitor.
 * For example, DMP is code 9 there and has 10 digits in QtdDigitos_TipoLeitor. Each label stands
 * in for a code only through that shared name.
 */
namespace PriraRix.Negocios
{
    public struct TipoLeitorDescricao
    {
        public const string CODIGO_DE_BARRAS = "Código de Barras";
        public const string MAGNETICO = "Magnético";
        public const string HID_ABATRACK_II = "HID Abatrack II";
        public const string MOTOROLA_ABATRACK_II = "Motorola Abatrack II";
        public const string WIEGAND = "Wiegand";
        public const string ACURA_ABATRACK_II = "Acura Abatrack II";
        public const string WIEGAND_FACILITYCODE = "Wiegand FacilityCode";
        public const string SMARTCARD_ABATRACK_II = "SmartCard Abatrack II";
        public const string TOPPROX_ABATRACK_II = "TopProx Abatrack II";
        public const string DMP = "DMP";
        public const string WIEGAND_FACILITYCODE_SEMSEPARADOR = "Wiegand FacilityCode Sem Separador";
        /// <summary>
        /// QtdDigitos_TipoLeitor has no digit count for this code 11 entry.
        /// </summary>
        public const string CODIGO_BARRAS_SERIAL = "Codigo Barras serial";
    }
}
