/*
 * Models one line of an incoming invoice, linked to its parent invoice by ID rather than by
 * reference. Each setter raises a change notification only when the value really changes. The
 * parent is looked up on demand in the cached invoice list. Refresh reloads the row by ID and
 * copies its database-typed values back onto the object.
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
    public class EingangsrechnungPosition : DbModelBase, ICloneable
    {
        private string _beschreibung;

        private string _gruppe;

        /// <summary>
        /// Backs ID_Eingangsrechnung; the parent invoice is resolved from this number on each
        /// access.
        /// </summary>
        private int _idEingangsrechnungen;

        private string _leistungszeitraum;

        private decimal _menge;

        private decimal _mwSt;

        private decimal _netto;

        public EingangsrechnungPosition()
        {
            // The default VAT rate is read from the settings once, when the object is built, so a
            // later change of the setting leaves existing positions as they are.
            MwSt = Settings.Instance.MwStSatzStandardValue;
        }

        [DisplayName("Leistungszeitraum")]
        public string Leistungszeitraum
        {
            get { return _leistungszeitraum; }
            set
            {
                if (_leistungszeitraum != value)
                {
                    _leistungszeitraum = value;
                    OnPropertyChanged("Leistungszeitraum");
                }
            }
        }

        [DisplayName("MwSt")]
        public decimal MwSt
        {
            get { return _mwSt; }
            set
            {
                if (_mwSt != value)
                {
                    _mwSt = value;
                    OnPropertyChanged("MwSt");
                }
            }
        }

        [DisplayName("Netto")]
        public decimal Netto
        {
            get { return _netto; }
            set
            {
                if (_netto != value)
                {
                    _netto = value;
                    OnPropertyChanged("Netto");
                }
            }
        }

        [DisplayName("Menge")]
        public decimal Menge
        {
            get { return _menge; }
            set
            {
                if (_menge != value)
                {
                    _menge = value;
                    OnPropertyChanged("Menge");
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
                    OnPropertyChanged("ID_Eingangsrechnung");
                }
            }
        }

        /// <summary>
        /// Searches the cached invoices one by one on every read and returns null when no cached
        /// invoice has this ID.
        /// </summary>
        public Eingangsrechnung eingangsrechnung
        {
            get
            {
                return
                    StaticTables.Eingangsrechnungen.Collection.FirstOrDefault(x => x.ID == ID_Eingangsrechnung);
            }
        }

        [DisplayName("Beschreibung")]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set
            {
                if (_beschreibung != value)
                {
                    _beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        [DisplayName("Gruppe")]
        public string Gruppe
        {
            get { return _gruppe; }
            set
            {
                if (_gruppe != value)
                {
                    _gruppe = value;
                    OnPropertyChanged("Gruppe");
                }
            }
        }


        /// <summary>
        /// This is a shallow copy of all fields, so the clone keeps the same ID and the same parent
        /// link.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Copies only readable and writable properties whose type DalBase.IsDataBaseSupportedType
        /// accepts. It returns false and changes nothing when no row with this ID exists.
        /// </summary>
        public override bool Refresh()
        {
            var data = DAL.EingangsrechnungPosition.GetOne(ID);

            if (data != null)
            {
                var properties =
                    data.GetType().GetProperties().Where(
                        x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

                foreach (var propertyInfo in properties)
                {
                    propertyInfo.SetValue(this, propertyInfo.GetValue(data));
                }
                return true;
            }
            return false;
        }

        public override bool RefreshAll()
        {
            return StaticTables.EingangsrechnungsPositionen.Refresh();
        }

        /// <summary>
        /// Empty: no value needs a default here, because MwSt already gets one in the constructor.
        /// </summary>
        public void CHECK()
        {
        }
    }
}
