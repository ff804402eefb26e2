/*
 * Holds a Rechnung document on top of Dokument, with a payment status and links to its Payment
 * records. New invoices take their due date, logo, price and currency defaults from Settings and
 * start at status 3. IstRechnungBezahlt is a view on Status: status 1 counts as paid and
 * everything else as unpaid. Payments load lazily through the foreign-key mechanism when the
 * property is first read. Saving or deleting the invoice also saves or deletes those payments.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using WelleNex._Resources.Languages;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public sealed class DokumentRechnung : Dokument
    {
        #region Constructor

        /// <summary>
        /// Only the status is copied here. All other fields are loaded by the base constructor.
        /// </summary>
        public DokumentRechnung(DokumentDescription description) : base(description)
        {
            _status = description.Status;
        }

        public DokumentRechnung()
        {
            _betreff = CreateBetreff();
            _datum = DateTime.Today;

            bool zeigeFaelligkeit;
            var isFaelligkeit = bool.TryParse(Settings.Instance.Faelligkeit, out zeigeFaelligkeit);
            if (isFaelligkeit)
                _zeigeFaelligkeit = zeigeFaelligkeit;

            int faelligkeitsTage;
            // With a valid day count, the due date is the document date plus that many days (for
            // example, date D and setting "14" give D+14). The next Mahn date is always D+1,
            // whatever the count. A non-integer setting leaves both dates unset.
            isFaelligkeit = int.TryParse(Settings.Instance.FaelligkeitZeit, out faelligkeitsTage);
            if (isFaelligkeit)
            {
                _faelligkeitsDatum = _datum.Value.AddDays(faelligkeitsTage);
                _nextMahnDatum = _datum.Value.AddDays(1);
            }

            bool zeigeLogo;
            var isLogo = bool.TryParse(Settings.Instance.Logo, out zeigeLogo);
            if (isLogo)
                _zeigeLogo = zeigeLogo;
            _isBrutto = Settings.Instance.Einzelpreise == "1";
            _zeigeSumme = true;

            _curCode = Settings.Instance.Waehrung;

            // Status 3 is the value IstRechnungBezahlt treats as unpaid, so new invoices start out
            // unpaid.
            _status = 3;

            _templateDatei = Settings.Instance.Standardvorlage;
        }

        #endregion

        #region Members

        /// <summary>
        /// Because this is a constant, FuerSchlussrechnungenAusgewaehlt always reads false.
        /// </summary>
        private const bool _fuerSchlussrechnungenAusgewaehlt = false;
        private ObservableCollection<Payment> _payment;

        #endregion

        #region Properties

        /// <summary>
        /// The first read triggers InitForeignKeys while ForeignKeys is still null. _payment is
        /// assigned in InitManyToOneForeignKeys.
        /// </summary>
        public ObservableCollection<Payment> Payments
        {
            get
            {
                if (ForeignKeys == null)
                    InitForeignKeys();
                return _payment;
            }
        }

        private int _status;

        /// <summary>
        /// Setting an equal value returns without notifications. A real change also notifies
        /// IstRechnungBezahlt, because that property is derived from Status.
        /// </summary>
        public override int Status
        {
            get { return _status; }
            set
            {
                if (_status == value)
                    return;
                _status = value;
                OnPropertyChanged("Status");
                OnPropertyChanged("IstRechnungBezahlt");
            }
        }

        /// <summary>
        /// true maps to status 1 and false to status 3. Writing false therefore turns any status, 2
        /// for example, into 3.
        /// </summary>
        public bool IstRechnungBezahlt
        {
            get { return Status == 1; }
            set { Status = value ? 1 : 3; }
        }

        private bool _zumMahnenAusgewaehlt;

        /// <summary>
        /// Turning selection on while MahnStatus is 4 or higher shows a modal message and returns,
        /// so the value stays unchanged and no notification is raised. Turning it off is always
        /// allowed.
        /// </summary>
        public bool ZumMahnenAusgewaehlt
        {
            get { return _zumMahnenAusgewaehlt; }
            set
            {
                if (value && MahnStatus >= 4)
                {
                    MessageBox.Show(Strings.SIE_KOENNEN_DIESE_RECHNUNG_NICHT_MAHNEN);
                    return;
                }

                _zumMahnenAusgewaehlt = value;
                OnPropertyChanged(nameof(ZumMahnenAusgewaehlt));
            }
        }

        /// <summary>
        /// The value is never stored. Setting true only raises a notification, and the getter still
        /// returns false.
        /// </summary>
        public bool FuerSchlussrechnungenAusgewaehlt
        {
            get { return _fuerSchlussrechnungenAusgewaehlt; }
            set
            {
                if (value)
                {
                    OnPropertyChanged(nameof(FuerSchlussrechnungenAusgewaehlt));
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Scans every Payment in the manager for one whose ID_DokumentRechnung equals this
        /// document's database ID, adds each match to ForeignKeys, then takes the typed Payment
        /// collection from them.
        /// </summary>
        protected override void InitManyToOneForeignKeys()
        {
            foreach (var payment in
                Managers.Payment.Collection.Where(payment => payment.ID_DokumentRechnung == DatenbankObjekt.ID)
                )
            {
                ForeignKeys.Add(payment);
            }
            _payment = this.GetForeignKey<Payment>();
        }

        /// <summary>
        /// Same scheme as Lieferschein, but with the Rechnung prefix and number settings. The
        /// number is not advanced here.
        /// </summary>
        public override NumberString CreateBetreff()
        {
            if (Settings.Instance.NetworkInUse == "1")
                Settings.Instance.RefreshNummern();
            return new NumberString(Settings.Instance.BetreffRechnung + Settings.Instance.NummerRechnung);
        }

        /// <summary>
        /// Copies all public writable properties from instance into this object through their
        /// setters, so the setters' side effects run as well. If instance is not a
        /// DokumentRechnung, nothing is copied.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var clone = instance as DokumentRechnung;
            if (clone == null)
                return;
            foreach (var propertyInfo in typeof(DokumentRechnung).GetProperties())
            {
                if (!propertyInfo.CanWrite)
                    continue;
                propertyInfo.SetValue(this, propertyInfo.GetValue(clone));
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new DokumentRechnung();
        }

        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            var list = new List<DbModelBase>();
            // Reading Payments loads the payments first if they are not loaded yet, so saving the
            // invoice always includes its current payments.
            list.AddRange(Payments);
            return list;
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            var tempList = new List<DbModelBase>();
            // Deleting the invoice also deletes every linked payment.
            tempList.AddRange(Payments);
            return tempList;
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            Managers.Rechnung.Remove((DokumentRechnung) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.Rechnung.Add((DokumentRechnung) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.Rechnung.Collection.Contains(element);
        }

        public override string GetTableName()
        {
            return Managers.Rechnung.TableName;
        }

        public override DokumentPosition NewPosition()
        {
            return new DokumentRechnungPosition();
        }

        #endregion
    }
}
