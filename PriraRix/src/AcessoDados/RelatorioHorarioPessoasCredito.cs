/*
 * Holds one row of the credit-entry report as a plain object whose columns LINQ to SQL fills
 * through the Storage fields named in each ColumnAttribute. Because of this, loading writes the
 * private fields directly and raises no events. Later assignments go through the setters, which
 * compare old and new values, raise PropertyChanging with a shared empty-name argument, store the
 * value and then raise PropertyChanged with the property's own name. Member columns, company
 * address columns and two images sit side by side in one flat row, so one instance carries all the
 * values of a single report line.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
namespace PriraRix.AcessoDados
{
	/// <summary>
	/// Implements both change-notification interfaces so a DataContext can learn of an edit just
	/// before it happens, instead of keeping a copy of every loaded row to compare against.
	/// Bindings can also refresh from PropertyChanged.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class RelatorioHorarioPessoasCredito : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Every change on every instance shares this one object. Its empty name tells listeners
		/// that any property may be about to change, and sharing it avoids allocating arguments on
		/// each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Codigo;
		
		private string _NomePessoa;
		
		private string _MatriculaPessoa;
		
		private string _CartaoPessoa;

		private int? _QtdeCredito;

		private string _TipoEnttrada;

		private string _Data;

		private string _RazaoEmpresa;

		private string _EnderecoEmpresa;

		private string _TelefoneEmpresa;

		private string _EmailEmpresa;

		private string _BairroEmpresa;

		private string _CidadeEmpresa;

		private string _UFEmpresa;

		private byte[] _Foto;

		private byte[] _ImagemRevenda;

		/// <summary>
		/// Leaves every field at its default: strings and images stay null and Codigo and
		/// QtdeCredito stay 0 until a query or a caller fills them.
		/// </summary>
		public RelatorioHorarioPessoasCredito()
		{
		}
		
		/// <summary>
		/// Codigo is the only key column. With object tracking on, the DataContext resolves rows by
		/// it, so two result rows that both carry Codigo 7 come back as the same instance, holding
		/// the first row's values.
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
				// The guard makes assigning the same value a no-op, so no events fire and the row
				// is not marked as changed. Strings are compared by content here.
				if ((this._Codigo != value))
				{
					// PropertyChanging must come before the store so a listener can still read the
					// old value. PropertyChanged follows once the new value is in place.
					this.SendPropertyChanging();
					this._Codigo = value;
					this.SendPropertyChanged("Codigo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomePessoa", CanBeNull=false)]
		public string NomePessoa
		{
			get
			{
				return this._NomePessoa;
			}
			set
			{
				if ((this._NomePessoa != value))
				{
					this.SendPropertyChanging();
					this._NomePessoa = value;
					this.SendPropertyChanged("NomePessoa");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MatriculaPessoa", CanBeNull = false)]
		public string MatriculaPessoa
		{
			get
			{
				return this._MatriculaPessoa;
			}
			set
			{
				if ((this._MatriculaPessoa != value))
				{
					this.SendPropertyChanging();
					this._MatriculaPessoa = value;
					this.SendPropertyChanged("MatriculaPessoa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CartaoPessoa", CanBeNull=false)]
		public string CartaoPessoa
		{
			get
			{
				return this._CartaoPessoa;
			}
			set
			{
				if ((this._CartaoPessoa != value))
				{
					this.SendPropertyChanging();
					this._CartaoPessoa = value;
					this.SendPropertyChanged("CartaoPessoa");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_QtdeCredito", CanBeNull = true)]
		public int QtdeCredito
		{
			get
			{
				return this._QtdeCredito ?? 0;
			}
			set
			{
				// This is an int column, so an unset row reads 0, and assigning 0 on a fresh
				// instance raises no events.
				if (((this._QtdeCredito ?? 0) != value))
				{
					this.SendPropertyChanging();
					this._QtdeCredito = value;
					this.SendPropertyChanged("QtdeCredito");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TipoEnttrada", CanBeNull = false)]
		public string TipoEnttrada
		{
			get
			{
				return this._TipoEnttrada;
			}
			set
			{
				if ((this._TipoEnttrada != value))
				{
					this.SendPropertyChanging();
					this._TipoEnttrada = value;
					this.SendPropertyChanged("TipoEnttrada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Data", CanBeNull=false)]
		public string Data
		{
			get
			{
				return this._Data;
			}
			set
			{
				if ((this._Data != value))
				{
					this.SendPropertyChanging();
					this._Data = value;
					this.SendPropertyChanged("Data");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EmailEmpresa", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CidadeEmpresa", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UFEmpresa", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Foto", CanBeNull = false)]
        public byte[] Foto
        {
            get
            {
                return this._Foto;
            }
            set
            {
                // Arrays compare by reference. Assigning a new array with identical bytes still
                // raises both events, while editing bytes inside the current array raises none and
                // goes unnoticed by listeners.
                if ((this._Foto != value))
                {
                    this.SendPropertyChanging();
                    this._Foto = value;
                    this.SendPropertyChanged("Foto");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImagemRevenda", CanBeNull = true)]
        public byte[] ImagemRevenda
        {
            get
            {
                return this._ImagemRevenda;
            }
            set
            {
                // The same reference rule as Foto applies. Assigning null over null is a no-op.
                if ((this._ImagemRevenda != value))
                {
                    this.SendPropertyChanging();
                    this._ImagemRevenda = value;
                    this.SendPropertyChanged("ImagemRevenda");
                }
            }
        }
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised with the shared empty-name arguments, so a listener cannot tell which property is
		/// about to change. The null check skips the call when nobody has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh argument object carries the exact property name, which must match the property's
		/// real name for a listener to refresh the right value.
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
