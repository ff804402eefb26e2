/*
 * Holds one incoming invoice (Eingangsrechnung) as a change-notifying model that mirrors
 * EingangsrechnungDescription field by field. Data enters through the description constructor,
 * which writes backing fields directly, and leaves through GetDbObject, which builds a new
 * description from the public properties. Each setter skips equal values, then raises a change
 * notification. The three ID properties for carrier, customer and distributor are mutually
 * exclusive: setting one to a nonzero value resets the other two to 0. The manager hooks target
 * Managers.Eingangsrechnung, and the record reports no dependencies and no owners.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WelleNex.DbModel.TableDescription;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class Eingangsrechnung : DbModelBase
    {
        #region Constructors

        /// <summary>
        /// All three dates are set to the current time, including the time of day, through the
        /// setters. Ids and amounts start at 0 and Bezahlt at false.
        /// </summary>
        public Eingangsrechnung()
            : base(new EingangsrechnungDescription())
        {
            DatumFaelligkeit = DateTime.Now;
            DatumPosteingang = DateTime.Now;
            DatumRechnung = DateTime.Now;
        }

        /// <summary>
        /// The cast throws if dbObject is not an EingangsrechnungDescription. Backing fields are
        /// written directly, so no notifications fire and the mutual exclusion of the three IDs is
        /// not applied: stored values are taken as they are.
        /// </summary>
        public Eingangsrechnung(DbDescriptionBase dbObject) : base(dbObject)
        {
            var val = (EingangsrechnungDescription) dbObject;
            _betragBrutto = val.BetragBrutto;
            _betragNetto = val.BetragNetto;
            _bezahlt = val.Bezahlt;
            _blz = val.Blz;
            // The stored NumberString is unwrapped to its Value here. GetDbObject wraps it again.
            _buchungsnummer = val.Buchungsnummer.Value;
            _datumFaelligkeit = val.DatumFaelligkeit;
            _datumPosteingang = val.DatumPosteingang;
            _datumRechnung = val.DatumRechnung;
            _idCarriers = val.ID_Carrier;
            _idCustomers = val.ID_Customer;
            _idDistributors = val.ID_Distributor;
            _idEingangsrechnungenRechnungsarten = val.ID_EingangsrechnungRechnungsart;
            _kommentar = val.Kommentar;
            _konto = val.Konto;
            _rechnungsnummer = val.Rechnungsnummer;
            _rechnungssteller = val.Rechnungssteller;
            _verwendungszweck = val.Verwendungszweck;
            _vorlageName = val.VorlageName;
        }

        #endregion

        #region Members

        private string _verwendungszweck;
        private DateTime? _datumRechnung;
        private int _idEingangsrechnungenRechnungsarten;
        private int _idDistributors;
        private string _blz;
        private int _idCarriers;
        private DateTime? _datumFaelligkeit;
        private DateTime? _datumPosteingang;
        private string _rechnungsnummer;
        private bool _bezahlt;
        private decimal _betragNetto;
        private int _idCustomers;
        private string _konto;
        private string _vorlageName;
        private string _buchungsnummer;
        private string _kommentar;
        private string _rechnungssteller;
        private decimal _betragBrutto;

        private ObservableCollection<EingangsrechnungPosition> _aEingangsrechnungenPositionen;
        private ObservableCollection<EingangsrechnungZahlung> _aEingangsrechnungenZahlungen;
        private ObservableCollection<EingangsrechnungSkonto> _aEingangsrechnungenSkonto;
        private EingangsrechnungRechnungsart _eingangsrechnungenRechnungsarten;
        private Carrier _carriers;
        private Customer _customers;
        private Distributor _distributors;

        #endregion

        #region Properties

        public string Verwendungszweck
        {
            get { return _verwendungszweck; }
            set
            {
                if (_verwendungszweck == value)
                    return;
                _verwendungszweck = value;
                OnPropertyChanged("Verwendungszweck");
            }
        }

        public DateTime? DatumRechnung
        {
            get { return _datumRechnung; }
            set
            {
                if (_datumRechnung == value)
                    return;
                _datumRechnung = value;
                OnPropertyChanged("DatumRechnung");
            }
        }

        public int ID_EingangsrechnungRechnungsart
        {
            get { return _idEingangsrechnungenRechnungsarten; }
            set
            {
                if (_idEingangsrechnungenRechnungsarten == value)
                    return;
                _idEingangsrechnungenRechnungsarten = value;
                OnPropertyChanged("ID_EingangsrechnungRechnungsart");
            }
        }

        /// <summary>
        /// A nonzero value first resets carrier and customer. For example, with ID_Carrier = 5,
        /// setting ID_Distributor = 7 calls the ID_Carrier setter with 0. That setter stores 0 and
        /// notifies but clears nothing further, because only nonzero values trigger clearing, so
        /// the calls cannot recurse. Setting 0 changes only this ID.
        /// </summary>
        public int ID_Distributor
        {
            get { return _idDistributors; }
            set
            {
                if (_idDistributors == value)
                    return;
                if (value != 0)
                {
                    ID_Carrier = 0;
                    ID_Customer = 0;
                }
                _idDistributors = value;
                OnPropertyChanged("ID_Distributor");
            }
        }

        public string Blz
        {
            get { return _blz; }
            set
            {
                if (_blz == value)
                    return;
                _blz = value;
                OnPropertyChanged("Blz");
            }
        }

        /// <summary>
        /// Same exclusivity rule: a nonzero carrier resets customer and distributor to 0 before it
        /// is stored.
        /// </summary>
        public int ID_Carrier
        {
            get { return _idCarriers; }
            set
            {
                if (_idCarriers == value)
                    return;
                if (value != 0)
                {
                    ID_Customer = 0;
                    ID_Distributor = 0;
                }
                _idCarriers = value;
                OnPropertyChanged("ID_Carrier");
            }
        }

        public DateTime? DatumFaelligkeit
        {
            get { return _datumFaelligkeit; }
            set
            {
                if (_datumFaelligkeit == value)
                    return;
                _datumFaelligkeit = value;
                OnPropertyChanged("DatumFaelligkeit");
            }
        }

        public DateTime? DatumPosteingang
        {
            get { return _datumPosteingang; }
            set
            {
                if (_datumPosteingang == value)
                    return;
                _datumPosteingang = value;
                OnPropertyChanged("DatumPosteingang");
            }
        }

        public string Rechnungsnummer
        {
            get { return _rechnungsnummer; }
            set
            {
                if (_rechnungsnummer == value)
                    return;
                _rechnungsnummer = value;
                OnPropertyChanged("Rechnungsnummer");
            }
        }

        public bool Bezahlt
        {
            get { return _bezahlt; }
            set
            {
                if (_bezahlt == value)
                    return;
                _bezahlt = value;
                OnPropertyChanged("Bezahlt");
            }
        }

        /// <summary>
        /// Net and gross amounts are stored independently. Nothing in this class derives one from
        /// the other or checks that they agree.
        /// </summary>
        public decimal BetragNetto
        {
            get { return _betragNetto; }
            set
            {
                if (_betragNetto == value)
                    return;
                _betragNetto = value;
                OnPropertyChanged("BetragNetto");
            }
        }

        /// <summary>
        /// Same exclusivity rule: a nonzero customer resets carrier and distributor to 0 before it
        /// is stored.
        /// </summary>
        public int ID_Customer
        {
            get { return _idCustomers; }
            set
            {
                if (_idCustomers == value)
                    return;
                if (value != 0)
                {
                    ID_Carrier = 0;
                    ID_Distributor = 0;
                }
                _idCustomers = value;
                OnPropertyChanged("ID_Customer");
            }
        }

        public string Konto
        {
            get { return _konto; }
            set
            {
                if (_konto == value)
                    return;
                _konto = value;
                OnPropertyChanged("Konto");
            }
        }

        public string VorlageName
        {
            get { return _vorlageName; }
            set
            {
                if (_vorlageName == value)
                    return;
                _vorlageName = value;
                OnPropertyChanged("VorlageName");
            }
        }

        public string Buchungsnummer
        {
            get { return _buchungsnummer; }
            set
            {
                if (_buchungsnummer == value)
                    return;
                _buchungsnummer = value;
                OnPropertyChanged("Buchungsnummer");
            }
        }

        public string Kommentar
        {
            get { return _kommentar; }
            set
            {
                if (_kommentar == value)
                    return;
                _kommentar = value;
                OnPropertyChanged("Kommentar");
            }
        }

        public string Rechnungssteller
        {
            get { return _rechnungssteller; }
            set
            {
                if (_rechnungssteller == value)
                    return;
                _rechnungssteller = value;
                OnPropertyChanged("Rechnungssteller");
            }
        }

        public decimal BetragBrutto
        {
            get { return _betragBrutto; }
            set
            {
                if (_betragBrutto == value)
                    return;
                _betragBrutto = value;
                OnPropertyChanged("BetragBrutto");
            }
        }

        #endregion

        /// <summary>
        /// Copies public writable properties from instance into this object through their setters.
        /// The order of GetProperties is not fixed, so the three ID setters can clear each other
        /// depending on which runs last. If instance is not an Eingangsrechnung, nothing is copied.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var clone = instance as Eingangsrechnung;
            if (clone == null)
                return;
            foreach (var propertyInfo in typeof(Eingangsrechnung).GetProperties().Where(p => p.CanWrite))
            {
                propertyInfo.SetValue(this, propertyInfo.GetValue(clone));
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new Eingangsrechnung();
        }

        /// <summary>
        /// Builds a new description from the current property values, with Buchungsnummer wrapped
        /// back into a NumberString. The fields listed here should match those read in the
        /// description constructor, or a column will not survive a load and save round trip.
        /// </summary>
        protected override DbDescriptionBase GetDbObject()
        {
            return new EingangsrechnungDescription
            {
                BetragBrutto = BetragBrutto,
                BetragNetto = BetragNetto,
                Bezahlt = Bezahlt,
                Blz = Blz,
                Buchungsnummer = new NumberString(Buchungsnummer),
                DatumFaelligkeit = DatumFaelligkeit,
                DatumPosteingang = DatumPosteingang,
                DatumRechnung = DatumRechnung,
                ID_Carrier = ID_Carrier,
                ID_Customer = ID_Customer,
                ID_Distributor = ID_Distributor,
                ID_EingangsrechnungRechnungsart = ID_EingangsrechnungRechnungsart,
                Kommentar = Kommentar,
                Konto = Konto,
                Rechnungsnummer = Rechnungsnummer,
                Rechnungssteller = Rechnungssteller,
                Verwendungszweck = Verwendungszweck,
                VorlageName = VorlageName
            };
        }

        /// <summary>
        /// No related records are saved with an incoming invoice.
        /// </summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        /// <summary>
        /// No related records are deleted with an incoming invoice.
        /// </summary>
        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if element is not an Eingangsrechnung.
            Managers.Eingangsrechnung.Remove((Eingangsrechnung) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.Eingangsrechnung.Add((Eingangsrechnung) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.Eingangsrechnung.Collection.Contains(element);
        }

        /// <summary>
        /// Names the description type this model converts to and from.
        /// </summary>
        public override Type GetDbDescriptionType()
        {
            return typeof(EingangsrechnungDescription);
        }

        public override string GetTableName()
        {
            return Managers.Eingangsrechnung.TableName;
        }

        /// <summary>
        /// Returns an empty list, not null, so callers can iterate the result directly.
        /// </summary>
        public override List<DbModelBase> GetAllOwners()
        {
            return new List<DbModelBase>();
        }
    }
}
