/*
 * Card format code; only the value 1 is defined here.
 */
using System;

namespace PriraRix.Negocios
{
    public struct PadraoCartao
    {
        public const Int32 PADRAO_LIVRE = 1;
    }
}
