/*
 * Models one incoming invoice as a record that notifies on change: its scalar values such as
 * amounts, dates and bank details sit behind setters that raise a property-changed event only when
 * the value actually differs. Related rows are resolved lazily from the in-memory StaticTables by
 * ID and then cached: the positions, Skonto entries, payments, invoice type, distributor, carrier
 * and customer. The distributor, carrier and customer IDs are kept mutually exclusive, so
 * assigning one resets the other two to 0 through a chain of nested setter calls. BetragOffen
 * derives the open amount from the gross total and the payment rows, and Refresh reloads stored
 * values from the database layer through the public setters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Extensions;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class Eingangsrechnung : DbModelBase, ICloneable
    {
        /// <summary>
        /// Lazily built child lists; null means not built yet, and each getter fills its field on
        /// first read and keeps it.
        /// </summary>
        private TrulyObservableCollection<EingangsrechnungPosition> _aEingangsrechnungenPositionen;
        private TrulyObservableCollection<EingangsrechnungSkonto> _aEingangsrechnungenSkonto;
        private TrulyObservableCollection<EingangsrechnungZahlung> _aEingangsrechnungenZahlungen;
        private decimal _betragBrutto;
        private decimal _betragNetto;
        private bool _bezahlt;
        private string _blz;
        private NumberString _buchungsnummer;
        /// <summary>
        /// Cached navigation objects; null means the next read looks the object up again by the
        /// matching ID field.
        /// </summary>
        private Carrier _carriers;
        private Customer _customers;
        private DateTime? _datumFaelligkeit;
        private DateTime? _datumPosteingang;
        private DateTime? _datumRechnung;
        private Distributor _distributors;
        private EingangsrechnungRechnungsart _eingangsrechnungenRechnungsarten;
        /// <summary>
        /// After any of their public setters returns, at most one of these three IDs is non-zero.
        /// </summary>
        private int _idCarriers;
        private int _idCustomers;
        private int _idDistributors;
        private int _idEingangsrechnungenRechnungsarten;
        private string _kommentar;
        private string _konto;
        private string _rechnungsnummer;
        private string _rechnungssteller;
        private string _verwendungszweck;
        private string _vorlageName;

        /// <summary>
        /// Dates start at the current time, so a fresh invoice has no null date until a caller
        /// assigns one.
        /// </summary>
        public Eingangsrechnung()
        {
            DatumFaelligkeit = DateTime.Now;
            DatumPosteingang = DateTime.Now;
            DatumRechnung = DateTime.Now;
        }

        [DisplayName("EingangsrechnungenPositionen")]
        public TrulyObservableCollection<EingangsrechnungPosition> EingangsrechnungenPositionen
        {
            get
            {
                // Built once from every position row whose ID_Eingangsrechnung equals this
                // invoice's ID at the moment of the first read; a later change of ID does not
                // rebuild the list.
                return _aEingangsrechnungenPositionen ?? (_aEingangsrechnungenPositionen =
                                                          new TrulyObservableCollection
                                                              <EingangsrechnungPosition>(
                                                              StaticTables.EingangsrechnungsPositionen.Collection.Where
                                                                  (
                                                                      position => position.ID_Eingangsrechnung == ID)));
            }
            // No equality check, so every assignment raises the notification; assigning null makes
            // the next read rebuild the list from StaticTables.
            set
            {
                _aEingangsrechnungenPositionen = value;
                OnPropertyChanged("EingangsrechnungenPositionen");
            }
        }

        /// <summary>
        /// Same lazy, cached filter as the positions, applied to the Skonto table.
        /// </summary>
        [DisplayName("EingangsrechnungenSkonto")]
        public TrulyObservableCollection<EingangsrechnungSkonto> EingangsrechnungenSkonto
        {
            get
            {
                return _aEingangsrechnungenSkonto ?? (_aEingangsrechnungenSkonto =
                                                      new TrulyObservableCollection<EingangsrechnungSkonto>(
                                                          StaticTables.EingangsrechnungsSkonto.Collection.Where(
                                                              skonto => skonto.ID_Eingangsrechnung == ID)));
            }
            set
            {
                _aEingangsrechnungenSkonto = value;
                OnPropertyChanged("EingangsrechnungenSkonto");
            }
        }

        /// <summary>
        /// Same lazy, cached filter applied to the payment table; BetragOffen reads this list.
        /// </summary>
        [DisplayName("EingangsrechnungenZahlungen")]
        public TrulyObservableCollection<EingangsrechnungZahlung> EingangsrechnungenZahlungen
        {
            get
            {
                return _aEingangsrechnungenZahlungen ?? (_aEingangsrechnungenZahlungen =
                                                         new TrulyObservableCollection<EingangsrechnungZahlung>(
                                                             StaticTables.EingangsrechnungsZahlungen.Collection.Where(
                                                                 zahlung => zahlung.ID_Eingangsrechnung == ID)));
            }
            set
            {
                _aEingangsrechnungenZahlungen = value;
                OnPropertyChanged("EingangsrechnungenZahlungen");
            }
        }

        [DisplayName("Verwendungszweck")]
        public string Verwendungszweck
        {
            get { return _verwendungszweck; }
            set
            {
                if (_verwendungszweck != value)
                {
                    _verwendungszweck = value;
                    OnPropertyChanged("Verwendungszweck");
                }
            }
        }

        [DisplayName("DatumRechnung")]
        public DateTime? DatumRechnung
        {
            get { return _datumRechnung; }
            set
            {
                if (_datumRechnung != value)
                {
                    _datumRechnung = value;
                    OnPropertyChanged("DatumRechnung");
                }
            }
        }

        [DisplayName("ID_EingangsrechnungenRechnungsarten")]
        public int ID_EingangsrechnungRechnungsart
        {
            get { return _idEingangsrechnungenRechnungsarten; }
            set
            {
                if (_idEingangsrechnungenRechnungsarten != value)
                {
                    _idEingangsrechnungenRechnungsarten = value;
                    // Drops the cached type object so that the next read of
                    // EingangsrechnungenRechnungsarten resolves the new ID.
                    _eingangsrechnungenRechnungsarten = null;
                    OnPropertyChanged("ID_EingangsrechnungRechnungsart");
                }
            }
        }

        [DisplayName("EingangsrechnungenRechnungsarten")]
        public EingangsrechnungRechnungsart EingangsrechnungenRechnungsarten
        {
            get
            {
                // A null result from FirstOrDefault, for example with ID 0, is stored as null
                // again, so each read repeats the search until a matching row exists.
                return _eingangsrechnungenRechnungsarten ?? (_eingangsrechnungenRechnungsarten =
                                                             StaticTables.EingangsrechnungsRechnungsarten.Collection.
                                                                 FirstOrDefault(
                                                                     eingangsrechnungenrechnungsarten =>
                                                                     eingangsrechnungenrechnungsarten.ID ==
                                                                     ID_EingangsrechnungRechnungsart));
            }
            set
            {
                // A non-null object writes the backing ID directly, without raising
                // ID_EingangsrechnungRechnungsart; null leaves the ID as it is, so the next read
                // resolves that same ID again.
                if (value != null)
                    _idEingangsrechnungenRechnungsarten = value.ID;
                _eingangsrechnungenRechnungsarten = value;
                OnPropertyChanged("EingangsrechnungenRechnungsarten");
            }
        }

        [DisplayName("ID_Distributor")]
        public int ID_Distributor
        {
            get { return _idDistributors; }
            set
            {
                if (_idDistributors != value)
                {
                    _idDistributors = value;
                    // Zeroing the carrier and customer runs their setters; when either of them was
                    // non-zero, its setter calls ID_Distributor = 0, which re-enters this setter
                    // and sets _idDistributors to 0.
                    ID_Carrier = 0;
                    ID_Customer = 0;
                    // Puts the requested value back after that nested reset. Example: with carrier
                    // 3 set, assigning ID_Distributor = 5 stores 5, then ID_Carrier = 0 calls
                    // ID_Distributor = 0, which leaves 0; this line restores 5, and the result is
                    // distributor 5, carrier 0, customer 0.
                    _idDistributors = value;
                    // Clears the cached Distributor so that the getter looks up the new ID.
                    Distributors = null;
                    OnPropertyChanged("ID_Distributor");
                }
            }
        }

        [DisplayName("Distributor")]
        public Distributor Distributors
        {
            get
            {
                // Resolved by ID from the shared distributor table; an unmatched ID yields null
                // and is searched again on the next read.
                return _distributors ?? (_distributors =
                                         StaticTables.Distributors.Collection.FirstOrDefault(
                                             dist => dist.ID == ID_Distributor));
            }
            set
            {
                // A non-null object takes over its ID and zeroes carrier and customer with the
                // same nested reset and re-assignment as ID_Distributor; the ID field is written
                // directly, so ID_Distributor raises no notification here except from inside that
                // cascade.
                if (value != null)
                {
                    _idDistributors = value.ID;
                    ID_Carrier = 0;
                    ID_Customer = 0;
                    _idDistributors = value.ID;
                }
                // Stored after the zeroing, because the nested reset runs Distributors = null and
                // would otherwise wipe the new object; a null value only clears the cache and
                // keeps the ID.
                _distributors = value;
                OnPropertyChanged("Distributors");
            }
        }

        [DisplayName("Blz")]
        public string Blz
        {
            get { return _blz; }
            set
            {
                if (_blz != value)
                {
                    _blz = value;
                    OnPropertyChanged("Blz");
                }
            }
        }

        [DisplayName("ID_Carrier")]
        public int ID_Carrier
        {
            get { return _idCarriers; }
            set
            {
                if (_idCarriers != value)
                {
                    _idCarriers = value;
                    // Clears the cached Carrier before the cascade, so the getter resolves the new
                    // ID.
                    Carriers = null;
                    ID_Customer = 0;
                    ID_Distributor = 0;
                    // Reapplied because ID_Customer = 0 or ID_Distributor = 0 calls back into
                    // ID_Carrier = 0 whenever that other ID was non-zero.
                    _idCarriers = value;
                    OnPropertyChanged("ID_Carrier");
                }
            }
        }

        [DisplayName("Carrier")]
        public Carrier Carriers
        {
            get
            {
                // Resolved by ID from the shared carrier table; an unmatched ID stays null and is
                // looked up again on the next read.
                return _carriers ?? (_carriers =
                                     StaticTables.Carriers.Collection.FirstOrDefault(
                                         carriers => carriers.ID == ID_Carrier));
            }
            set
            {
                if (value != null)
                {
                    // Same pattern as Distributors: write the ID, zero the other two, then rewrite
                    // the ID after the nested reset has set it to 0.
                    _idCarriers = value.ID;
                    ID_Customer = 0;
                    ID_Distributor = 0;
                    _idCarriers = value.ID;
                }
                // Assigned last, so the Carriers = null issued by the nested ID_Carrier reset does
                // not remove it.
                _carriers = value;
                OnPropertyChanged("Carriers");
            }
        }

        [DisplayName("DatumFaelligkeit")]
        public DateTime? DatumFaelligkeit
        {
            get { return _datumFaelligkeit; }
            set
            {
                if (_datumFaelligkeit != value)
                {
                    _datumFaelligkeit = value;
                    OnPropertyChanged("DatumFaelligkeit");
                }
            }
        }

        [DisplayName("DatumPosteingang")]
        public DateTime? DatumPosteingang
        {
            get { return _datumPosteingang; }
            set
            {
                if (_datumPosteingang != value)
                {
                    _datumPosteingang = value;
                    OnPropertyChanged("DatumPosteingang");
                }
            }
        }

        [DisplayName("Rechnungsnummer")]
        public string Rechnungsnummer
        {
            get { return _rechnungsnummer; }
            set
            {
                if (_rechnungsnummer != value)
                {
                    _rechnungsnummer = value;
                    OnPropertyChanged("Rechnungsnummer");
                }
            }
        }

        [DisplayName("Bezahlt")]
        public bool Bezahlt
        {
            get { return _bezahlt; }
            set
            {
                if (_bezahlt != value)
                {
                    _bezahlt = value;
                    OnPropertyChanged("Bezahlt");
                }
            }
        }

        [DisplayName("BetragNetto")]
        public decimal BetragNetto
        {
            get { return _betragNetto; }
            set
            {
                if (_betragNetto != value)
                {
                    _betragNetto = value;
                    OnPropertyChanged("BetragNetto");
                }
            }
        }

        [DisplayName("ID_Customer")]
        public int ID_Customer
        {
            get { return _idCustomers; }
            set
            {
                if (_idCustomers != value)
                {
                    // Same mutual exclusion as the other two IDs: store, zero carrier and
                    // distributor, then restore the value, since their setters reset ID_Customer
                    // to 0.
                    _idCustomers = value;
                    ID_Carrier = 0;
                    ID_Distributor = 0;
                    _idCustomers = value;
                    // Clears the cached Customer only after the cascade, so the getter resolves
                    // the final ID.
                    Customers = null;
                    OnPropertyChanged("ID_Customer");
                }
            }
        }

        [DisplayName("Customer")]
        public Customer Customers
        {
            get
            {
                // Resolved by ID from the shared customer table; a null result is not kept, so
                // each read searches again.
                return _customers ?? (_customers =
                                      StaticTables.Customers.Collection.FirstOrDefault(
                                          customers => customers.ID == ID_Customer));
            }
            set
            {
                if (value != null)
                {
                    // Non-null object: ID written, the other two zeroed, ID rewritten after the
                    // nested reset; the object itself is stored afterwards so it survives that
                    // reset.
                    _idCustomers = value.ID;
                    ID_Carrier = 0;
                    ID_Distributor = 0;
                    _idCustomers = value.ID;
                }
                _customers = value;
                OnPropertyChanged("Customers");
            }
        }

        [DisplayName("Konto")]
        public string Konto
        {
            get { return _konto; }
            set
            {
                if (_konto != value)
                {
                    _konto = value;
                    OnPropertyChanged("Konto");
                }
            }
        }

        [DisplayName("VorlageName")]
        public string VorlageName
        {
            get { return _vorlageName; }
            set
            {
                if (_vorlageName != value)
                {
                    _vorlageName = value;
                    OnPropertyChanged("VorlageName");
                }
            }
        }

        [DisplayName("Buchungsnummer")]
        public NumberString Buchungsnummer
        {
            get { return _buchungsnummer; }
            set
            {
                if (_buchungsnummer != value)
                {
                    _buchungsnummer = value;
                    OnPropertyChanged("Buchungsnummer");
                }
            }
        }

        [DisplayName("Kommentar")]
        public string Kommentar
        {
            get { return _kommentar; }
            set
            {
                if (_kommentar != value)
                {
                    _kommentar = value;
                    OnPropertyChanged("Kommentar");
                }
            }
        }

        [DisplayName("Rechnungssteller")]
        public string Rechnungssteller
        {
            get { return _rechnungssteller; }
            set
            {
                if (_rechnungssteller != value)
                {
                    _rechnungssteller = value;
                    OnPropertyChanged("Rechnungssteller");
                }
            }
        }

        [DisplayName("BetragBrutto")]
        public decimal BetragBrutto
        {
            get { return _betragBrutto; }
            set
            {
                if (_betragBrutto != value)
                {
                    _betragBrutto = value;
                    OnPropertyChanged("BetragBrutto");
                }
            }
        }

        /// <summary>
        /// Gross amount minus the sum of all payment rows; Skonto rows are not deducted. Example:
        /// BetragBrutto 100 with payments of 30 and 20 gives 50, and payments totalling 120 give
        /// -20. It has no setter, so no change notification is raised for it, and reading it builds
        /// the payment list if that hasn't happened yet.
        /// </summary>
        public decimal BetragOffen
        {
            get
            {
                var result = BetragBrutto;

                if (EingangsrechnungenZahlungen != null)
                {
                    result = EingangsrechnungenZahlungen.Aggregate(result,
                                                                   (current, zahlung) => current - zahlung.Betrag);
                }

                return result;
            }
        }

        /// <summary>
        /// Shallow copy: the clone shares the cached child lists and navigation objects with this
        /// instance, so a change to a shared list shows in both.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Reloads this row by ID and copies each readable, writable property of a
        /// database-supported type onto this instance through the public setters, so changed values
        /// raise notifications and the ID setters apply their resets; returns false and changes
        /// nothing when no row comes back.
        /// </summary>
        public override bool Refresh()
        {
            var data = DAL.Eingangsrechnung.GetOne(ID);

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

        /// <summary>
        /// Reloads the whole shared invoice table, which is also where EingangsrechnungSkonto
        /// resolves its invoice.
        /// </summary>
        public override bool RefreshAll()
        {
            return StaticTables.Eingangsrechnungen.Refresh();
        }

        /// <summary>
        /// Replaces each null date with the current time, so all three have values afterwards;
        /// dates that are already set are kept.
        /// </summary>
        public void CHECK()
        {
            if (DatumRechnung == null)
                DatumRechnung = DateTime.Now;
            if (DatumFaelligkeit == null)
                DatumFaelligkeit = DateTime.Now;
            if (DatumPosteingang == null)
                DatumPosteingang = DateTime.Now;
        }
    }
}
