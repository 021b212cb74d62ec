/*
 * Holds the output modes of a reader's relay or turnstile and their display labels. Acionamento
 * has integer codes 0 to 9, and AcionamentoDescricao has the matching Portuguese text under the
 * same member names. A code and its label are paired only by sharing a name, so adding a mode
 * means adding both constants.
 */
using System;

namespace PriraRix.Negocios
{
    public struct Acionamento
    {
        /// <summary>
        /// Zero marks an unused output, so it is also the value of an unset Int32 field.
        /// </summary>
        public const Int32 NAO_UTILIZADO = 0;
        public const Int32 CATRACA_ENTRADA_SAIDA = 1;
        public const Int32 CATRACA_ENTRADA = 2;
        public const Int32 CATRACA_SAIDA = 3;
        public const Int32 SIRENE = 4;
        public const Int32 REVISTA = 5;
        public const Int32 CATRACA_ENTRADA_COM_SAIDA_LIBERADA = 6;
        public const Int32 CATRACA_SAIDA_COM_ENTRADA_LIBERADA = 7;
        public const Int32 CATRACA_LIBERADA_AMBOS_SENTIDOS = 8;
        public const Int32 CATRACA_BILHETE_GERADO_GIRO = 9;
    }

    public struct AcionamentoDescricao
    {
        public const string NAO_UTILIZADO = "Não utilizado";
        public const string CATRACA_ENTRADA_SAIDA = "Controla Entrada e Saída";
        public const string CATRACA_ENTRADA = "Somente para Entrada";
        public const string CATRACA_SAIDA = "Somente para Saída";
        public const string SIRENE = "Sirene";
        public const string REVISTA = "Revista";
        public const string CATRACA_ENTRADA_COM_SAIDA_LIBERADA = "Controla Entrada com Saída Liberada";
        public const string CATRACA_SAIDA_COM_ENTRADA_LIBERADA = "Controla Saída com Entrada Liberada";
        public const string CATRACA_LIBERADA_AMBOS_SENTIDOS = "Liberada em ambos os sentidos";
        /// <summary>
        /// The longest label; any fixed-width display of these texts must fit it.
        /// </summary>
        public const string CATRACA_BILHETE_GERADO_GIRO = "Catraca liberada em ambos os sentidos e bilhete é gerado conforme giro da catraca";
    }
}
