/*
 * Holds one cash book entry as a serializable row object that raises change notifications:
 * amounts, text, date, editor and the cash box it belongs to. The box link is kept twice, as the
 * integer key ID_KassenbuchKasse and as a cached KassenbuchKasse object looked up in
 * StaticTables.KassenbuchKasse.Collection, and the two setters keep both sides in step. Einnahmen
 * and Ausgaben exclude each other: a nonzero value in one resets the other to 0. Refresh reloads
 * the row through the DAL class of the same name and copies it onto this instance by reflection,
 * and CHECK fills in a missing date.
 */
namespace WelleNex.DbModel.TableDescription
{
	using WelleNex.Extensions;
	using System.Linq;
	using System.Reflection;
	using WelleNex.DbModel;
	using WelleNex.Apps.Cashbook;
	using WelleNex.DbModel.DAL;

	[System.Serializable()]
	public class KassenbuchEintrag : DbModelBase, System.ICloneable
	{
		// Private fields
		private decimal Ausgaben_;
		private string Bearbeiter_;
		private string Buchungstext_;
		private System.Nullable<System.DateTime> Datum_;
		private decimal Einnahmen_;
		private int ID_KassenbuchKasse_;
		private int Nummer_;
		private decimal Umsatzsteuer_;
		private KassenbuchKasse _kassenbuchkasse;
		
		public KassenbuchEintrag()
			: base()
		{
		// A new entry starts dated now; CHECK restores this default when Datum has later been set
		// to null.
		Datum = System.DateTime.Now;
		}
		
		public KassenbuchEintrag(KassenbuchKasse kasse)
			: this()
		{
			// With a null kasse the entry gets no number and ID_KassenbuchKasse stays 0.
			if (kasse != null)
			{
				// The number comes from the box object itself, before the key is assigned.
				Nummer = GetNextCashbookNumber.GetNextNumber(kasse);
				ID_KassenbuchKasse = kasse.ID;
				// This must come after ID_KassenbuchKasse, because that setter clears the cached
				// box. In the other order the object would be dropped and looked up again later.
				KassenbuchKasse = kasse;
			}
		}

		[System.ComponentModel.DisplayName("Buchungstext")]
		public string Buchungstext
		{
			get
			{
				return Buchungstext_;
			}
			set
			{
				if (Buchungstext_ != value)
				{
					Buchungstext_ = value;
					OnPropertyChanged("Buchungstext");
				}
			}
		}

		[System.ComponentModel.DisplayName("ID_KassenbuchKasse")]
		public int ID_KassenbuchKasse
		{
			get
			{
				return ID_KassenbuchKasse_;
			}
			set
			{
				ID_KassenbuchKasse_ = value;
				// There is no equality guard here, so assigning the same key still clears the
				// cache and notifies. The getter then resolves the box again by the new key.
				KassenbuchKasse = null;
				OnPropertyChanged("ID_KassenbuchKasse");
			}
		}

		[System.ComponentModel.DisplayName("KassenbuchKasse")]
		public KassenbuchKasse KassenbuchKasse
		{
			// SingleOrDefault throws if two boxes share the ID. A miss yields null, which is not
			// cached, so every read repeats the search.
			get => _kassenbuchkasse ?? (_kassenbuchkasse = StaticTables.KassenbuchKasse.Collection.SingleOrDefault(kasse => kasse.ID == ID_KassenbuchKasse));
			set
			{
				// A null value clears only the cached object and leaves the key, so the next get
				// finds the box again by the old key.
				if (value != null)
				{
					// This writes the backing field directly, because the ID_KassenbuchKasse
					// setter would null the cache that is being set here.
					ID_KassenbuchKasse_ = value.ID;
				}
				_kassenbuchkasse = value;
				OnPropertyChanged("KassenbuchKasse");
			}
		}

		[System.ComponentModel.DisplayName("Nummer")]
		public int Nummer
		{
			get
			{
				return Nummer_;
			}
			set
			{
				if (Nummer_ != value)
				{
					Nummer_ = value;
					OnPropertyChanged("Nummer");
				}
			}
		}

		[System.ComponentModel.DisplayName("Umsatzsteuer")]
		public decimal Umsatzsteuer
		{
			get
			{
				return Umsatzsteuer_;
			}
			set
			{
				if (Umsatzsteuer_ != value)
				{
					Umsatzsteuer_ = value;
					OnPropertyChanged("Umsatzsteuer");
				}
			}
		}

		[System.ComponentModel.DisplayName("Datum")]
		public System.Nullable<System.DateTime> Datum
		{
			get
			{
				return Datum_;
			}
			set
			{
				// Notifies on a change between null and a date, or between two different dates.
				// Null to null does nothing.
				if (Datum_.HasValue != value.HasValue || (Datum_.HasValue && Datum_.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					Datum_ = value;
					OnPropertyChanged("Datum");
				}
			}
		}

		[System.ComponentModel.DisplayName("Bearbeiter")]
		public string Bearbeiter
		{
			get
			{
				return Bearbeiter_;
			}
			set
			{
				if (Bearbeiter_ != value)
				{
					Bearbeiter_ = value;
					OnPropertyChanged("Bearbeiter");
				}
			}
		}

		[System.ComponentModel.DisplayName("Einnahmen")]
		public decimal Einnahmen
		{
			get
			{
				return Einnahmen_;
			}
			set
			{
				if (Einnahmen_ != value)
				{
					Einnahmen_ = value;
					OnPropertyChanged("Einnahmen");
					// Example: with Ausgaben 50, setting Einnahmen to 20 sets Ausgaben to 0. That
					// inner call has value 0, so it does not reset Einnahmen in turn. Setting
					// Einnahmen to 0 leaves Ausgaben unchanged.
					if (value != 0)
					{
						Ausgaben = 0;
					}
				}
			}
		}

		[System.ComponentModel.DisplayName("Ausgaben")]
		public decimal Ausgaben
		{
			get
			{
				return Ausgaben_;
			}
			set
			{
				if (Ausgaben_ != value)
				{
					Ausgaben_ = value;
					OnPropertyChanged("Ausgaben");
					if (value != 0)
					{
						Einnahmen = 0;
					}
				}
			}
		}


		public override bool Refresh()
		{
			// The DAL class of the same name, fully qualified so it is not confused with this
			// type.
			KassenbuchEintrag data = WelleNex.DbModel.DAL.KassenbuchEintrag.GetOne(ID);
			
			if (data != null)
			{
				// The filter runs before GetValue, so only properties with a database-supported
				// type are read and written. Each copy goes through the public setter, so
				// notifications and side effects such as the Einnahmen/Ausgaben reset and the key
				// setter clearing the cache all run.
				System.Collections.Generic.IEnumerable<PropertyInfo> propertyCollection = data.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
				
				foreach(PropertyInfo pi in propertyCollection)
					pi.SetValue(this, pi.GetValue(data));
					
				return true;
			}
			// If the row was not found, this instance is left untouched.
			return false;
		}
		
		public object Clone()
		{
			// Shallow copy: the clone shares the cached KassenbuchKasse object and every reference
			// field, including those of DbModelBase.
			return this.MemberwiseClone();
		}

		public override bool RefreshAll()
		{
			// Reloads the whole entries table rather than this one row.
			return StaticTables.KassenbuchEintraege.Refresh();
		}
		
		public void CHECK()
		{
			if (!Datum.HasValue)
			{
				Datum = System.DateTime.Now;
			}
		}
	}
}
