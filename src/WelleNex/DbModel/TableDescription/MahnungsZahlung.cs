/*
 * Holds one row read through DAL.PayReminderLogPayment as a bindable object, and each setter
 * stores a new value and raises a change notification only when it differs from the current one.
 * Refresh reloads the row for the current ID through the DAL and copies its values onto these
 * properties by reflection. RefreshAll instead reloads the whole shared table kept in
 * StaticTables.
 */
using WelleNex.DbModel.DAL;
using System;
using System.Linq;
using System.Reflection;

namespace WelleNex.DbModel.TableDescription
{
    public class MahnungsZahlung : DbModelBase, ICloneable
    {
        private string _bemerkungen;
        private decimal _betrag;
        private DateTime? _datum;
        private int _idPayReminderLog;

        public int ID_PayReminderLog
        {
            get { return _idPayReminderLog; }
            set
            {
                if (value == _idPayReminderLog) return;
                _idPayReminderLog = value;
                OnPropertyChanged("ID_PayReminderLog");
            }
        }

        public DateTime? Datum
        {
            get { return _datum; }
            set
            {
                // Equals is called on the Nullable struct, so a null new value is compared without
                // throwing, and null against null counts as unchanged.
                if (value.Equals(_datum)) return;
                _datum = value;
                OnPropertyChanged("Datum");
            }
        }

        public decimal Betrag
        {
            get { return _betrag; }
            set
            {
                if (value == _betrag) return;
                _betrag = value;
                OnPropertyChanged("Betrag");
            }
        }

        public string Bemerkungen
        {
            get { return _bemerkungen; }
            set
            {
                if (value == _bemerkungen) return;
                _bemerkungen = value;
                OnPropertyChanged("Bemerkungen");
            }
        }

        // Alle public properties werden durch die vom dahinterhängenden DAL-Objekt ersetzt
        public override bool Refresh()
        {
            var mahnungsZahlungen = DAL.PayReminderLogPayment.GetOne(ID);
            // When no row exists for ID the method returns false and leaves every value as it is.
            if (mahnungsZahlungen == null) return false;
            // Only properties that are both readable and writable, and whose type
            // IsDataBaseSupportedType accepts, are copied through their setters; any other
            // property keeps its current value.
            foreach (var propertyInfo in mahnungsZahlungen.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType)))
                propertyInfo.SetValue(this, propertyInfo.GetValue(mahnungsZahlungen, null), null);
            return true;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override bool RefreshAll()
        {
            return StaticTables.PaymentReminderLogPayments.Refresh();
        }
    }
}
