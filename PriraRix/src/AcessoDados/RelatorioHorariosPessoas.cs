/*
 * Holds one row of a member schedule report: the member's name, card and enrollment, the schedule
 * and profile descriptions, start and end dates kept as text, a credit count and an access
 * permission, plus the company's letterhead fields and two images. LINQ to SQL fills it through
 * the Column attributes using the declared parameterless constructor, and Codigo is the only key.
 * Each setter compares the incoming value with its field and, only on a difference, raises
 * PropertyChanging, writes the field and then raises PropertyChanged with the property name. Bound
 * views therefore refresh only on real changes, and both events go through the two protected Send
 * methods.
 */
namespace PriraRix.AcessoDados
{
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;

    /// <summary>
    /// The Table and Column attributes let a LINQ to SQL DataContext build instances of this type
    /// from query results.
    /// </summary>
    [Table(Name="")]
    public class RelatorioHorariosPessoas : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is reused for every PropertyChanging raise, so handlers can't learn from it
        /// which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private string _BairroEmpresa;
        private string _CartaoPessoa;
        private string _DescricaoHorario;
        private string _DescricaoPerfil;
        /// <summary>
        /// Both dates are stored as strings, so no parsing, range check or ordering between them
        /// happens here.
        /// </summary>
        private string _DtInicio;
        private string _DtFim;
        private string _EmailEmpresa;
        private string _EnderecoEmpresa;
        /// <summary>
        /// The image fields are compared by reference in their setters, not byte by byte.
        /// </summary>
        private byte[] _Foto;
        private byte[] _ImagemRevenda;
        private string _MatriculaPessoa;
        private string _NomePessoa;
        private string _RazaoEmpresa;
        private string _TelefoneEmpresa;
        /// <summary>
        /// The key field; it starts at 0 until set or loaded.
        /// </summary>
        private int _Codigo;
        private string _CidadeEmpresa;
        private string _UFEmpresa;
        /// <summary>
        /// A plain int, so it can't hold null and starts at 0.
        /// </summary>
        private int _QtdCredito;
        private string _PermissaoAcesso;

        /// <summary>
        /// Raised before a field changes, and only when the new value differs.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a field changes, carrying the property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The empty body leaves every field at its default: strings and arrays null, Codigo and
        /// QtdCredito 0. LINQ to SQL needs this parameterless constructor to materialize rows, so
        /// it must stay if other constructors are added.
        /// </summary>
        public RelatorioHorariosPessoas()
        {
        }

        /// <summary>
        /// The primary key. With object tracking on, rows in one result that share a Codigo resolve
        /// to the same instance, so each row needs its own value.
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
                // Int comparison: 7 over 7 raises nothing; 7 over 0 raises both events.
                if (this._Codigo != value)
                {
                    // Raised before the write so listeners can still read the old value.
                    this.SendPropertyChanging();
                    this._Codigo = value;
                    // Raised after the write, so the getter returns the new value.
                    this.SendPropertyChanged("Codigo");
                }
            }
        }

        /// <summary>
        /// CanBeNull=false is only a mapping declaration; this setter accepts null.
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
                // String != compares contents, so the same text assigned again raises no events.
                if (this._NomePessoa != value)
                {
                    this.SendPropertyChanging();
                    this._NomePessoa = value;
                    this.SendPropertyChanged("NomePessoa");
                }
            }
        }

        /// <summary>
        /// Being text, a card value such as "007" keeps its leading zeros and differs from "7".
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

        [Column(Storage="_DescricaoHorario", CanBeNull=false)]
        public string DescricaoHorario
        {
            get
            {
                return this._DescricaoHorario;
            }
            set
            {
                if (this._DescricaoHorario != value)
                {
                    this.SendPropertyChanging();
                    this._DescricaoHorario = value;
                    this.SendPropertyChanged("DescricaoHorario");
                }
            }
        }

        [Column(Storage="_DescricaoPerfil", CanBeNull=false)]
        public string DescricaoPerfil
        {
            get
            {
                return this._DescricaoPerfil;
            }
            set
            {
                if (this._DescricaoPerfil != value)
                {
                    this.SendPropertyChanging();
                    this._DescricaoPerfil = value;
                    this.SendPropertyChanged("DescricaoPerfil");
                }
            }
        }

        /// <summary>
        /// Nothing here checks that DtInicio comes before DtFim. As strings, any ordering of them
        /// compares characters, not dates.
        /// </summary>
        [Column(Storage="_DtInicio", CanBeNull=false)]
        public string DtInicio
        {
            get
            {
                return this._DtInicio;
            }
            set
            {
                if (this._DtInicio != value)
                {
                    this.SendPropertyChanging();
                    this._DtInicio = value;
                    this.SendPropertyChanged("DtInicio");
                }
            }
        }

        /// <summary>
        /// Stored as given; an empty or unparseable value is accepted by the setter.
        /// </summary>
        [Column(Storage="_DtFim", CanBeNull=false)]
        public string DtFim
        {
            get
            {
                return this._DtFim;
            }
            set
            {
                if (this._DtFim != value)
                {
                    this.SendPropertyChanging();
                    this._DtFim = value;
                    this.SendPropertyChanged("DtFim");
                }
            }
        }

        /// <summary>
        /// The column has no CanBeNull setting, but the property is an int, so a null from the
        /// query can't be held here and the source must supply a number. No range check is made, so
        /// negative counts are stored as given.
        /// </summary>
        [Column(Storage="_QtdCredito")]
        public int QtdCredito
        {
            get
            {
                return this._QtdCredito;
            }
            set
            {
                // For example, 3 changed to 2 raises both events, while 3 assigned again raises
                // none.
                if (this._QtdCredito != value)
                {
                    this.SendPropertyChanging();
                    this._QtdCredito = value;
                    this.SendPropertyChanged("QtdCredito");
                }
            }
        }

        /// <summary>
        /// Kept as free text rather than a flag. The setter checks no set of permitted values.
        /// </summary>
        [Column(Storage="_PermissaoAcesso", CanBeNull=false)]
        public string PermissaoAcesso
        {
            get
            {
                return this._PermissaoAcesso;
            }
            set
            {
                if (this._PermissaoAcesso != value)
                {
                    this.SendPropertyChanging();
                    this._PermissaoAcesso = value;
                    this.SendPropertyChanged("PermissaoAcesso");
                }
            }
        }

        /// <summary>
        /// The company columns repeat on every schedule row. Nothing here links them to one shared
        /// company record.
        /// </summary>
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
        /// Declared non-nullable for the mapping, unlike ImagemRevenda; the setter itself doesn't
        /// reject null.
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
                // Reference comparison: a fresh array with identical bytes still raises both
                // events. Changes made inside the current array and assigned back raise nothing.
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
        /// With no subscribers, setters just assign. Being virtual, an override changes
        /// notification for all properties at once.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// The name is a literal in each setter; it must match the property name for data bindings
        /// to refresh.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // A new arguments object is created per call so that each carries its own name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
