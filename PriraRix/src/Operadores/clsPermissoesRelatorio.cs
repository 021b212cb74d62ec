/*
 * Holds six independent boolean flags, each behind a get/set property with no validation or side
 * effects, so a new instance has all of them false until a caller sets them.
 */
namespace PriraRix.Operadores
{
    /// <summary>
    /// Nothing here links the flags: setting one never changes another, and what a true value means
    /// is left to the code that reads them.
    /// </summary>
    public class clsPermissoesRelatorio
    {
        /// <summary>
        /// Each backing field is read and written only through its matching property below.
        /// </summary>
        private bool horarios;

        private bool pessoasHorarios;

        private bool pessoasCreditos;

        private bool marcacoes;

        private bool listadePresenca;

        private bool pagamentosPessoas;

        public bool PagamentosPessoas
        {
            get
            {
                return this.pagamentosPessoas;
            }
            set
            {
                this.pagamentosPessoas = value;
            }
        }

        public bool ListadePresenca
        {
            get
            {
                return this.listadePresenca;
            }
            set
            {
                this.listadePresenca = value;
            }
        }

        public bool Marcacoes
        {
            get
            {
                return this.marcacoes;
            }
            set
            {
                this.marcacoes = value;
            }
        }

        public bool PessoasCreditos
        {
            get
            {
                return this.pessoasCreditos;
            }
            set
            {
                this.pessoasCreditos = value;
            }
        }

        public bool PessoasHorarios
        {
            get
            {
                return this.pessoasHorarios;
            }
            set
            {
                this.pessoasHorarios = value;
            }
        }

        public bool Horarios
        {
            get
            {
                return this.horarios;
            }
            set
            {
                this.horarios = value;
            }
        }
    }
}
