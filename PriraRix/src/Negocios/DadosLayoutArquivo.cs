/*
 * Holds the fixed marker strings, one per field, for a record layout pattern. AA also occurs
 * inside AAAA, so any search for the two-digit year must handle AAAA first.
 */
namespace PriraRix.Negocios
{
    public struct DadosLayoutArquivo
    {
        public const string INNER = "I";
        public const string CARTAO = "#";
        public const string MATRICULA = "U";
        public const string SEQUENCIAL = "S";
        public const string TIPO = "TTT";
        public const string DIA = "DD";
        public const string MES = "MM";
        public const string ANO4 = "AAAA";
        public const string ANO2 = "AA";
        public const string HORA = "HH";
        public const string MINUTO = "NN";
        public const string SEGUNDO = "EE";
    }
}
