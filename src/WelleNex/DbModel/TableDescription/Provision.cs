/*
 * Holds one commission row for an employee or distributor against an invoice or invoice line, with
 * setters that store and call OnPropertyChanged only on a real change. Percentage, amount, the
 * settled flag and the settlement date are independent stored values: setting one never recomputes
 * or clears another. The get-only Employee property resolves the employee from the shared
 * StaticTables cache on each read. Refresh reloads the row by its ID and copies database-typed
 * properties back through the setters, so only changed columns notify.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Provision eines Mitarbeiters (ID_Employee) oder Lieferanten (ID_Distributor) auf eine Rechnung oder Rechnungsposition
    /// </summary>
    [Serializable]
    public class Provision : DbModelBase
    {
        #region Private Variables

        private int _idDistributor;
        private int _idDokumentRechnung;
        /// <summary>
        /// Kept separately from ID_DokumentRechnung; the class does not check that the position
        /// belongs to that invoice or that only one of the two is set.
        /// </summary>
        private int _idDokumentRechnungPosition;
        private int _idEmployee;
        private string _kommentar;
        private decimal _provisionsbetrag;
        /// <summary>
        /// Stored and compared as a plain number; nothing in this class restricts its range or maps
        /// it to names.
        /// </summary>
        private int _provisionTyp;
        /// <summary>
        /// Prozent and Provisionsbetrag are not linked here: changing Prozent leaves
        /// Provisionsbetrag as stored, and the reverse holds too.
        /// </summary>
        private decimal _prozent;
        /// <summary>
        /// Setting Verrechnet to true does not stamp Verrechnungsdatum, and clearing it does not
        /// reset the date; callers must keep the two consistent.
        /// </summary>
        private bool _verrechnet;
        private DateTime? _verrechnungsdatum;

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für ID_Employee
        /// </summary>
        [DisplayName("ID_Employee")]
        public int ID_Employee
        {
            get { return _idEmployee; }
            set
            {
                if (value == _idEmployee)
                    return;
                _idEmployee = value;
                OnPropertyChanged("ID_Employee");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentRechnung
        /// </summary>
        [DisplayName("ID_DokumentRechnung")]
        public int ID_DokumentRechnung
        {
            get { return _idDokumentRechnung; }
            set
            {
                if (value == _idDokumentRechnung)
                    return;
                _idDokumentRechnung = value;
                OnPropertyChanged("ID_DokumentRechnung");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentRechnungPosition
        /// </summary>
        [DisplayName("ID_DokumentRechnungPosition")]
        public int ID_DokumentRechnungPosition
        {
            get { return _idDokumentRechnungPosition; }
            set
            {
                if (value == _idDokumentRechnungPosition)
                    return;
                _idDokumentRechnungPosition = value;
                OnPropertyChanged("ID_DokumentRechnungPosition");
            }
        }

        /// <summary>
        ///     GetSet für ID_Distributor
        /// </summary>
        [DisplayName("ID_Distributor")]
        public int ID_Distributor
        {
            get { return _idDistributor; }
            set
            {
                if (value == _idDistributor)
                    return;
                _idDistributor = value;
                OnPropertyChanged("ID_Distributor");
            }
        }

        /// <summary>
        ///     GetSet für Prozent
        /// </summary>
        [DisplayName("Prozent")]
        public decimal Prozent
        {
            get { return _prozent; }
            set
            {
                // Decimal equality ignores scale, so 5.00 assigned over a stored 5.0 is treated as
                // unchanged and the field keeps 5.0.
                if (value == _prozent)
                    return;
                _prozent = value;
                OnPropertyChanged("Prozent");
            }
        }

        /// <summary>
        ///     GetSet für Verrechnet
        /// </summary>
        [DisplayName("Verrechnet")]
        public bool Verrechnet
        {
            get { return _verrechnet; }
            set
            {
                if (value == _verrechnet)
                    return;
                _verrechnet = value;
                OnPropertyChanged("Verrechnet");
            }
        }

        /// <summary>
        ///     GetSet für Verrechnungsdatum
        /// </summary>
        [DisplayName("Verrechnungsdatum")]
        public DateTime? Verrechnungsdatum
        {
            get { return _verrechnungsdatum; }
            set
            {
                // Nullable comparison: null over null returns early, while null over a date (or a
                // date over null) counts as a change and notifies.
                if (value == _verrechnungsdatum)
                    return;
                _verrechnungsdatum = value;
                OnPropertyChanged("Verrechnungsdatum");
            }
        }

        /// <summary>
        ///     GetSet für Kommentar
        /// </summary>
        [DisplayName("Kommentar")]
        public string Kommentar
        {
            get { return _kommentar; }
            set
            {
                if (value == _kommentar)
                    return;
                _kommentar = value;
                OnPropertyChanged("Kommentar");
            }
        }

        /// <summary>
        ///     GetSet für Provisionsbetrag
        /// </summary>
        [DisplayName("Provisionsbetrag")]
        public decimal Provisionsbetrag
        {
            get { return _provisionsbetrag; }
            set
            {
                if (value == _provisionsbetrag)
                    return;
                _provisionsbetrag = value;
                OnPropertyChanged("Provisionsbetrag");
            }
        }

        /// <summary>
        ///     GetSet für ProvisionTyp
        /// </summary>
        [DisplayName("ProvisionTyp")]
        public int ProvisionTyp
        {
            get { return _provisionTyp; }
            set
            {
                if (value == _provisionTyp)
                    return;
                _provisionTyp = value;
                OnPropertyChanged("ProvisionTyp");
            }
        }

        /// <summary>
        ///     Der Mitarbeiter dieser Provision (ID_Employee), sonst null
        /// </summary>
        [DisplayName("Employee")]
        public Employee Employee
        {
            // Searches the cached employee collection on every read with no memo; ID_Employee of 0
            // or less returns null at once. There is no matching lookup property for
            // ID_Distributor in this class.
            get { return ID_Employee > 0 ? StaticTables.Employees.Collection.FirstOrDefault(employee => employee.ID == ID_Employee) : null; }
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            // GetOne loads the row for this ID; if none is found the method returns false and no
            // property is touched.
            var provision = DAL.Provision.GetOne(ID);
            if (provision == null) return false;
            // The get-only Employee property fails the CanWrite test, so only stored columns of
            // database-supported types are copied.
            var properties =
                provision.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                // Writing through the setters means only values that differ from the current ones
                // raise notifications.
                propertyInfo.SetValue(this, propertyInfo.GetValue(provision));
            }
            return true;
        }

        public override bool RefreshAll()
        {
            // Reloads the shared Provisionen cache and returns its result without updating this
            // instance.
            return StaticTables.Provisionen.Refresh();
        }

        #endregion
    }
}
