/*
 * Defines a LINQ to SQL DataContext that exposes one typed table per report row class, plus the
 * RelatorioHorario row class itself. Each table property calls GetTable, so a query written
 * against it is translated to SQL only when enumerated. The constructors share one static
 * attribute-based mapping source unless a caller passes another, so the Column attributes on the
 * row classes decide how result columns fill their properties. RelatorioHorario raises change
 * notifications from every setter, and the context's change tracker listens to them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace PriraRix.AcessoDados
{
    /// <summary>
    /// Inherits query translation and change tracking from DataContext; this class adds only
    /// constructors and typed table accessors.
    /// </summary>
    public class AcessoRelatoriosDataContext : DataContext
    {
        /// <summary>
        /// Created once per process and shared by every context built through the first two
        /// constructors, so attribute metadata is read once rather than once per context.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        #region Construtores
        /// <summary>
        /// Accepts whatever connection string or database file path DataContext itself accepts.
        /// </summary>
        public AcessoRelatoriosDataContext(string connection) :
            base(connection, mappingSource) { }

        /// <summary>
        /// Uses a connection object supplied by the caller instead of opening one from a string.
        /// </summary>
        public AcessoRelatoriosDataContext(IDbConnection connection) :
            base(connection, mappingSource) { }
        /// <summary>
        /// The parameter shadows the static field, so this overload and the next use the caller's
        /// mapping source, not the shared one.
        /// </summary>
        public AcessoRelatoriosDataContext(string connection,  MappingSource mappingSource) :
            base(connection, mappingSource) { }
        public AcessoRelatoriosDataContext(IDbConnection connection,  MappingSource mappingSource) :
            base(connection, mappingSource) { }
        #endregion
        /// <summary>
        /// GetTable keeps one Table instance per row type for the life of the context, so reading
        /// this property repeatedly is cheap; each query built on it runs when enumerated.
        /// </summary>
        public Table<RelatorioHorario> RelatorioHorario
        {
            get
            {
                return this.GetTable<RelatorioHorario>();
            }
        }
        public Table<RelatorioAcessos> RelatorioAcessos
        {
            get
            {
                return this.GetTable<RelatorioAcessos>();
            }
        }
        public Table<RelatorioEmpresa> RelatorioEmpresa
        {
            get
            {
                return this.GetTable<RelatorioEmpresa>();
            }
        }
        public Table<RelatorioHorariosPessoas> RelatorioHorariosPessoas
        {
            get
            {
                return this.GetTable<RelatorioHorariosPessoas>();
            }
        }
        public Table<RelatorioPresenca> RelatorioPresenca
        {
            get
            {
                return this.GetTable<RelatorioPresenca>();
            }
        }
        public Table<RelatorioHorarioPessoasCredito> RelatorioHorarioPessoasCredito
        {
            get
            {
                return this.GetTable<RelatorioHorarioPessoasCredito>();
            }
        }
        public Table<RelatorioPagamentos> RelatorioPagamentos
        {
            get
            {
                return this.GetTable<RelatorioPagamentos>();
            }
        }
        /// <summary>
        /// The property name is plural while the row type is RelatorioRecibo.
        /// </summary>
        public Table<RelatorioRecibo> RelatorioRecibos
        {
            get
            {
                return this.GetTable<RelatorioRecibo>();
            }
        }
    }
    
    /// <summary>
    /// Row type in which every row carries schedule fields (description, weekday, four horarioFaixa
    /// columns) next to company fields and two images; the Column attributes map result columns to
    /// the private fields named in Storage.
    /// </summary>
    [Table(Name = "")]
    public class RelatorioHorario : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One shared instance is reused for every PropertyChanging raise, so handlers learn which
        /// property changed only from the later PropertyChanged event.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _descHorario;

        private string _diaSemana;

        private string _horarioFaixa1;

        private string _horarioFaixa2;

        private string _horarioFaixa3;

        private string _horarioFaixa4;

        private int _codigo;

        private string _Razao;

        private string _Endereco;

        private string _Telefone;

        private string _Email;

        private string _Bairro;

        private string _Cidade;

        private string _UF;

        private byte[] _Foto;

        private byte[] _ImagemRevenda;
        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to create rows while reading results.
        /// </summary>
        public RelatorioHorario()
        {
        }
        /// <summary>
        /// Storage points LINQ to SQL at the backing field, so rows loaded by a query are filled
        /// directly and raise no change events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_descHorario", CanBeNull = false)]
        public string descHorario
        {
            get
            {
                return this._descHorario;
            }
            set
            {
                // Strings compare by value here, so setting the same text raises no events and
                // leaves the row unchanged in the tracker.
                if ((this._descHorario != value))
                {
                    this.SendPropertyChanging();
                    this._descHorario = value;
                    this.SendPropertyChanged("descHorario");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_diaSemana", CanBeNull = false)]
        public string diaSemana
        {
            get
            {
                return this._diaSemana;
            }
            set
            {
                if ((this._diaSemana != value))
                {
                    this.SendPropertyChanging();
                    this._diaSemana = value;
                    this.SendPropertyChanged("diaSemana");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_horarioFaixa1", CanBeNull = false)]
        public string horarioFaixa1
        {
            get
            {
                return this._horarioFaixa1;
            }
            set
            {
                if ((this._horarioFaixa1 != value))
                {
                    this.SendPropertyChanging();
                    this._horarioFaixa1 = value;
                    this.SendPropertyChanged("horarioFaixa1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_horarioFaixa2", CanBeNull = false)]
        public string horarioFaixa2
        {
            get
            {
                return this._horarioFaixa2;
            }
            set
            {
                if ((this._horarioFaixa2 != value))
                {
                    this.SendPropertyChanging();
                    this._horarioFaixa2 = value;
                    this.SendPropertyChanged("horarioFaixa2");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_horarioFaixa3", CanBeNull = false)]
        public string horarioFaixa3
        {
            get
            {
                return this._horarioFaixa3;
            }
            set
            {
                if ((this._horarioFaixa3 != value))
                {
                    this.SendPropertyChanging();
                    this._horarioFaixa3 = value;
                    this.SendPropertyChanged("horarioFaixa3");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_horarioFaixa4", CanBeNull = false)]
        public string horarioFaixa4
        {
            get
            {
                return this._horarioFaixa4;
            }
            set
            {
                if ((this._horarioFaixa4 != value))
                {
                    this.SendPropertyChanging();
                    this._horarioFaixa4 = value;
                    this.SendPropertyChanged("horarioFaixa4");
                }
            }
        }

        /// <summary>
        /// The only key column; with object tracking on, rows in one context that share a codigo
        /// resolve to one object, whose values come from the first row read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_codigo", IsPrimaryKey = true)]
        public int codigo
        {
            get
            {
                return this._codigo;
            }
            set
            {
                if ((this._codigo != value))
                {
                    this.SendPropertyChanging();
                    this._codigo = value;
                    this.SendPropertyChanged("codigo");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Razao", CanBeNull = false)]
        public string Razao
        {
            get
            {
                return this._Razao;
            }
            set
            {
                if ((this._Razao != value))
                {
                    this.SendPropertyChanging();
                    this._Razao = value;
                    this.SendPropertyChanged("Razao");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Endereco", CanBeNull = false)]
        public string Endereco
        {
            get
            {
                return this._Endereco;
            }
            set
            {
                if ((this._Endereco != value))
                {
                    this.SendPropertyChanging();
                    this._Endereco = value;
                    this.SendPropertyChanged("Endereco");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Telefone", CanBeNull = false)]
        public string Telefone
        {
            get
            {
                return this._Telefone;
            }
            set
            {
                if ((this._Telefone != value))
                {
                    this.SendPropertyChanging();
                    this._Telefone = value;
                    this.SendPropertyChanged("Telefone");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Email", CanBeNull = false)]
        public string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                if ((this._Email != value))
                {
                    this.SendPropertyChanging();
                    this._Email = value;
                    this.SendPropertyChanged("Email");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Bairro", CanBeNull = false)]
        public string Bairro
        {
            get
            {
                return this._Bairro;
            }
            set
            {
                if ((this._Bairro != value))
                {
                    this.SendPropertyChanging();
                    this._Bairro = value;
                    this.SendPropertyChanged("Bairro");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cidade", CanBeNull = false)]
        public string Cidade
        {
            get
            {
                return this._Cidade;
            }
            set
            {
                if ((this._Cidade != value))
                {
                    this.SendPropertyChanging();
                    this._Cidade = value;
                    this.SendPropertyChanged("Cidade");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UF", CanBeNull = false)]
        public string UF
        {
            get
            {
                return this._UF;
            }
            set
            {
                if ((this._UF != value))
                {
                    this.SendPropertyChanging();
                    this._UF = value;
                    this.SendPropertyChanged("UF");
                }
            }
        }
        /// <summary>
        /// UpdateCheck.Never leaves the image out of the optimistic concurrency comparison on
        /// update; DbType Image sets the column type used when SQL is generated from the mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Foto", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        public byte[] Foto
        {
            get
            {
                return this._Foto;
            }
            set
            {
                // Arrays compare by reference, so a new array with identical bytes still counts as
                // a change, while editing bytes inside the current array raises nothing.
                if ((this._Foto != value))
                {
                    this.SendPropertyChanging();
                    this._Foto = value;
                    this.SendPropertyChanged("Foto");
                }
            }
        }
        /// <summary>
        /// No DbType or UpdateCheck is set, so this column uses the LINQ to SQL defaults.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImagemRevenda")]
        public byte[] ImagemRevenda
        {
            get
            {
                return this._ImagemRevenda;
            }
            set
            {
                if ((this._ImagemRevenda != value))
                {
                    this.SendPropertyChanging();
                    this._ImagemRevenda = value;
                    this.SendPropertyChanged("ImagemRevenda");
                }
            }
        }

        /// <summary>
        /// PropertyChanging lets the tracker copy the row's original values before the first edit;
        /// PropertyChanged tells bound controls that a value is new.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before the field is assigned: each setter calls this first, then assigns, then
        /// calls SendPropertyChanged. Reversing that order would let the tracker record the edited
        /// value as the original.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new arguments carrying the property name on each raise; nothing is raised when
        /// no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
