/*
 * Event data carrying one boolean flag, set by the constructor and readable or changeable
 * afterward through Inicia.
 */
using System;

namespace PriraRix.Negocios
{
    public class OnInicioAplicacaoEventArgs : EventArgs
    {
        private bool inicia;

        public bool Inicia
        {
            get { return inicia; }
            set { inicia = value; }
        }

        public OnInicioAplicacaoEventArgs(bool inicio)
        {
            inicia = inicio;
        }
    }
}
