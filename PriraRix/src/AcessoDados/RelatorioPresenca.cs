/*
 * Holds one row of an attendance report: a person's code, name and profile, the time of an
 * attendance mark as text, the company's letterhead fields, and two images. LINQ to SQL fills it
 * through the Column attributes using the implicit parameterless constructor, with CodigoPessoa as
 * the only key. Each setter compares the incoming value with its field and, only when they differ,
 * raises PropertyChanging, writes the field and raises PropertyChanged with the property name.
 * Both events go through the two protected Send methods at the end.
 */
namespace PriraRix.AcessoDados
{
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;

    /// <summary>
    /// The Table and Column attributes drive LINQ to SQL materialization. If a constructor with
    /// parameters is ever added, an empty one must be declared too.
    /// </summary>
    [Table(Name="")]
    public class RelatorioPresenca : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared across every PropertyChanging raise, so it never identifies which property is
        /// about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Key storage; it stays 0 until set or loaded.
        /// </summary>
        private int _CodigoPessoa;
        private string _NomePessoa;
        private string _PerfilPessoa;
        private string _DataHoraMarcacao;
        private string _RazaoEmpresa;
        private string _EnderecoEmpresa;
        private string _TelefoneEmpresa;
        private string _EmailEmpresa;
        private string _BairroEmpresa;
        private string _CidadeEmpresa;
        private string _UFEmpresa;
        /// <summary>
        /// Both image fields are compared by reference in their setters, not by content.
        /// </summary>
        private byte[] _Foto;
        private byte[] _ImagemRevenda;

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The key here is the person's code. With object tracking on, rows in one result that
        /// share a CodigoPessoa resolve to a single instance, so a tracked query must return at
        /// most one row per value of it.
        /// </summary>
        [Column(Storage="_CodigoPessoa", IsPrimaryKey=true)]
        public int CodigoPessoa
        {
            get
            {
                return this._CodigoPessoa;
            }
            set
            {
                // Int comparison: 12 over 12 raises nothing; 12 over 0 raises both events.
                if (this._CodigoPessoa != value)
                {
                    // Raised before the write so listeners still see the old value.
                    this.SendPropertyChanging();
                    this._CodigoPessoa = value;
                    // Raised after the write, so the getter returns the new value.
                    this.SendPropertyChanged("CodigoPessoa");
                }
            }
        }

        /// <summary>
        /// CanBeNull=false is a mapping declaration; the setter accepts null like any other value.
        /// </summary>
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
        /// Free text, stored as given with no check against a set of profiles.
        /// </summary>
        [Column(Storage="_PerfilPessoa", CanBeNull=false)]
        public string PerfilPessoa
        {
            get
            {
                return this._PerfilPessoa;
            }
            set
            {
                if (this._PerfilPessoa != value)
                {
                    this.SendPropertyChanging();
                    this._PerfilPessoa = value;
                    this.SendPropertyChanged("PerfilPessoa");
                }
            }
        }

        /// <summary>
        /// The mark's date and time are a string, so nothing here parses it. Any sorting on it
        /// compares characters, not moments in time.
        /// </summary>
        [Column(Storage="_DataHoraMarcacao", CanBeNull=false)]
        public string DataHoraMarcacao
        {
            get
            {
                return this._DataHoraMarcacao;
            }
            set
            {
                // Content comparison: the same text assigned again raises nothing, while a
                // different text or null raises both events.
                if (this._DataHoraMarcacao != value)
                {
                    this.SendPropertyChanging();
                    this._DataHoraMarcacao = value;
                    this.SendPropertyChanged("DataHoraMarcacao");
                }
            }
        }

        /// <summary>
        /// The company columns travel on every attendance row. Nothing in this type links them to
        /// one shared company record.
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
                // Reference comparison: a new array with identical bytes raises both events. An
                // array edited in place and assigned back raises none.
                if (this._Foto != value)
                {
                    this.SendPropertyChanging();
                    this._Foto = value;
                    this.SendPropertyChanged("Foto");
                }
            }
        }

        /// <summary>
        /// No CanBeNull setting, so LINQ to SQL's default for reference types allows null here.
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
        /// Invoked only when something is subscribed. Being virtual, an override changes
        /// notification for every setter together.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// The name comes from a literal in each setter and must match the property name, or
        /// bindings won't refresh for that property.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // A new arguments object is created on each call to carry that call's property
                // name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
