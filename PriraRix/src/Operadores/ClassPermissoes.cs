/*
 * Holds permission flags as plain boolean properties with no checks or logic. The base class has
 * five flags and the derived class adds eight, so one derived instance exposes all thirteen, each
 * false until its setter is called.
 */
namespace PriraRix.Operadores
{
    /// <summary>
    /// Each property reads and writes only its own backing field, so setting one flag never changes
    /// another.
    /// </summary>
    public class clsPermissoesEvento
    {
        private bool excluir = false;
        private bool incluir = false;
        private bool consultar = false;
        private bool alterar = false;
        /// <summary>
        /// This field has no initializer, unlike the four above it, but a bool field still defaults
        /// to false.
        /// </summary>
        private bool configuracao;

        public bool Consultar
        {
            get { return consultar; }
            set { consultar = value; }
        }

        public bool Alterar
        {
            get { return alterar; }
            set { alterar = value; }
        }

        public bool Excluir
        {
            get { return excluir; }
            set { excluir = value; }
        }

        public bool Incluir
        {
            get { return incluir; }
            set { incluir = value; }
        }

        public bool Configuracao
        {
            get { return configuracao; }
            set { configuracao = value; }
        } 
    }

    /// <summary>
    /// Because it inherits the five base flags, code that takes the base type can also take this
    /// class.
    /// </summary>
    public class clsPermissoesGerais : clsPermissoesEvento
    {
        private bool importacao;
        private bool exportacao;
        private bool parar;
        private bool iniciar;
        private bool liberarCatraca;
        /// <summary>
        /// This flag is kept apart from the inherited Excluir, and nothing here links the two
        /// values.
        /// </summary>
        private bool permissaoExcluirComBilhete;
        private bool cadastrarDigitais;
        private bool pagamentos;

        public bool Importacao
        {
            get { return importacao; }
            set { importacao = value; }
        }

        public bool Exportacao
        {
            get { return exportacao; }
            set { exportacao = value; }
        }

        public bool Parar
        {
            get { return parar; }
            set { parar = value; }
        }

        public bool Iniciar
        {
            get { return iniciar; }
            set { iniciar = value; }
        }

        public bool LiberarCatraca
        {
            get { return liberarCatraca; }
            set { liberarCatraca = value; }
        }

        public bool PermissaoExcluirComBilhete
        {
            get { return permissaoExcluirComBilhete; }
            set { permissaoExcluirComBilhete = value; }
        }

        public bool CadastrarDigitais
        {
            get { return cadastrarDigitais; }
            set { cadastrarDigitais = value; }
        }

        public bool Pagamentos
        {
            get { return pagamentos; }
            set { pagamentos = value; }
        }
    }
}
