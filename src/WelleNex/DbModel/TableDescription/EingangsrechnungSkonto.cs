/*
 * Holds one Skonto entry of an incoming invoice: a date and an amount kept both as an absolute
 * Wert and as a Prozentsatz of the invoice's gross amount. Setting either one recomputes the other
 * from the invoice found through ID_Eingangsrechnung in the shared invoice table, as long as that
 * invoice can be resolved. Refresh reloads the stored values and writes both amounts back exactly
 * as stored instead of deriving one from the other.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class EingangsrechnungSkonto : DbModelBase, ICloneable
    {
        private DateTime? _datum;
        private Eingangsrechnung _eingangsrechnung;
        private int _idEingangsrechnungen;
        private decimal _prozentsatz;
        private decimal _wert;

        public EingangsrechnungSkonto()
        {
            // Starts dated now; only a later explicit null assignment leaves Datum empty.
            Datum = DateTime.Now;
        }

        [DisplayName("Datum")]
        public DateTime? Datum
        {
            get { return _datum; }
            set
            {
                if (_datum != value)
                {
                    _datum = value;
                    OnPropertyChanged("Datum");
                }
            }
        }

        [DisplayName("Wert")]
        public decimal Wert
        {
            get { return _wert; }
            set
            {
                if (_wert != value)
                {
                    _wert = value;
                    OnPropertyChanged("Wert");

                    // Recomputed only when the invoice resolves and its gross is non-zero, which
                    // avoids dividing by zero; otherwise Prozentsatz keeps its old value. Example:
                    // gross 200 and Wert 6 give 3.
                    if (Eingangsrechnungen != null && Eingangsrechnungen.BetragBrutto != 0)
                    {
                        // Written to the field, not the property, so the Prozentsatz setter
                        // doesn't run and derive Wert again from the computed percentage.
                        _prozentsatz = ((_wert/Eingangsrechnungen.BetragBrutto)*100);
                        OnPropertyChanged("Prozentsatz");
                    }
                }
            }
        }

        [DisplayName("Prozentsatz")]
        public decimal Prozentsatz
        {
            get { return _prozentsatz; }
            set
            {
                if (_prozentsatz != value)
                {
                    _prozentsatz = value;
                    OnPropertyChanged("Prozentsatz");

                    if (Eingangsrechnungen != null)
                    {
                        // Example: gross 200 and Prozentsatz 2 give Wert 4; a gross of 0 gives
                        // Wert 0. If the invoice can't be resolved, Wert keeps its old value.
                        _wert = Eingangsrechnungen.BetragBrutto*_prozentsatz/100;
                        OnPropertyChanged("Wert");
                    }
                }
            }
        }

        [DisplayName("ID_Eingangsrechnung")]
        public int ID_Eingangsrechnung
        {
            get { return _idEingangsrechnungen; }
            set
            {
                if (_idEingangsrechnungen != value)
                {
                    _idEingangsrechnungen = value;
                    // Drops the cached invoice so the next read resolves the new ID.
                    _eingangsrechnung = null;
                    OnPropertyChanged("ID_Eingangsrechnung");
                }
            }
        }

        [DisplayName("Eingangsrechnungen")]
        public Eingangsrechnung Eingangsrechnungen
        {
            get
            {
                // Resolved by ID from the shared invoice table; a null result is not kept, so an
                // unmatched ID is searched again on each read.
                return _eingangsrechnung ?? (_eingangsrechnung =
                                             StaticTables.Eingangsrechnungen.Collection.FirstOrDefault(
                                                 eingangsrechnung => eingangsrechnung.ID == ID_Eingangsrechnung));
            }
            set
            {
                // The ID goes through its setter, which clears the cache, and the object is stored
                // only after that so it is kept; null just clears the cache and leaves the ID
                // unchanged.
                if (value != null) ID_Eingangsrechnung = value.ID;
                _eingangsrechnung = value;
                OnPropertyChanged("Eingangsrechnungen");
            }
        }

        public override bool Refresh()
        {
            var data = DAL.EingangsrechnungSkonto.GetOne(ID);

            if (data != null)
            {
                var properties =
                    data.GetType().GetProperties().Where(
                        x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

                foreach (var propertyInfo in properties)
                {
                    propertyInfo.SetValue(this, propertyInfo.GetValue(data));
                }
                // Reset after the copy because the setters, run in reflection order, derive each
                // amount from the other using the invoice's current gross; writing the fields
                // directly restores both stored values unchanged, and the two notifications
                // announce them.
                _wert = data.Wert;
                _prozentsatz = data.Prozentsatz;
                OnPropertyChanged("Wert");
                OnPropertyChanged("Prozentsatz");
                return true;
            }
            return false;
        }

        public object Clone()
        {
            // Shallow copy; the clone shares the cached invoice object.
            return MemberwiseClone();
        }

        public override bool RefreshAll()
        {
            // Reloads the whole shared Skonto table, which the invoice's Skonto list is filtered
            // from.
            return StaticTables.EingangsrechnungsSkonto.Refresh();
        }

        public void CHECK()
        {
            // A null date becomes the current time; an existing date is kept.
            if (Datum == null)
                Datum = DateTime.Now;
        }
    }
}
