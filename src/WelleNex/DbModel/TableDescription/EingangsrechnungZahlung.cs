/*
 * A serializable data record with an amount, an account string, two integer references and a
 * nullable date, each exposed through a property that raises change notifications. Refresh reloads
 * the record by ID through the data-access layer and copies its values back in via reflection,
 * while CHECK supplies a default date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
	[Serializable]
	public class EingangsrechnungZahlung : DbModelBase, ICloneable
	{
		private decimal _betrag;
		private DateTime? _datum;
		private int _idEingangsrechnungen;
		private int _idKassenbuchEintrag;
		private string _konto;

		public EingangsrechnungZahlung()
		{
			// Starts every new instance with the current date, so Datum is only null if a caller
			// sets it so.
			this.Datum = DateTime.Now;
		}

		[DisplayName("Betrag")]
		public decimal Betrag
		{
			get { return this._betrag; }
			set
			{
				// The equality guard means OnPropertyChanged fires only on a real change, not on
				// every assignment of the same value.
				if (this._betrag != value)
				{
					this._betrag = value;
					base.OnPropertyChanged("Betrag");
				}
			}
		}

		[DisplayName("Konto")]
		public string Konto
		{
			get { return this._konto; }
			set
			{
				if (this._konto != value)
				{
					this._konto = value;
					base.OnPropertyChanged("Konto");
				}
			}
		}

		[DisplayName("ID_Eingangsrechnung")]
		public int ID_Eingangsrechnung
		{
			get { return this._idEingangsrechnungen; }
			set
			{
				if (this._idEingangsrechnungen != value)
				{
					this._idEingangsrechnungen = value;
					base.OnPropertyChanged("ID_Eingangsrechnung");
				}
			}
		}

		[DisplayName("ID_KassenbuchEintrag")]
		public int ID_KassenbuchEintrag
		{
			get { return this._idKassenbuchEintrag; }
			set
			{
				if (this._idKassenbuchEintrag != value)
				{
					this._idKassenbuchEintrag = value;
					base.OnPropertyChanged("ID_KassenbuchEintrag");
				}
			}
		}

		[DisplayName("Datum")]
		public DateTime? Datum
		{
			get { return this._datum; }
			set
			{
				if (this._datum != value)
				{
					this._datum = value;
					base.OnPropertyChanged("Datum");
				}
			}
		}

        public override bool Refresh()
        {
            EingangsrechnungZahlung loaded = DAL.EingangsrechnungZahlung.GetOne(this.ID);
            if (loaded != null)
            {
                // Only properties with both getter and setter whose type the data layer supports
                // are copied; each copy goes through the setter, so changed values raise
                // notifications.
                IEnumerable<PropertyInfo> properties = loaded.GetType().GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
                foreach (PropertyInfo property in properties)
                {
                    property.SetValue(this, property.GetValue(loaded));
                }
                return true;
            }
            // When the lookup yields null, this instance keeps its current values.
            return false;
        }

		#region ICloneable Members

		/// <summary>
		/// Erstellt eine Kopie
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// MemberwiseClone is shallow, so the copy shares reference-typed members.
			return this.MemberwiseClone();
		}

		public override bool RefreshAll()
		{
			// Reloads the shared collection in StaticTables, not this instance.
			return StaticTables.EingangsrechnungsZahlungen.Refresh();
		}
		#endregion

		#region Preupsert logic
		public void CHECK()
		{
			// Fills in the current time only when Datum is null, leaving an existing date
			// untouched.
			if (this.Datum == null)
				this.Datum = DateTime.Now;
		}
		#endregion
	}
}
