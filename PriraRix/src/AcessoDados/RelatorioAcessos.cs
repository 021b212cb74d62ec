/*
 * Holds one row of a turnstile access report: the person's name, enrollment and card, the
 * turnstile, the date and time as text, the entry or exit mark, the company's letterhead fields,
 * and two images. LINQ to SQL fills it from a query result through the Column attributes, and
 * Codigo is the only key. Every setter follows the same path: it compares the new value with the
 * stored field, and only when they differ does it raise PropertyChanging, write the field, then
 * raise PropertyChanged with the property's name. The two protected Send methods are the only
 * places either event is raised.
 */
namespace PriraRix.AcessoDados
{
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;

    /// <summary>
    /// The Table and Column attributes let a LINQ to SQL DataContext materialize rows of this type.
    /// Materialization needs a parameterless constructor, which here is the implicit one, so adding
    /// a constructor with parameters would also require declaring an empty one.
    /// </summary>
    [Table(Name="")]
    public class RelatorioAcessos : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance is passed on every PropertyChanging raise, whatever property is
        /// being set. A handler can't tell from these arguments which column is about to change;
        /// only PropertyChanged carries the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Both byte array fields are compared by reference in their setters, not by content.
        /// </summary>
        private byte[] _Foto;
        private byte[] _ImagemRevenda;
        private string _CartaoPessoa;
        private string _Catraca;
        /// <summary>
        /// Storage for the key; it stays 0 until a value is set or loaded.
        /// </summary>
        private int _Codigo;
        private string _DataHora;
        private string _EmailEmpresa;
        private string _EnderecoEmpresa;
        private string _EntradaSaida;
        private string _MatriculaPessoa;
        private string _NomePessoa;
        private string _RazaoEmpresa;
        private string _TelefoneEmpresa;
        private string _BairroEmpresa;
        private string _CidadeEmpresa;
        private string _UFEmpresa;

        /// <summary>
        /// Raised before a field is overwritten. It fires only when the setter sees a real
        /// difference.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a field is overwritten, with the property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// As the primary key, Codigo is what LINQ to SQL uses for object identity. With object
        /// tracking on, rows in one result that share a Codigo resolve to the same instance, so the
        /// query behind this type must give each row its own value.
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
                // Value comparison of ints: setting 5 over 5 raises nothing, while setting 5 over
                // the default 0 raises both events.
                if (this._Codigo != value)
                {
                    // Raised before the write, so a listener can still read the old value through
                    // the getter.
                    this.SendPropertyChanging();
                    this._Codigo = value;
                    // Raised after the write, so a listener that reads Codigo gets the new value.
                    this.SendPropertyChanged("Codigo");
                }
            }
        }

        /// <summary>
        /// CanBeNull=false is a mapping declaration only. The setter itself accepts null like any
        /// other value.
        /// </summary>
        [Column(Storage="_Catraca", CanBeNull=false)]
        public string Catraca
        {
            get
            {
                return this._Catraca;
            }
            set
            {
                // String != compares contents, so assigning a different string object with the
                // same text raises no events. Replacing "A" with null does count as a change.
                if (this._Catraca != value)
                {
                    this.SendPropertyChanging();
                    this._Catraca = value;
                    this.SendPropertyChanged("Catraca");
                }
            }
        }

        [Column(Storage="_NomePessoa", CanBeNull=false)]
        public string NomePessoa
        {
            get
            {
                return this._NomePessoa;
            }
            set
            {
                if (this._NomePessoa != value)
                {
                    this.SendPropertyChanging();
                    this._NomePessoa = value;
                    this.SendPropertyChanged("NomePessoa");
                }
            }
        }

        /// <summary>
        /// Kept as a string, not a DateTime, so nothing here parses or validates it. Any ordering
        /// applied to it compares text, not points in time.
        /// </summary>
        [Column(Storage="_DataHora", CanBeNull=false)]
        public string DataHora
        {
            get
            {
                return this._DataHora;
            }
            set
            {
                if (this._DataHora != value)
                {
                    this.SendPropertyChanging();
                    this._DataHora = value;
                    this.SendPropertyChanged("DataHora");
                }
            }
        }

        /// <summary>
        /// The setter stores any text. No set of allowed entry or exit values is checked here.
        /// </summary>
        [Column(Storage="_EntradaSaida", CanBeNull=false)]
        public string EntradaSaida
        {
            get
            {
                return this._EntradaSaida;
            }
            set
            {
                if (this._EntradaSaida != value)
                {
                    this.SendPropertyChanging();
                    this._EntradaSaida = value;
                    this.SendPropertyChanged("EntradaSaida");
                }
            }
        }

        [Column(Storage="_MatriculaPessoa", CanBeNull=false)]
        public string MatriculaPessoa
        {
            get
            {
                return this._MatriculaPessoa;
            }
            set
            {
                if (this._MatriculaPessoa != value)
                {
                    this.SendPropertyChanging();
                    this._MatriculaPessoa = value;
                    this.SendPropertyChanged("MatriculaPessoa");
                }
            }
        }

        /// <summary>
        /// Being text, a card value such as "007" keeps its leading zeros and never compares equal
        /// to "7".
        /// </summary>
        [Column(Storage="_CartaoPessoa", CanBeNull=false)]
        public string CartaoPessoa
        {
            get
            {
                return this._CartaoPessoa;
            }
            set
            {
                if (this._CartaoPessoa != value)
                {
                    this.SendPropertyChanging();
                    this._CartaoPessoa = value;
                    this.SendPropertyChanged("CartaoPessoa");
                }
            }
        }

        /// <summary>
        /// Each access row carries its own copy of the company columns. Nothing in this type ties
        /// them to a shared company record.
        /// </summary>
        [Column(Storage="_RazaoEmpresa", CanBeNull=false)]
        public string RazaoEmpresa
        {
            get
            {
                return this._RazaoEmpresa;
            }
            set
            {
                if (this._RazaoEmpresa != value)
                {
                    this.SendPropertyChanging();
                    this._RazaoEmpresa = value;
                    this.SendPropertyChanged("RazaoEmpresa");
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

        [Column(Storage="_BairroEmpresa", CanBeNull=false)]
        public string BairroEmpresa
        {
            get
            {
                return this._BairroEmpresa;
            }
            set
            {
                if (this._BairroEmpresa != value)
                {
                    this.SendPropertyChanging();
                    this._BairroEmpresa = value;
                    this.SendPropertyChanged("BairroEmpresa");
                }
            }
        }

        [Column(Storage="_CidadeEmpresa", CanBeNull=false)]
        public string CidadeEmpresa
        {
            get
            {
                return this._CidadeEmpresa;
            }
            set
            {
                if (this._CidadeEmpresa != value)
                {
                    this.SendPropertyChanging();
                    this._CidadeEmpresa = value;
                    this.SendPropertyChanged("CidadeEmpresa");
                }
            }
        }

        [Column(Storage="_UFEmpresa", CanBeNull=false)]
        public string UFEmpresa
        {
            get
            {
                return this._UFEmpresa;
            }
            set
            {
                if (this._UFEmpresa != value)
                {
                    this.SendPropertyChanging();
                    this._UFEmpresa = value;
                    this.SendPropertyChanged("UFEmpresa");
                }
            }
        }

        /// <summary>
        /// Declared non-nullable for the mapping, unlike ImagemRevenda below.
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
                // Reference comparison: assigning a new array with identical bytes raises both
                // events. Changing bytes inside the current array and assigning it back raises
                // nothing.
                if (this._Foto != value)
                {
                    this.SendPropertyChanging();
                    this._Foto = value;
                    this.SendPropertyChanged("Foto");
                }
            }
        }

        /// <summary>
        /// With no CanBeNull setting, LINQ to SQL's default for a reference type lets this column
        /// be null.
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
        /// Checks for subscribers first; with none, setters only assign. Being virtual, an override
        /// changes notification for every column at once.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// The name comes from a string literal in each setter. Renaming a property without
        /// updating its literal sends a name that bindings no longer match.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // New arguments are created on every call so that each carries its own property
                // name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
