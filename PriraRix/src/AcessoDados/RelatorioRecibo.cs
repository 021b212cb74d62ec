/*
 * Holds one receipt line: a payment key, the amount, the date and payer as text, an
 * amount-in-words string, a free-text note, the company columns and two images. LINQ to SQL fills
 * the private Storage fields directly when it reads a row. Later assignments pass through setters
 * that ignore equal values and otherwise raise PropertyChanging, store the value and raise
 * PropertyChanged. One property, CPFPessoa, is backed by the _EmailEmpresa field, so that field
 * holds whatever is loaded or assigned through CPFPessoa.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
namespace PriraRix.AcessoDados
{
	/// <summary>
	/// Notification through both interfaces lets a DataContext detect edits without comparing
	/// copies of each row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class RelatorioRecibo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object, with an empty name meaning any property, serves every
		/// instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Codigo;
		
		private decimal _Valor;
		
		private string _DataHora;
		
		private string _Nome;
		
		private byte[] _ImagemRevenda;
		
		private string _RazaoEmpresa;
		
		private string _EnderecoEmpresa;
		
		private string _TelefoneEmpresa;

		private string _BairroEmpresa;

		/// <summary>
		/// No EmailEmpresa property exists in this class. CPFPessoa is the only member that reads
		/// and writes this field.
		/// </summary>
		private string _EmailEmpresa;
		
		private string _CidadeEmpresa;
		
		private string _UFEmpresa;
		
		private byte[] _Foto;

		private string _ValorExtenso;

		private string _Observacao;
		
		/// <summary>
		/// Every string and image starts as null, and Codigo and Valor start at 0.
		/// </summary>
		public RelatorioRecibo()
		{
		}
		
		/// <summary>
		/// Codigo is the only key. With object tracking on, duplicate Codigo values in one result
		/// resolve to a single instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Codigo", IsPrimaryKey=true)]
		public int Codigo
		{
			get
			{
				return this._Codigo;
			}
			set
			{
				if ((this._Codigo != value))
				{
					this.SendPropertyChanging();
					this._Codigo = value;
					this.SendPropertyChanged("Codigo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valor", CanBeNull=true)]
		public decimal Valor
		{
			get
			{
				return this._Valor;
			}
			set
			{
				// The comparison is by value, so 5.0m and 5.00m are equal and reassigning one over
				// the other fires nothing.
				if ((this._Valor != value))
				{
					this.SendPropertyChanging();
					this._Valor = value;
					this.SendPropertyChanged("Valor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataHora", CanBeNull=false)]
		public string DataHora
		{
			get
			{
				return this._DataHora;
			}
			set
			{
				if ((this._DataHora != value))
				{
					this.SendPropertyChanging();
					this._DataHora = value;
					this.SendPropertyChanged("DataHora");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome", CanBeNull=false)]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				if ((this._Nome != value))
				{
					this.SendPropertyChanging();
					this._Nome = value;
					this.SendPropertyChanged("Nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImagemRevenda", CanBeNull=true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RazaoEmpresa", CanBeNull = false)]
        public string RazaoEmpresa
        {
            get
            {
                return this._RazaoEmpresa;
            }
            set
            {
                if ((this._RazaoEmpresa != value))
                {
                    this.SendPropertyChanging();
                    this._RazaoEmpresa = value;
                    this.SendPropertyChanged("RazaoEmpresa");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EnderecoEmpresa", CanBeNull = false)]
        public string EnderecoEmpresa
        {
            get
            {
                return this._EnderecoEmpresa;
            }
            set
            {
                if ((this._EnderecoEmpresa != value))
                {
                    this.SendPropertyChanging();
                    this._EnderecoEmpresa = value;
                    this.SendPropertyChanged("EnderecoEmpresa");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TelefoneEmpresa", CanBeNull = false)]
        public string TelefoneEmpresa
        {
            get
            {
                return this._TelefoneEmpresa;
            }
            set
            {
                if ((this._TelefoneEmpresa != value))
                {
                    this.SendPropertyChanging();
                    this._TelefoneEmpresa = value;
                    this.SendPropertyChanged("TelefoneEmpresa");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BairroEmpresa", CanBeNull = false)]
        public string BairroEmpresa
        {
            get
            {
                return this._BairroEmpresa;
            }
            set
            {
                if ((this._BairroEmpresa != value))
                {
                    this.SendPropertyChanging();
                    this._BairroEmpresa = value;
                    this.SendPropertyChanged("BairroEmpresa");
                }
            }
        }

		/// <summary>
		/// The mapping names no column, so LINQ to SQL maps this property to a column called
		/// CPFPessoa and stores its value in _EmailEmpresa. The change event reports the name
		/// CPFPessoa.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailEmpresa", CanBeNull=false)]
		public string CPFPessoa
		{
			get
			{
				return this._EmailEmpresa;
			}
			set
			{
				if ((this._EmailEmpresa != value))
				{
					this.SendPropertyChanging();
					this._EmailEmpresa = value;
					this.SendPropertyChanged("CPFPessoa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CidadeEmpresa", CanBeNull=false)]
		public string CidadeEmpresa
		{
			get
			{
				return this._CidadeEmpresa;
			}
			set
			{
				if ((this._CidadeEmpresa != value))
				{
					this.SendPropertyChanging();
					this._CidadeEmpresa = value;
					this.SendPropertyChanged("CidadeEmpresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UFEmpresa", CanBeNull=false)]
		public string UFEmpresa
		{
			get
			{
				return this._UFEmpresa;
			}
			set
			{
				if ((this._UFEmpresa != value))
				{
					this.SendPropertyChanging();
					this._UFEmpresa = value;
					this.SendPropertyChanged("UFEmpresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Foto", CanBeNull=false)]
		public byte[] Foto
		{
			get
			{
				return this._Foto;
			}
			set
			{
				// The array is compared by reference, so replacing it with an equal copy still
				// fires both events.
				if ((this._Foto != value))
				{
					this.SendPropertyChanging();
					this._Foto = value;
					this.SendPropertyChanged("Foto");
				}
			}
		}

        /// <summary>
        /// This text is independent of Valor. Changing Valor leaves it as it was, so both must be
        /// set to keep them in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ValorExtenso", CanBeNull = false)]
        public string ValorExtenso
        {
            get
            {
                return this._ValorExtenso;
            }
            set
            {
                if ((this._ValorExtenso != value))
                {
                    this.SendPropertyChanging();
                    this._ValorExtenso = value;
                    this.SendPropertyChanged("ValorExtenso");
                }
            }
        }

        /// <summary>
        /// Starts as null on a new instance, so assigning an empty string counts as a change and
        /// fires both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Observacao", CanBeNull = false)]
        public string Observacao
        {
            get
            {
                return this._Observacao;
            }
            set
            {
                if ((this._Observacao != value))
                {
                    this.SendPropertyChanging();
                    this._Observacao = value;
                    this.SendPropertyChanged("Observacao");
                }
            }
        }
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-name arguments just before a setter stores its new value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Reports the name each setter passes in. CPFPessoa's setter passes its own name, not the
		/// name of its backing field.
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
