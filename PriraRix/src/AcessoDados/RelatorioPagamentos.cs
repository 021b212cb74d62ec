/*
 * Holds one payment line: the key, the amount, the date and payer name as text, the company's
 * name, address and contact columns, and two images. LINQ to SQL writes the private fields named
 * by Storage when it builds rows. Later assignments go through setters that skip equal values and
 * otherwise raise PropertyChanging, store the value, then raise PropertyChanged. Apart from the
 * payment columns, the shape and the notification code match the other report rows field for
 * field.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
namespace PriraRix.AcessoDados
{
	/// <summary>
	/// Both interfaces let a DataContext track edits by notification rather than by keeping a
	/// snapshot of each row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class RelatorioPagamentos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The field is static, so all instances share one argument object whose empty name means
		/// that any property may change.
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
		
		private string _EmailEmpresa;
		
		private string _CidadeEmpresa;
		
		private string _UFEmpresa;
		
		private byte[] _Foto;
		
		/// <summary>
		/// Strings and images start as null and Codigo and Valor start at 0 until the row is
		/// filled.
		/// </summary>
		public RelatorioPagamentos()
		{
		}
		
		/// <summary>
		/// Codigo is the only key. With object tracking on, rows that share a Codigo resolve to one
		/// tracked instance, which keeps the first row's values.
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
				// Decimals compare by value, so changing 10.0m to 10.00m counts as equal and
				// raises nothing, even though the scale differs.
				if ((this._Valor != value))
				{
					this.SendPropertyChanging();
					this._Valor = value;
					this.SendPropertyChanged("Valor");
				}
			}
		}
		
		/// <summary>
		/// The date is kept as text, so the class does no date parsing or formatting, and the
		/// property returns exactly the string that was loaded or assigned.
		/// </summary>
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
				// Byte arrays compare by reference, so a new array with the same bytes raises both
				// events, while changing bytes in place raises none.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailEmpresa", CanBeNull=false)]
		public string EmailEmpresa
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
					this.SendPropertyChanged("EmailEmpresa");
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
				if ((this._Foto != value))
				{
					this.SendPropertyChanging();
					this._Foto = value;
					this.SendPropertyChanged("Foto");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-name arguments before a field changes. When nobody has
		/// subscribed, nothing is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new arguments carrying the property name that each setter passes in after it
		/// stores the value.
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
