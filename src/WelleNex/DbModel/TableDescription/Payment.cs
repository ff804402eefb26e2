/*
 * Holds one payment record: amount, discount, dunning charges and interest, date, remarks, and the
 * ids of a cash book entry and an invoice document. Each value setter raises OnPropertyChanged
 * only when the value really changes. The linked cash book entry is looked up lazily in
 * StaticTables by its id and cached until that id changes. Refresh overwrites this object's values
 * from the DAL record with the same ID, and RefreshAll reloads the whole payments collection in
 * StaticTables.
 */
using WelleNex.DbModel.DAL;
using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class Payment : DbModelBase, ICloneable
    {
        /// <summary>
        /// New payments start with today's date at midnight and empty remarks rather than null.
        /// </summary>
        public Payment()
        {
            Datum = DateTime.Today;
            Bemerkungen = string.Empty;
        }

        [DisplayName("Betrag")]
        public decimal Betrag
        {
            get { return _betrag; }
            set
            {
                if (_betrag != value)
                {
                    _betrag = value;
                    OnPropertyChanged("Betrag");
                }
            }
        }

        [DisplayName("Skonto")]
        public decimal Skonto
        {
            get { return _skonto; }
            set
            {
                if (_skonto != value)
                {
                    _skonto = value;
                    OnPropertyChanged("Skonto");
                }
            }
        }

        [DisplayName("ID_KassenbuchEintrag")]
        public int ID_KassenbuchEintrag
        {
            get { return _idKassenbuchEintrag; }
            set
            {
                if (_idKassenbuchEintrag != value)
                {
                    _idKassenbuchEintrag = value;
                    // Dropping the cached entry makes the next KassenbuchEintrag read search again
                    // with the new id.
                    _kassenbucheintrag = null;
                    OnPropertyChanged("ID_KassenbuchEintrag");
                }
            }
        }

        [DisplayName("KassenbuchEintrag")]
        public KassenbuchEintrag KassenbuchEintrag
        {
            get
            {
                // When no entry matches, null is returned and nothing is cached, so each later
                // read searches again; SingleOrDefault throws if two entries share the id.
                return _kassenbucheintrag ??
                       (_kassenbucheintrag = StaticTables.KassenbuchEintraege.Collection.SingleOrDefault(kasse => kasse.ID == ID_KassenbuchEintrag));
            }
            set
            {
                // Assigning null leaves the id as it was, so the next read looks the entry up
                // again by that id; no change notification is raised for ID_KassenbuchEintrag
                // here.
                if (value != null)
                    _idKassenbuchEintrag = value.ID;
                _kassenbucheintrag = value;
                OnPropertyChanged("KassenbuchEintrag");
            }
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

        [DisplayName("MahnspesenVerzugszinsen")]
        public decimal MahnspesenVerzugszinsen
        {
            get { return _mahnspesenVerzugszinsen; }
            set
            {
                if (_mahnspesenVerzugszinsen != value)
                {
                    _mahnspesenVerzugszinsen = value;
                    OnPropertyChanged("MahnspesenVerzugszinsen");
                }
            }
        }

        [DisplayName("ID_DokumentRechnung")]
        public int ID_DokumentRechnung
        {
            get { return _idDokumentRechnung; }
            set
            {
                if (_idDokumentRechnung != value)
                {
                    _idDokumentRechnung = value;
                    OnPropertyChanged("ID_DokumentRechnung");
                }
            }
        }

        [DisplayName("Bemerkungen")]
        public string Bemerkungen
        {
            get { return _bemerkungen; }
            set
            {
                if (_bemerkungen != value)
                {
                    _bemerkungen = value;
                    OnPropertyChanged("Bemerkungen");
                }
            }
        }

        // Alle public properties werden durch die vom dahinterhängenden DAL-Objekt ersetzt
        public override bool Refresh()
        {
            // Returns false and leaves this object unchanged when no stored row exists for ID.
            var payment = DAL.Payment.GetOne(ID);
            if (payment == null) return false;
            // Only properties that have both a getter and a setter and whose type
            // DalBase.IsDataBaseSupportedType accepts are copied; they go through the normal
            // setters, so changed values raise notifications.
            foreach (var propertyInfo in payment.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType)))
                propertyInfo.SetValue(this, propertyInfo.GetValue(payment, null), null);
            return true;
        }

        public object Clone()
        {
            // MemberwiseClone is shallow: the clone shares the cached KassenbuchEintrag reference
            // with this object.
            return MemberwiseClone();
        }

        public override bool RefreshAll()
        {
            return StaticTables.Payments.Refresh();
        }

        public void Check()
        {
            // Fills a missing date with the current time, clock time included, unlike the
            // constructor, which uses today's midnight.
            if (!Datum.HasValue)
                Datum = DateTime.Now;
        }

        #region Fields

        private string _bemerkungen;
        private decimal _betrag;
        private DateTime? _datum;
        private int _idDokumentRechnung;
        private int _idKassenbuchEintrag;
        /// <summary>
        /// Cache behind KassenbuchEintrag; null means it has not been looked up yet or no entry was
        /// found.
        /// </summary>
        private KassenbuchEintrag _kassenbucheintrag;
        private decimal _mahnspesenVerzugszinsen;
        private decimal _skonto;

        #endregion
    }
}
