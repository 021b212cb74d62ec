/*
 * Holds one person's fingerprint data, as strings and as byte arrays for each controller layout.
 * Because it is a struct, it is copied on assignment, so methods that fill it take it by ref.
 */
using System;

namespace PriraRix.Negocios
{
    public struct PessoasTemplates
    {
        public Int32 codigo;
        public String nome;
        public String cartao;
        public String matricula;
        public String template1;
        public String template2;
        public Byte[] Digital1;
        public Byte[] Digital2;
        public Byte[] templateFinal400;
        public Byte[] templateFinal404;
    }
}
