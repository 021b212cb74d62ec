/*
 * Pairs two values of any types; the constructor sets both, and either can be changed later.
 */
using System;

namespace PriraRix.MixModels
{
    public class Mix1<T1, T2>
    {
        public Mix1(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T1 Item1 { get; set; }

        public T2 Item2 { get; set; }
    }
}
