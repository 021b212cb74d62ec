/*
 * Pairs a card number string with an integer schedule code.
 */
using System;

namespace PriraRix.Negocios
{
    public struct PessoasHorarios
    {
        public string cartao;
        public Int32 horario;
    }
}
