/*
 * Firmware version fields reported by the Inner, held as settable bytes plus one 16-bit value.
 */
using System;

namespace PriraRix.Entity
{
    /// <summary>
    /// Versão de firmware informada pela Inner.
    /// </summary>
    public class Firmware
    {
        public byte Linha { get; set; }
        public Int16 Variacao { get; set; }
        /// <summary>
        /// At 6 or more, Biometria.verificaFIM uses the 6xx model reading.
        /// </summary>
        public byte VersaoAlta { get; set; }
        public byte VersaoBaixa { get; set; }
        public byte VersaoSufixo { get; set; }
        public byte InnerAcessoBio { get; set; }
        public byte TipoModuloBio { get; set; }
    }
}
