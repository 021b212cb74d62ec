/*
 * Holds the company record used to head reports: corporate name, address, neighborhood, city,
 * state, phone, email and two images, keyed by Codigo. LINQ to SQL fills it through the Column
 * attributes, using the implicit parameterless constructor. Each setter compares the incoming
 * value with its field and, only on a difference, raises PropertyChanging, writes the field and
 * then raises PropertyChanged with the property name. Both events are raised only through the two
 * protected Send methods at the end.
 */
namespace PriraRix.AcessoDados
{
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;

    /// <summary>
    /// The Table and Column attributes drive LINQ to SQL materialization. Keep a parameterless
    /// constructor available if any other constructor is added.
    /// </summary>
    [Table(Name="")]
    public class RelatorioEmpresa : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every PropertyChanging raise, so these arguments never identify which column
        /// is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private string _Bairro;
        private string _Cidade;
        private int _Codigo;
        private string _EmailEmpresa;
        private string _EnderecoEmpresa;
        /// <summary>
        /// Both image fields are compared by reference in their setters, not by content.
        /// </summary>
        private byte[] _Foto;
        private byte[] _ImagemRevenda;
        private string _RazaoSocial;
        private string _TelefoneEmpresa;
        private string _UF;

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The primary key that LINQ to SQL uses for identity. With tracking on, rows sharing a
        /// Codigo come back as one instance.
        /// </summary>
        [Column(Storage="_Codigo", IsPrimaryKey=true)]
        public int Codigo
        {
            get
            {
                return this._Codigo;
            }
            set
            {
                // Int comparison: 1 over 1 raises nothing; 1 over the default 0 raises both
                // events.
                if (this._Codigo != value)
                {
                    // Raised before the write so listeners can still read the old value.
                    this.SendPropertyChanging();
                    this._Codigo = value;
                    // Raised after the write, so the getter already returns the new value.
                    this.SendPropertyChanged("Codigo");
                }
            }
        }

        /// <summary>
        /// Bound under the name RazaoSocial. The other report rows in this namespace use
        /// RazaoEmpresa, so a binding written for one type can't be reused on this one by name.
        /// </summary>
        [Column(Storage="_RazaoSocial", CanBeNull=false)]
        public string RazaoSocial
        {
            get
            {
                return this._RazaoSocial;
            }
            set
            {
                // Content comparison of strings: assigning the same text again raises no events.
                if (this._RazaoSocial != value)
                {
                    this.SendPropertyChanging();
                    this._RazaoSocial = value;
                    this.SendPropertyChanged("RazaoSocial");
                }
            }
        }

        [Column(Storage="_EnderecoEmpresa", CanBeNull=false)]
        public string EnderecoEmpresa
        {
            get
            {
                return this._EnderecoEmpresa;
            }
            set
            {
                if (this._EnderecoEmpresa != value)
                {
                    this.SendPropertyChanging();
                    this._EnderecoEmpresa = value;
                    this.SendPropertyChanged("EnderecoEmpresa");
                }
            }
        }

        [Column(Storage="_TelefoneEmpresa", CanBeNull=false)]
        public string TelefoneEmpresa
        {
            get
            {
                return this._TelefoneEmpresa;
            }
            set
            {
                if (this._TelefoneEmpresa != value)
                {
                    this.SendPropertyChanging();
                    this._TelefoneEmpresa = value;
                    this.SendPropertyChanged("TelefoneEmpresa");
                }
            }
        }

        [Column(Storage="_EmailEmpresa", CanBeNull=false)]
        public string EmailEmpresa
        {
            get
            {
                return this._EmailEmpresa;
            }
            set
            {
                if (this._EmailEmpresa != value)
                {
                    this.SendPropertyChanging();
                    this._EmailEmpresa = value;
                    this.SendPropertyChanged("EmailEmpresa");
                }
            }
        }

        /// <summary>
        /// Named Bairro, Cidade and UF here, without the Empresa suffix the other report rows use.
        /// Bindings must use the name of the type they read.
        /// </summary>
        [Column(Storage="_Bairro", CanBeNull=false)]
        public string Bairro
        {
            get
            {
                return this._Bairro;
            }
            set
            {
                if (this._Bairro != value)
                {
                    this.SendPropertyChanging();
                    this._Bairro = value;
                    this.SendPropertyChanged("Bairro");
                }
            }
        }

        [Column(Storage="_Cidade", CanBeNull=false)]
        public string Cidade
        {
            get
            {
                return this._Cidade;
            }
            set
            {
                if (this._Cidade != value)
                {
                    this.SendPropertyChanging();
                    this._Cidade = value;
                    this.SendPropertyChanged("Cidade");
                }
            }
        }

        /// <summary>
        /// Text with no length or value check, so any string is stored as given.
        /// </summary>
        [Column(Storage="_UF", CanBeNull=false)]
        public string UF
        {
            get
            {
                return this._UF;
            }
            set
            {
                if (this._UF != value)
                {
                    this.SendPropertyChanging();
                    this._UF = value;
                    this.SendPropertyChanged("UF");
                }
            }
        }

        /// <summary>
        /// Declared non-nullable for the mapping; the setter itself still accepts null.
        /// </summary>
        [Column(Storage="_Foto", CanBeNull=false)]
        public byte[] Foto
        {
            get
            {
                return this._Foto;
            }
            set
            {
                // Reference comparison: a new array with identical bytes raises both events.
                // Editing the current array in place and assigning it back raises nothing.
                if (this._Foto != value)
                {
                    this.SendPropertyChanging();
                    this._Foto = value;
                    this.SendPropertyChanged("Foto");
                }
            }
        }

        /// <summary>
        /// No CanBeNull setting, so LINQ to SQL treats this reference column as nullable by
        /// default.
        /// </summary>
        [Column(Storage="_ImagemRevenda")]
        public byte[] ImagemRevenda
        {
            get
            {
                return this._ImagemRevenda;
            }
            set
            {
                if (this._ImagemRevenda != value)
                {
                    this.SendPropertyChanging();
                    this._ImagemRevenda = value;
                    this.SendPropertyChanged("ImagemRevenda");
                }
            }
        }

        /// <summary>
        /// Invoked only when there are subscribers. Being virtual, an override affects every
        /// property setter together.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// The name passed in is a literal in each setter and must match the property name for
        /// bindings to refresh.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
