/*
 * Represents one cash box as a serializable row object with change notifications: name, opening
 * balance, next number with its timestamp, a reset style, and the entries that belong to it. The
 * entries collection is built on first read by filtering StaticTables.KassenbuchEintraege on
 * ID_KassenbuchKasse equal to this box's ID. After that the cached instance is returned, and any
 * change inside it is reported as a change of Kassenbucheintraege. Refresh, RefreshAll, Clone and
 * CHECK follow the same pattern as the entry row type.
 */
namespace WelleNex.DbModel.TableDescription
{
	using WelleNex.Extensions;
	using System.Linq;
	using System.Reflection;
	using WelleNex.DbModel;
	using WelleNex.DbModel.DAL;

	[System.Serializable()]
	public class KassenbuchKasse : DbModelBase, System.ICloneable
	{
		// Private fields
		private decimal _anfangssaldo;
		/// <summary>
		/// Protected rather than private, so derived types can reach the cached collection
		/// directly.
		/// </summary>
		protected TrulyObservableCollection<KassenbuchEintrag> _kassenbuchEintrag;
		private int _naechsteNummer;
		private System.Nullable<System.DateTime> _naechsteNummerTimeStamp;
		private string _name;
		private int _resetStyle;

		[System.ComponentModel.DisplayName("Kassenbucheintraege")]
		public TrulyObservableCollection<KassenbuchEintrag> Kassenbucheintraege
		{
			get
			{
				if (_kassenbuchEintrag == null)
				{
					// The collection is assigned through the setter rather than the field, so the
					// CollectionChanged hook is attached on this first load too.
					Kassenbucheintraege = new TrulyObservableCollection<KassenbuchEintrag>(StaticTables.KassenbuchEintraege.Collection.Where(eintrag => eintrag.ID_KassenbuchKasse == ID));
				}
				// The collection is built once; later reads return the same instance until the
				// setter replaces it or sets it to null.
				return _kassenbuchEintrag;
			}
			set
			{
				_kassenbuchEintrag = value;
				if (_kassenbuchEintrag != null)
				{
					// The lambda captures this box, so a collection that is still alive keeps the
					// box reachable and reports each add, remove or replace as a
					// Kassenbucheintraege change.
					_kassenbuchEintrag.CollectionChanged += (sender, args) => this.OnPropertyChanged("Kassenbucheintraege");
				}
				// Notifies even when null is assigned; null makes the next get rebuild the
				// collection from StaticTables.
				OnPropertyChanged("Kassenbucheintraege");
			}
		}

		[System.ComponentModel.DisplayName("ResetStyle")]
		public int ResetStyle
		{
			get
			{
				return _resetStyle;
			}
			set
			{
				if (_resetStyle != value)
				{
					_resetStyle = value;
					OnPropertyChanged("ResetStyle");
				}
			}
		}

		[System.ComponentModel.DisplayName("Name")]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				if (_name != value)
				{
					_name = value;
					OnPropertyChanged("Name");
				}
			}
		}

		[System.ComponentModel.DisplayName("Anfangssaldo")]
		public decimal Anfangssaldo
		{
			get
			{
				return _anfangssaldo;
			}
			set
			{
				if (_anfangssaldo != value)
				{
					_anfangssaldo = value;
					OnPropertyChanged("Anfangssaldo");
				}
			}
		}

		[System.ComponentModel.DisplayName("NaechsteNummerTimeStamp")]
		public System.Nullable<System.DateTime> NaechsteNummerTimeStamp
		{
			get
			{
				return _naechsteNummerTimeStamp;
			}
			set
			{
				// Notifies only on a change between null and a value, or between two different
				// timestamps.
				if (_naechsteNummerTimeStamp.HasValue != value.HasValue || (_naechsteNummerTimeStamp.HasValue && _naechsteNummerTimeStamp.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					_naechsteNummerTimeStamp = value;
					OnPropertyChanged("NaechsteNummerTimeStamp");
				}
			}
		}

		[System.ComponentModel.DisplayName("NaechsteNummer")]
		public int NaechsteNummer
		{
			get
			{
				return _naechsteNummer;
			}
			set
			{
				if (_naechsteNummer != value)
				{
					_naechsteNummer = value;
					OnPropertyChanged("NaechsteNummer");
				}
			}
		}


		public override bool Refresh()
		{
			KassenbuchKasse data = WelleNex.DbModel.DAL.KassenbuchKasse.GetOne(ID);
			
			if (data != null)
			{
				// Properties are copied through their setters. Whether Kassenbucheintraege itself
				// is copied depends on DalBase.IsDataBaseSupportedType accepting its collection
				// type.
				System.Collections.Generic.IEnumerable<PropertyInfo> propertyCollection = data.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
				
				foreach(PropertyInfo pi in propertyCollection)
					pi.SetValue(this, pi.GetValue(data));
					
				return true;
			}
			return false;
		}
		
		public object Clone()
		{
			// Shallow copy: the clone shares the same cached entries collection and its handlers.
			return this.MemberwiseClone();
		}

		public override bool RefreshAll()
		{
			return StaticTables.KassenbuchKasse.Refresh();
		}
		
		public void CHECK()
		{
			// Sets a missing timestamp to now; an existing one is kept.
			if (!NaechsteNummerTimeStamp.HasValue)
			{
				NaechsteNummerTimeStamp = System.DateTime.Now;
			}
		}
	}
}
