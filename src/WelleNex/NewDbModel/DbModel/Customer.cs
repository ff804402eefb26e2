/*
 * Models one customer record on top of a CustomerDescription. The constructor loads the
 * description's values, each property raises OnPropertyChanged only on a real change, and
 * GetDbObject builds a fresh CustomerDescription from the current values. The constructor writes
 * the backing fields directly, so loading raises no change notifications. Contacts are loaded
 * lazily from the shared Ansprechpartner manager by matching ID_Customer, and they serve as both
 * the insert/update and the delete dependency list. Clone copies writable properties by
 * reflection, and the manager overrides go through Managers.Customer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using WelleNex.NewDbModel.Manager;
using WelleNex.DbModel.TableDescription;
using WelleNex.NewDbModel.DbDescription;

namespace WelleNex.NewDbModel.DbModel
{
    public class Customer : DbModelBase
    {
        private string _anrede;
        /// <summary>
        /// Backing store for the contact list. It stays null until the Ansprechpartner getter first
        /// calls InitAnsprechpartner, and no setter assigns it.
        /// </summary>
        private ObservableCollection<Ansprechpartner> _ansprechpartner;
        private DateTime? _datumErstellt;
        private string _email;
        private string _field1;
        private string _field10;
        private string _field2;
        private string _field3;
        private string _field4;
        private string _field5;
        private string _field6;
        private string _field7;
        private string _field8;
        private string _field9;
        private string _firma;
        private string _gruppe;
        private string _homepage;
        /// <summary>
        /// A plain integer id, loaded from and written back to the description's ID_Carrier. No
        /// Carrier object is looked up from it in this class.
        /// </summary>
        private int _idCarrier;
        private bool _isFreeDelivery;
        private bool _isPrivat;
        private string _kommentar;
        private string _kontaktperson;
        private string _land;
        private string _lieferAdresse;
        private string _meineLieferantenNummer;
        private string _nachname;
        private bool _notUseMwst;
        private bool _notUsePaymentsReminder;
        /// <summary>
        /// A reference-type number. The constructor and GetDbObject each build a new NumberString
        /// from its Value instead of sharing the description's instance.
        /// </summary>
        private NumberString _nummer;
        private string _ort;
        private string _plz;
        /// <summary>
        /// Stored as decimal. Equality in the Rabatt setter therefore ignores trailing zeros, as
        /// shown there.
        /// </summary>
        private decimal _rabatt;
        private int _status;
        private string _steuerNr;
        private string _straße;
        private string _telefax;
        private string _telefonFirma;
        private string _telefonMobil;
        private string _telefonPrivat;
        private string _titel;
        private string _uid;
        private string _vorname;
        private string _zahlungsBedingungen;

        /// <summary>
        /// Starts from an empty CustomerDescription, leaving every field at its default: strings
        /// and DatumErstellt null, numbers 0, flags false and Nummer null. Nummer must be set
        /// before GetDbObject reads its Value.
        /// </summary>
        public Customer() : base(new CustomerDescription())
        {
        }

        /// <summary>
        /// Assigns the backing fields rather than the properties, so no OnPropertyChanged is raised
        /// while loading, and every value is taken as it is, including null. customer.Nummer must
        /// be non-null, because its Value is copied into a new NumberString.
        /// </summary>
        public Customer(CustomerDescription customer) : base(customer)
        {
            _anrede = customer.Anrede;
            _datumErstellt = customer.DatumErstellt;
            _email = customer.Email;
            _field1 = customer.Field1;
            _field2 = customer.Field2;
            _field3 = customer.Field3;
            _field4 = customer.Field4;
            _field5 = customer.Field5;
            _field6 = customer.Field6;
            _field7 = customer.Field7;
            _field8 = customer.Field8;
            _field9 = customer.Field9;
            _field10 = customer.Field10;
            _firma = customer.Firma;
            _gruppe = customer.Gruppe;
            _homepage = customer.Homepage;
            _idCarrier = customer.ID_Carrier;
            _isFreeDelivery = customer.IsFreeDelivery;
            _isPrivat = customer.IsPrivat;
            _kommentar = customer.Kommentar;
            _kontaktperson = customer.Kontaktperson;
            _land = customer.Land;
            _lieferAdresse = customer.LieferAdresse;
            _meineLieferantenNummer = customer.MeineLieferantenNummer;
            _nachname = customer.Nachname;
            _notUseMwst = customer.NotUseMwst;
            _notUsePaymentsReminder = customer.NotUsePaymentsReminder;
            _nummer = new NumberString(customer.Nummer.Value);
            _ort = customer.Ort;
            _plz = customer.PLZ;
            _rabatt = customer.Rabatt;
            _status = customer.Status;
            _steuerNr = customer.SteuerNr;
            _straße = customer.Straße;
            _telefax = customer.Telefax;
            _telefonFirma = customer.TelefonFirma;
            _telefonMobil = customer.TelefonMobil;
            _telefonPrivat = customer.TelefonPrivat;
            _titel = customer.Titel;
            _uid = customer.UID;
            _vorname = customer.Vorname;
            _zahlungsBedingungen = customer.ZahlungsBedingungen;
        }

        /// <summary>
        /// The first read builds the collection via InitAnsprechpartner, and later reads return
        /// that same instance. With no setter, Clone skips this property and the collection itself
        /// can only be changed in content.
        /// </summary>
        public ObservableCollection<Ansprechpartner> Ansprechpartner
        {
            get
            {
                if (_ansprechpartner == null)
                {
                    InitAnsprechpartner();
                }

                return _ansprechpartner;
            }
        }

        /// <summary>
        /// Compares by reference. A new NumberString with the same Value as the stored one counts
        /// as a change and raises the notification, while assigning the stored instance again
        /// returns early.
        /// </summary>
        public NumberString Nummer
        {
            get { return _nummer; }
            set
            {
                if (ReferenceEquals(value, _nummer)) return;
                _nummer = value;
                OnPropertyChanged("Nummer");
            }
        }

        public string Firma
        {
            get { return _firma; }
            set
            {
                // String == compares contents ordinally. "abc" over "abc" raises nothing, "ABC"
                // over "abc" does, and replacing null with "" also counts as a change. Every
                // string setter in this class follows the same rule.
                if (value == _firma) return;
                _firma = value;
                OnPropertyChanged("Firma");
            }
        }

        public string Titel
        {
            get { return _titel; }
            set
            {
                if (value == _titel) return;
                _titel = value;
                OnPropertyChanged("Titel");
            }
        }

        public string Kontaktperson
        {
            get { return _kontaktperson; }
            set
            {
                if (value == _kontaktperson) return;
                _kontaktperson = value;
                OnPropertyChanged("Kontaktperson");
            }
        }

        public string Straße
        {
            get { return _straße; }
            set
            {
                if (value == _straße) return;
                _straße = value;
                OnPropertyChanged("Straße");
            }
        }

        public string PLZ
        {
            get { return _plz; }
            set
            {
                if (value == _plz) return;
                _plz = value;
                OnPropertyChanged("PLZ");
            }
        }

        public string Ort
        {
            get { return _ort; }
            set
            {
                if (value == _ort) return;
                _ort = value;
                OnPropertyChanged("Ort");
            }
        }

        public string Land
        {
            get { return _land; }
            set
            {
                if (value == _land) return;
                _land = value;
                OnPropertyChanged("Land");
            }
        }

        public string TelefonFirma
        {
            get { return _telefonFirma; }
            set
            {
                if (value == _telefonFirma) return;
                _telefonFirma = value;
                OnPropertyChanged("TelefonFirma");
            }
        }

        public string Telefax
        {
            get { return _telefax; }
            set
            {
                if (value == _telefax) return;
                _telefax = value;
                OnPropertyChanged("Telefax");
            }
        }

        public string TelefonPrivat
        {
            get { return _telefonPrivat; }
            set
            {
                if (value == _telefonPrivat) return;
                _telefonPrivat = value;
                OnPropertyChanged("TelefonPrivat");
            }
        }

        public string TelefonMobil
        {
            get { return _telefonMobil; }
            set
            {
                if (value == _telefonMobil) return;
                _telefonMobil = value;
                OnPropertyChanged("TelefonMobil");
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                if (value == _email) return;
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        public string Homepage
        {
            get { return _homepage; }
            set
            {
                if (value == _homepage) return;
                _homepage = value;
                OnPropertyChanged("Homepage");
            }
        }

        /// <summary>
        /// decimal == ignores trailing zeros. With 5.0m stored, setting 5.00m counts as equal, so
        /// nothing is raised and the stored value keeps its single decimal place.
        /// </summary>
        public decimal Rabatt
        {
            get { return _rabatt; }
            set
            {
                if (value == _rabatt) return;
                _rabatt = value;
                OnPropertyChanged("Rabatt");
            }
        }

        public string Kommentar
        {
            get { return _kommentar; }
            set
            {
                if (value == _kommentar) return;
                _kommentar = value;
                OnPropertyChanged("Kommentar");
            }
        }

        public string Anrede
        {
            get { return _anrede; }
            set
            {
                if (value == _anrede) return;
                _anrede = value;
                OnPropertyChanged("Anrede");
            }
        }

        /// <summary>
        /// bool.Equals compares values, so the notification fires only when the flag actually
        /// flips. IsPrivat, NotUsePaymentsReminder and IsFreeDelivery behave the same way.
        /// </summary>
        public bool NotUseMwst
        {
            get { return _notUseMwst; }
            set
            {
                if (value.Equals(_notUseMwst)) return;
                _notUseMwst = value;
                OnPropertyChanged("NotUseMwst");
            }
        }

        public string UID
        {
            get { return _uid; }
            set
            {
                if (value == _uid) return;
                _uid = value;
                OnPropertyChanged("UID");
            }
        }

        public string Gruppe
        {
            get { return _gruppe; }
            set
            {
                if (value == _gruppe) return;
                _gruppe = value;
                OnPropertyChanged("Gruppe");
            }
        }

        public string SteuerNr
        {
            get { return _steuerNr; }
            set
            {
                if (value == _steuerNr) return;
                _steuerNr = value;
                OnPropertyChanged("SteuerNr");
            }
        }

        public bool NotUsePaymentsReminder
        {
            get { return _notUsePaymentsReminder; }
            set
            {
                if (value.Equals(_notUsePaymentsReminder)) return;
                _notUsePaymentsReminder = value;
                OnPropertyChanged("NotUsePaymentsReminder");
            }
        }

        public string LieferAdresse
        {
            get { return _lieferAdresse; }
            set
            {
                if (value == _lieferAdresse) return;
                _lieferAdresse = value;
                OnPropertyChanged("LieferAdresse");
            }
        }

        public string Nachname
        {
            get { return _nachname; }
            set
            {
                if (value == _nachname) return;
                _nachname = value;
                OnPropertyChanged("Nachname");
            }
        }

        public string Vorname
        {
            get { return _vorname; }
            set
            {
                if (value == _vorname) return;
                _vorname = value;
                OnPropertyChanged("Vorname");
            }
        }

        public bool IsPrivat
        {
            get { return _isPrivat; }
            set
            {
                if (value.Equals(_isPrivat)) return;
                _isPrivat = value;
                OnPropertyChanged("IsPrivat");
            }
        }

        /// <summary>
        /// Nullable Equals treats two nulls as equal and null against a date as different. So
        /// clearing an already empty date raises nothing, while clearing a set one does. Two dates
        /// compare by DateTime.Equals, which looks only at ticks, so values that differ only in
        /// Kind count as equal.
        /// </summary>
        public DateTime? DatumErstellt
        {
            get { return _datumErstellt; }
            set
            {
                if (value.Equals(_datumErstellt)) return;
                _datumErstellt = value;
                OnPropertyChanged("DatumErstellt");
            }
        }

        /// <summary>
        /// Accepts null like the other string setters, so assigning null clears the stored terms
        /// and raises the notification if a value was set.
        /// </summary>
        public string ZahlungsBedingungen
        {
            get { return _zahlungsBedingungen; }
            set
            {
                if (value == _zahlungsBedingungen) return;
                _zahlungsBedingungen = value;
                OnPropertyChanged("ZahlungsBedingungen");
            }
        }

        public string Field1
        {
            get { return _field1; }
            set
            {
                if (value == _field1) return;
                _field1 = value;
                OnPropertyChanged("Field1");
            }
        }

        public string Field2
        {
            get { return _field2; }
            set
            {
                if (value == _field2) return;
                _field2 = value;
                OnPropertyChanged("Field2");
            }
        }

        public string Field3
        {
            get { return _field3; }
            set
            {
                if (value == _field3) return;
                _field3 = value;
                OnPropertyChanged("Field3");
            }
        }

        public string Field4
        {
            get { return _field4; }
            set
            {
                if (value == _field4) return;
                _field4 = value;
                OnPropertyChanged("Field4");
            }
        }

        public string Field5
        {
            get { return _field5; }
            set
            {
                if (value == _field5) return;
                _field5 = value;
                OnPropertyChanged("Field5");
            }
        }

        public string Field6
        {
            get { return _field6; }
            set
            {
                if (value == _field6) return;
                _field6 = value;
                OnPropertyChanged("Field6");
            }
        }

        public string Field7
        {
            get { return _field7; }
            set
            {
                if (value == _field7) return;
                _field7 = value;
                OnPropertyChanged("Field7");
            }
        }

        public string Field8
        {
            get { return _field8; }
            set
            {
                if (value == _field8) return;
                _field8 = value;
                OnPropertyChanged("Field8");
            }
        }

        public string Field9
        {
            get { return _field9; }
            set
            {
                if (value == _field9) return;
                _field9 = value;
                OnPropertyChanged("Field9");
            }
        }

        public string Field10
        {
            get { return _field10; }
            set
            {
                if (value == _field10) return;
                _field10 = value;
                OnPropertyChanged("Field10");
            }
        }

        public bool IsFreeDelivery
        {
            get { return _isFreeDelivery; }
            set
            {
                if (value.Equals(_isFreeDelivery)) return;
                _isFreeDelivery = value;
                OnPropertyChanged("IsFreeDelivery");
            }
        }

        /// <summary>
        /// Guarded by plain int equality. Setting the same id again returns early, and any other
        /// value, including 0, is stored and announced.
        /// </summary>
        public int ID_Carrier
        {
            get { return _idCarrier; }
            set
            {
                if (value == _idCarrier) return;
                _idCarrier = value;
                OnPropertyChanged("ID_Carrier");
            }
        }

        public string MeineLieferantenNummer
        {
            get { return _meineLieferantenNummer; }
            set
            {
                if (value == _meineLieferantenNummer) return;
                _meineLieferantenNummer = value;
                OnPropertyChanged("MeineLieferantenNummer");
            }
        }

        public int Status
        {
            get { return _status; }
            set
            {
                if (value == _status) return;
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// Builds the contact list for this customer. InitFk runs first. Then, only for a positive
        /// DatenbankObjekt.ID, each manager contact whose ID_Customer equals that ID is added to
        /// ForeignKeys. The field finally takes the result of
        /// GetForeignKey&lt;Ansprechpartner&gt;(). Example: ID 12 with manager entries whose
        /// ID_Customer values are 12, 4 and 12 adds two items, while an ID of 0 adds none.
        /// </summary>
        private void InitAnsprechpartner()
        {
            InitFk();
            if (DatenbankObjekt.ID > 0)
            {
                // The as cast gives null when Collection is not an IEnumerable<Ansprechpartner>,
                // and the Where call then throws. So the manager must hold Ansprechpartner items.
                var ansprechpartner = Managers.Ansprechpartner.Collection as IEnumerable<Ansprechpartner>;
                foreach (var item in ansprechpartner.Where(ansprechpartner1 => ansprechpartner1.ID_Customer == DatenbankObjekt.ID))
                {
                    ForeignKeys.Add(item);
                }
            }

            _ansprechpartner = GetForeignKey<Ansprechpartner>();
        }

        /// <summary>
        /// Copies every public property that has a setter, including public ones inherited from
        /// DbModelBase, from another Customer through the setters, so each differing value raises
        /// its notification. Reference values such as Nummer are assigned directly, so both objects
        /// afterwards share the same NumberString. Any argument that is not a Customer leaves this
        /// object untouched.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var customer = instance as Customer;
            if (customer != null)
            {
                Type type = typeof(Customer);

                foreach (PropertyInfo info in type.GetProperties())
                {
                    // Get-only properties such as Ansprechpartner are skipped here. SetValue would
                    // throw ArgumentException for a property without a setter.
                    if (!info.CanWrite) continue;
                    info.SetValue(this, info.GetValue(customer));
                }
            }
        }

        /// <summary>
        /// Returns a blank Customer built on an empty CustomerDescription, with the defaults
        /// described at the parameterless constructor.
        /// </summary>
        protected override DbModelBase NewInstance()
        {
            return new Customer();
        }

        /// <summary>
        /// Reading Ansprechpartner triggers the lazy load if needed. The List constructor copies
        /// the items, so changes to the returned list leave the observable collection unchanged.
        /// </summary>
        protected override System.Collections.Generic.List<DbModelBase> InsertUpdateDependencies()
        {
            return new System.Collections.Generic.List<DbModelBase>(Ansprechpartner);
        }

        /// <summary>
        /// Returns the same contacts as InsertUpdateDependencies, in a separate new list on each
        /// call.
        /// </summary>
        protected override System.Collections.Generic.List<DbModelBase> DeleteDependencies()
        {
            return new System.Collections.Generic.List<DbModelBase>(Ansprechpartner);
        }

        /// <summary>
        /// Creates a new description from the current property values. Contacts are not included
        /// and reach the caller only through the dependency lists. Nummer must be non-null, since
        /// its Value is read to make a fresh NumberString.
        /// </summary>
        protected override DbDescriptionBase GetDbObject()
        {
            return new CustomerDescription
            {
                Anrede = Anrede,
                DatumErstellt = DatumErstellt,
                Email = Email, Field1 = Field1, Field2 = Field2, Field3 = Field3,
                Field4 = Field4, Field5 = Field5, Field6 = Field6, Field7 = Field7,
                Field8 = Field8, Field9 = Field9, Field10 = Field10,
                Firma = Firma, Nummer = new NumberString(Nummer.Value),
                Kontaktperson = Kontaktperson,
                Gruppe = Gruppe,
                Homepage = Homepage, ID_Carrier = ID_Carrier,
                IsFreeDelivery = IsFreeDelivery, IsPrivat = IsPrivat,
                Kommentar = Kommentar, Land = Land, LieferAdresse = LieferAdresse,
                MeineLieferantenNummer = MeineLieferantenNummer,
                Nachname = Nachname, NotUseMwst = NotUseMwst,
                NotUsePaymentsReminder = NotUsePaymentsReminder,
                Ort = Ort, PLZ = PLZ, Rabatt = Rabatt, Status = Status,
                SteuerNr = SteuerNr, Straße = Straße, Telefax = Telefax,
                TelefonFirma = TelefonFirma, TelefonMobil = TelefonMobil,
                TelefonPrivat = TelefonPrivat,
                Titel = Titel, UID = UID, Vorname = Vorname,
                ZahlungsBedingungen = ZahlungsBedingungen,
            };
        }

        /// <summary>
        /// The cast throws InvalidCastException when element is not a Customer. AddToManager below
        /// has the same requirement.
        /// </summary>
        protected override void DeleteFromManager( DbModelBase element )
            => Managers.Customer.Remove( (Customer) element );

        protected override void AddToManager( DbModelBase element )
            => Managers.Customer.Add( (Customer) element );

        /// <summary>
        /// Takes any model without a cast. The result is whatever Contains on the manager's
        /// Collection reports for it.
        /// </summary>
        protected override bool ManagerContains( DbModelBase element )
            => Managers.Customer.Collection.Contains( element );


        public override Type GetDbDescriptionType()
        {
            return typeof(CustomerDescription);
        }

        /// <summary>
        /// Reads the table name from the Customer manager on every call instead of keeping it on
        /// the model.
        /// </summary>
        public override string GetTableName()
        {
            return Managers.Customer.TableName;
        }

        /// <summary>
        /// Returns a fresh empty list on each call, so callers may change it without affecting
        /// later results.
        /// </summary>
        public override List<DbModelBase> GetAllOwners()
        {
            return new List<DbModelBase>();
        }
    }
}
