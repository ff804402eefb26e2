/*
 * Models one contact-person record and keeps its three optional links, to a distributor, a
 * customer and a carrier, in step with their numeric IDs. Each link is held twice: as an integer
 * ID that is persisted, and as an object looked up by that ID in the matching collection under
 * Manager.Managers and registered in the inherited ForeignKeys. Setting an ID looks the object up
 * and assigns it, and assigning an object writes its ID back, so either side can be changed. The
 * object side is resolved lazily: the first read of Distributor, Customer or Carrier while
 * ForeignKeys is null runs InitForeignKeys. The DbModelBase overrides map the fields to and from
 * AnsprechpartnerDescription and route add, remove and lookup to the contact manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class Ansprechpartner : DbModelBase
    {
        private string _adresse;
        /// <summary>
        /// These resolved link objects stay null until InitForeignKeys or a setter fills them, even
        /// when the matching ID field is already non-zero.
        /// </summary>
        private Carrier _carrier;
        private Customer _customer;
        private Distributor _distributor;
        private string _email;
        private string _firma;
        private string _funktion;
        /// <summary>
        /// These are the persisted link IDs. 0 means no link, and only positive values are ever
        /// looked up.
        /// </summary>
        private int _idCarriers;
        private int _idCustomers;
        private int _idDistributors;
        private string _mobil;
        private string _nachname;
        private string _ort;
        private string _plz;
        private string _telefon;
        private string _vorname;

        /// <summary>
        /// Starts from an empty description. The link IDs are 0 and no lookup happens until one is
        /// set.
        /// </summary>
        public Ansprechpartner()
            : base(new AnsprechpartnerDescription())
        {
        }

        public Ansprechpartner(AnsprechpartnerDescription dbObject)
            : base(dbObject)
        {
            // Fields are assigned directly, so loading raises no change events and triggers no
            // lookups. The link objects stay unresolved until they are first read.
            _adresse = dbObject.Adresse;
            _email = dbObject.Email;
            _firma = dbObject.Firma;
            // Funktion alone goes through its property setter, so it is the only value that can
            // raise a change event while loading. That happens only when the description's value
            // is not null, because the field starts as null.
            Funktion = dbObject.Funktion;
            _idCarriers = dbObject.ID_Carrier;
            _idCustomers = dbObject.ID_Customer;
            _idDistributors = dbObject.ID_Distributor;
            _mobil = dbObject.Mobil;
            _nachname = dbObject.Nachname;
            _ort = dbObject.Ort;
            _plz = dbObject.PLZ;
            _telefon = dbObject.Telefon;
            _vorname = dbObject.Vorname;
        }

        /// <summary>
        /// Pairs with Distributor: the setter stores the ID and then resolves the object, and the
        /// object's setter writes its ID back here.
        /// </summary>
        public int ID_Distributor
        {
            get { return _idDistributors; }
            set
            {
                // Example: setting 7 stores it, and GetDistributor then finds the distributor
                // whose ID is 7. Its setter assigns 7 back to this property, which already equals
                // the stored value, so the recursion stops.
                if (_idDistributors != value)
                {
                    _idDistributors = value;
                    // If no distributor with the new ID exists while one was linked before, the
                    // Distributor setter writes 0 back here, so the ID ends as 0. With no previous
                    // link, the requested ID stays unchanged.
                    Distributor = GetDistributor();
                    OnPropertyChanged("ID_Distributor");
                }
            }
        }

        public Distributor Distributor
        {
            get
            {
                // Reading any link object while ForeignKeys is null first resolves all three
                // links.
                if (ForeignKeys == null)
                    InitForeignKeys();
                return _distributor;
            }
            set
            {
                if (_distributor != value)
                {
                    if (ForeignKeys == null)
                        InitForeignKeys();
                    // The replaced distributor is taken out of ForeignKeys before the new one is
                    // added, so switching links does not leave the old one registered.
                    if (_distributor != null)
                        ForeignKeys.Remove(_distributor);
                    _distributor = value;
                    // A null object clears the link by setting the ID to 0. A non-null object sets
                    // the ID from its DatenbankObjekt.ID; when this was reached from the ID
                    // setter, that value is already stored and nothing more happens.
                    if (_distributor != null)
                    {
                        ForeignKeys.Add(_distributor);
                        ID_Distributor = _distributor.DatenbankObjekt.ID;
                    }
                    else
                        ID_Distributor = 0;
                    OnPropertyChanged("Distributor");
                }
            }
        }

        /// <summary>
        /// This is the same ID-to-object pairing as ID_Distributor, for the customer link.
        /// </summary>
        public int ID_Customer
        {
            get { return _idCustomers; }
            set
            {
                if (_idCustomers != value)
                {
                    _idCustomers = value;
                    Customer = GetCustomer();
                    OnPropertyChanged("ID_Customer");
                }
            }
        }

        /// <summary>
        /// This is the same object-to-ID pairing as Distributor, for the carrier link; a null
        /// carrier resets ID_Carrier to 0.
        /// </summary>
        public Carrier Carrier
        {
            get
            {
                if (ForeignKeys == null)
                    InitForeignKeys();
                return _carrier;
            }
            set
            {
                if (_carrier != value)
                {
                    if (ForeignKeys == null)
                        InitForeignKeys();
                    if (_carrier != null)
                        ForeignKeys.Remove(_carrier);
                    _carrier = value;
                    if (_carrier != null)
                    {
                        ForeignKeys.Add(_carrier);
                        ID_Carrier = _carrier.DatenbankObjekt.ID;
                    }
                    else
                        ID_Carrier = 0;
                    OnPropertyChanged("Carrier");
                }
            }
        }

        /// <summary>
        /// This is the same object-to-ID pairing as Distributor, for the customer link; a null
        /// customer resets ID_Customer to 0.
        /// </summary>
        public Customer Customer
        {
            get
            {
                if (ForeignKeys == null)
                    InitForeignKeys();
                return _customer;
            }
            set
            {
                if (_customer != value)
                {
                    if (ForeignKeys == null)
                        InitForeignKeys();
                    if (_customer != null)
                        ForeignKeys.Remove(_customer);
                    _customer = value;
                    if (_customer != null)
                    {
                        ForeignKeys.Add(_customer);
                        ID_Customer = _customer.DatenbankObjekt.ID;
                    }
                    else
                        ID_Customer = 0;
                    OnPropertyChanged("Customer");
                }
            }
        }

        /// <summary>
        /// This is the same ID-to-object pairing as ID_Distributor, for the carrier link, including
        /// the reset to 0 when the ID is not found while a carrier was linked.
        /// </summary>
        public int ID_Carrier
        {
            get { return _idCarriers; }
            set
            {
                if (_idCarriers != value)
                {
                    _idCarriers = value;
                    Carrier = GetCarrier();
                    OnPropertyChanged("ID_Carrier");
                }
            }
        }

        public string Firma
        {
            get { return _firma; }
            set
            {
                if (_firma != value)
                {
                    _firma = value;
                    OnPropertyChanged("Firma");
                }
            }
        }

        public string Mobil
        {
            get { return _mobil; }
            set
            {
                if (_mobil != value)
                {
                    _mobil = value;
                    OnPropertyChanged("Mobil");
                }
            }
        }

        public string Nachname
        {
            get { return _nachname; }
            set
            {
                if (_nachname != value)
                {
                    _nachname = value;
                    OnPropertyChanged("Nachname");
                }
            }
        }

        public string Ort
        {
            get { return _ort; }
            set
            {
                if (_ort != value)
                {
                    _ort = value;
                    OnPropertyChanged("Ort");
                }
            }
        }

        public string Telefon
        {
            get { return _telefon; }
            set
            {
                if (_telefon != value)
                {
                    _telefon = value;
                    OnPropertyChanged("Telefon");
                }
            }
        }

        public string PLZ
        {
            get { return _plz; }
            set
            {
                if (_plz != value)
                {
                    _plz = value;
                    OnPropertyChanged("PLZ");
                }
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }

        public string Vorname
        {
            get { return _vorname; }
            set
            {
                if (_vorname != value)
                {
                    _vorname = value;
                    OnPropertyChanged("Vorname");
                }
            }
        }

        public string Adresse
        {
            get { return _adresse; }
            set
            {
                if (_adresse != value)
                {
                    _adresse = value;
                    OnPropertyChanged("Adresse");
                }
            }
        }

        public string Funktion
        {
            get { return _funktion; }
            set
            {
                if (_funktion != value)
                {
                    _funktion = value;
                    OnPropertyChanged("Funktion");
                }
            }
        }

        /// <summary>
        /// Calls InitFk, then resolves each link from its current ID through the property setters.
        /// Each setter calls InitForeignKeys again whenever ForeignKeys is still null, and adds any
        /// object it finds to ForeignKeys.
        /// </summary>
        private void InitForeignKeys()
        {
            InitFk();
            Distributor = GetDistributor();
            Customer = GetCustomer();
            Carrier = GetCarrier();
        }

        private Carrier GetCarrier()
        {
            // Example: an ID_Carrier of 0 returns null without searching. An ID of 12 returns the
            // first carrier whose DatenbankObjekt.ID is 12, or null when none matches.
            if (ID_Carrier > 0)
                return Manager.Managers.Carrier.Collection.FirstOrDefault(
                    carriers => carriers.DatenbankObjekt.ID == ID_Carrier);
            return null;
        }

        private Distributor GetDistributor()
        {
            if (ID_Distributor > 0)
                return Manager.Managers.Distributor.Collection.FirstOrDefault(
                    distributor => distributor.DatenbankObjekt.ID == ID_Distributor);
            return null;
        }

        private Customer GetCustomer()
        {
            if (ID_Customer > 0)
                return Manager.Managers.Customer.Collection.FirstOrDefault(
                    customers => customers.DatenbankObjekt.ID == ID_Customer);
            return null;
        }

        #region Overrides of DbModelBase

        /// <summary> Kopiert alle Werte eines anderen Ansprechpartner-Objektes auf diese Instanz </summary>
        /// <param name="instance">Die Instanz die kopiert werden soll</param>
        protected override void Clone(DbModelBase instance)
        {
            // Copies every public writable property found by reflection, inherited ones included.
            // Reading Customer, Distributor and Carrier on the source resolves its links, and the
            // setters here re-run the lookups and ForeignKeys updates. An argument of another type
            // is ignored.
            var ansprechpartner = instance as Ansprechpartner;
            if (ansprechpartner != null)
                foreach (var prop in typeof (Ansprechpartner).GetProperties().Where(p => p.CanWrite))
                    prop.SetValue(this, prop.GetValue(ansprechpartner));
        }

        /// <summary> Erzeugt eine neue Instance für Ansprechpartner </summary>
        /// <returns> Liefert eine neue Ansprechpartner Instanz </returns>
        protected override DbModelBase NewInstance()
        {
            return new Ansprechpartner();
        }

        /// <summary>Liefert alle Abhängigkeiten die gespeichert werden müssen bevor gespeichert wird</summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            // A contact reports no records to store first, and the delete list below is empty too.
            // A new list is returned on each call.
            return new List<DbModelBase>();
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            // Builds a fresh description from the current property values, so later edits to this
            // object do not change it. The record's own ID is not set in this initializer.
            return new AnsprechpartnerDescription
            {
                Adresse = Adresse,
                Email = Email,
                Firma = Firma,
                Funktion = Funktion,
                ID_Carrier = ID_Carrier,
                ID_Customer = ID_Customer,
                ID_Distributor = ID_Distributor,
                Mobil = Mobil,
                Nachname = Nachname,
                Ort = Ort,
                PLZ = PLZ,
                Vorname = Vorname,
                Telefon = Telefon
            };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException when element is not an Ansprechpartner. The
            // same holds for AddToManager.
            Manager.Managers.Ansprechpartner.Remove((Ansprechpartner) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Manager.Managers.Ansprechpartner.Add((Ansprechpartner) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            // Membership is checked against the contact manager's collection, whatever the runtime
            // type of element.
            return Manager.Managers.Ansprechpartner.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof (AnsprechpartnerDescription);
        }

        public override string GetTableName()
        {
            return Manager.Managers.Ansprechpartner.TableName;
        }

        public override List<DbModelBase> GetAllOwners()
        {
            // Lists the links in the order customer, distributor, carrier. An entry is null when
            // its ID is 0 or not found, and reading the properties resolves the links first if
            // needed.
            return new List<DbModelBase>
            {
                Customer,
                Distributor,
                Carrier
            };
        }

        #endregion
    }
}
