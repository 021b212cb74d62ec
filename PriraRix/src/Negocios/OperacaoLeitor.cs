/*
 * Holds the reader operating modes 0 to 4. OperacaoLeitorDescricao keeps the matching labels under
 * the same member names.
 */
namespace PriraRix.Negocios
{
    public struct OperacaoLeitor
    {
        /// <summary>
        /// Zero turns the reader off and is also the value of any unset int.
        /// </summary>
        public const int DESATIVADO = 0;
        public const int SOMENTE_ENTRADA = 1;
        public const int SOMENTE_SAIDA = 2;
        public const int ENTRADA_SAIDA = 3;
        public const int SAIDA_ENTRADA = 4;
    }

    /// <summary>
    /// Labels paired by member name with the codes in OperacaoLeitor.
    /// </summary>
    public struct OperacaoLeitorDescricao
    {
        public const string DESATIVADO = "Desativado";
        public const string SOMENTE_ENTRADA = "Somente para entrada";
        public const string SOMENTE_SAIDA = "Somente para saída";
        public const string ENTRADA_SAIDA = "Entrada e saída";
        public const string SAIDA_ENTRADA = "Saída e entrada";
    }
}
