/*
 * Holds one turnstile event as plain fields behind get/set properties with no checks.
 * LimparMensagem resets it so that one instance can be reused for the next event. Every value
 * except Status, Foto and PosicaoCatraca is text.
 */
using EasyInnerSDK.Entity;

namespace EasyInnerSDK.OnLine
{
    /// <summary>
    /// Descrição resumida de clsMensagem
    /// </summary>
    public class clsMensagem
    {
        private string numero;
        /// <summary>
        /// LimparMensagem leaves Status untouched, so after a reset it still holds the last state
        /// that was set.
        /// </summary>
        private EasyInnerSDK.Entity.Enumeradores.EstadosInner status;
        private string dados;
        private string descricao;
        private string exec;
        private byte[] foto;
        private string origem;
        private string complemento;
        private string cartao;
        private string nome;
        private string data;
        private string hora;
        private string permissao;
        private string inner;
        /// <summary>
        /// A new instance starts at 0 here, while LimparMensagem sets -1, so a cleared message and
        /// a fresh one differ on this field.
        /// </summary>
        private int posicaoCatraca;
        private string info;

        public string Info
        {
            get { return info; }
            set { info = value; }
        }

        public string Inner
        {
            get { return inner; }
            set { inner = value; }
        }

        public string Origem
        {
            get { return origem; }
            set { origem = value; }
        }

        public string Complemento
        {
            get { return complemento; }
            set { complemento = value; }
        }

        public string Cartao
        {
            get { return cartao; }
            set { cartao = value; }
        }

        public string Nome
        {
            get { return nome; }
            set { nome = value; }
        }

        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        public string Hora
        {
            get { return hora; }
            set { hora = value; }
        }

        public string Permissao
        {
            get { return permissao; }
            set { permissao = value; }
        }

        public string Exec
        {
            get { return exec; }
            set { exec = value; }
        }

        public string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }

        public string Dados
        {
            get { return dados; }
            set { dados = value; }
        }

        public Enumeradores.EstadosInner Status
        {
            get { return status; }
            set { status = value; }
        }

        public string Numero
        {
            get { return numero; }
            set { numero = value;  }
        }

        public byte[] Foto
        {
            get { return foto; }
            set { foto = value; }
        }

        public int PosicaoCatraca
        {
            get { return posicaoCatraca; }
            set { posicaoCatraca = value; }
        }

        /// <summary>
        /// Strings go to the empty string rather than null. After a reset, a test for null finds
        /// values, whereas a fresh instance has null in every string.
        /// </summary>
        public void LimparMensagem()
        {
            this.numero = "";
            this.dados = "";
            this.descricao = "";
            this.exec = "";
            // Foto becomes null, not an empty array, so readers must check for null before reading
            // its length.
            this.foto = null;
            this.origem = "";
            this.complemento = "";
            this.cartao = "";
            this.nome = "";
            this.data = "";
            this.hora = "";
            this.permissao = "";
            this.inner = "";
            this.info = "";
            this.posicaoCatraca = -1;
        }
    }
}
