/*
 * Models a distributor record with address, contact details, terms and ten free text fields, and
 * exposes the contact persons and product prices linked to it. Scalar values live in private
 * fields that the constructor fills from a DistributorDescription without events, and each setter
 * raises PropertyChanged only on a real change. The two child collections are built lazily: the
 * first read of either runs InitForeignKeys. That method collects contacts and product prices
 * whose ID_Distributor equals this record's ID and builds both collections through GetForeignKey.
 * Those children are the save and delete dependencies, while the remaining overrides map to
 * DistributorDescription and the distributor manager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WelleNex.DbModel.TableDescription;
using WelleNex.NewDbModel.DbDescription;

namespace WelleNex.NewDbModel.DbModel
{
    public class Distributor : DbModelBase
    {
        /// <summary>
        /// These child collections are null until first read, and InitForeignKeys sets both
        /// together.
        /// </summary>
        private ObservableCollection<Ansprechpartner> _ansprechpartner;
        private DateTime? _datumErstellt;
        private string _email;
        /// <summary>
        /// The free text fields Field1 to Field10 are stored and persisted as they are, with no
        /// checks.
        /// </summary>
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
        private string _gruppe;
        private string _homepage;
        private string _kommentar;
        private string _kontaktpersonName;
        private string _kontaktpersonPosition;
        private string _land;
        private string _lieferBedingungen;
        private string _meineKundennummer;
        private string _name;
        private bool _notUseMwst;
        /// <summary>
        /// Both the constructor and GetDbObject build a new NumberString from Value rather than
        /// passing the same instance along.
        /// </summary>
        private NumberString _nummer;
        private string _ort;
        private string _plz;
        private ObservableCollection<ProductPrice> _productprices;
        /// <summary>
        /// Status is a plain integer; no range is enforced here.
        /// </summary>
        private int _status;
        private string _straße;
        private string _telefax;
        private string _telefonFirma;
        private string _uid;
        private string _zahlungsBedingungen;

        /// <summary>
        /// Starts from an empty DistributorDescription. All fields keep their defaults and the
        /// child collections stay unbuilt.
        /// </summary>
        public Distributor()
            : base(new DistributorDescription())
        {
        }

        public Distributor(DistributorDescription distributor)
            : base(distributor)
        {
            // Fields are set directly, so loading raises no change events and leaves both child
            // collections unbuilt.
            _datumErstellt = distributor.DatumErstellt;
            _lieferBedingungen = distributor.LieferBedingungen;
            _name = distributor.Name;
            _status = distributor.Status;

            _email = distributor.Email;
            _field1 = distributor.Field1;
            _field2 = distributor.Field2;
            _field3 = distributor.Field3;
            _field4 = distributor.Field4;
            _field5 = distributor.Field5;
            _field6 = distributor.Field6;
            _field7 = distributor.Field7;
            _field8 = distributor.Field8;
            _field9 = distributor.Field9;
            _field10 = distributor.Field10;
            _gruppe = distributor.Gruppe;
            _homepage = distributor.Homepage;
            _kommentar = distributor.Kommentar;
            _land = distributor.Land;
            _meineKundennummer = distributor.MeineKundennummer;
            _kontaktpersonName = distributor.KontaktpersonName;
            _notUseMwst = distributor.NotUseMwst;
            // A new NumberString is built from the description's Nummer.Value instead of keeping
            // the description's own Nummer instance.
            _nummer = new NumberString(distributor.Nummer.Value);
            _ort = distributor.Ort;
            _plz = distributor.PLZ;
            _kontaktpersonPosition = distributor.KontaktpersonPosition;
            _straße = distributor.Straße;
            _telefax = distributor.Telefax;
            _telefonFirma = distributor.TelefonFirma;
            _uid = distributor.UID;
            _zahlungsBedingungen = distributor.ZahlungsBedingungen;
        }

        public int Status
        {
            get { return _status; }
            set
            {
                // Only a different integer raises the event; any value is accepted.
                if (value != _status)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        public ObservableCollection<ProductPrice> Productprices
        {
            get
            {
                // InitForeignKeys sets both fields, so the first read of either collection builds
                // both from one scan.
                if (_productprices == null)
                    InitForeignKeys();
                return _productprices;
            }
        }

        public ObservableCollection<Ansprechpartner> Ansprechpartner
        {
            get
            {
                // This is the same lazy build as Productprices; after either has been read,
                // neither getter runs InitForeignKeys again while its field is non-null.
                if (_ansprechpartner == null)
                    InitForeignKeys();
                return _ansprechpartner;
            }
        }

        public DateTime? DatumErstellt
        {
            get { return _datumErstellt; }
            set
            {
                // The nullable comparison treats two nulls as equal, so only setting, clearing or
                // changing a date raises the event.
                if (_datumErstellt != value)
                {
                    _datumErstellt = value;
                    OnPropertyChanged("DatumErstellt");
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

        public string Straße
        {
            get { return _straße; }
            set
            {
                if (_straße != value)
                {
                    _straße = value;
                    OnPropertyChanged("Straße");
                }
            }
        }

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

        public string Field5
        {
            get { return _field5; }
            set
            {
                if (_field5 != value)
                {
                    _field5 = value;
                    OnPropertyChanged("Field5");
                }
            }
        }

        public string Telefax
        {
            get { return _telefax; }
            set
            {
                if (_telefax != value)
                {
                    _telefax = value;
                    OnPropertyChanged("Telefax");
                }
            }
        }

        public string Field9
        {
            get { return _field9; }
            set
            {
                if (_field9 != value)
                {
                    _field9 = value;
                    OnPropertyChanged("Field9");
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

        public NumberString Nummer
        {
            get { return _nummer; }
            set
            {
                // The check uses NumberString's inequality, and the new instance is stored as
                // given, without copying.
                if (_nummer != value)
                {
                    _nummer = value;
                    OnPropertyChanged("Nummer");
                }
            }
        }

        public bool NotUseMwst
        {
            get { return _notUseMwst; }
            set
            {
                // The flag is only stored and persisted; nothing in this class computes with it.
                if (_notUseMwst != value)
                {
                    _notUseMwst = value;
                    OnPropertyChanged("NotUseMwst");
                }
            }
        }

        public string Field7
        {
            get { return _field7; }
            set
            {
                if (_field7 != value)
                {
                    _field7 = value;
                    OnPropertyChanged("Field7");
                }
            }
        }

        public string Field8
        {
            get { return _field8; }
            set
            {
                if (_field8 != value)
                {
                    _field8 = value;
                    OnPropertyChanged("Field8");
                }
            }
        }

        public string Field6
        {
            get { return _field6; }
            set
            {
                if (_field6 != value)
                {
                    _field6 = value;
                    OnPropertyChanged("Field6");
                }
            }
        }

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

        public string MeineKundennummer
        {
            get { return _meineKundennummer; }
            set
            {
                if (_meineKundennummer != value)
                {
                    _meineKundennummer = value;
                    OnPropertyChanged("MeineKundennummer");
                }
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public string Field2
        {
            get { return _field2; }
            set
            {
                if (_field2 != value)
                {
                    _field2 = value;
                    OnPropertyChanged("Field2");
                }
            }
        }

        public string Field1
        {
            get { return _field1; }
            set
            {
                if (_field1 != value)
                {
                    _field1 = value;
                    OnPropertyChanged("Field1");
                }
            }
        }

        public string TelefonFirma
        {
            get { return _telefonFirma; }
            set
            {
                if (_telefonFirma != value)
                {
                    _telefonFirma = value;
                    OnPropertyChanged("TelefonFirma");
                }
            }
        }

        public string Homepage
        {
            get { return _homepage; }
            set
            {
                if (_homepage != value)
                {
                    _homepage = value;
                    OnPropertyChanged("Homepage");
                }
            }
        }

        public string Field4
        {
            get { return _field4; }
            set
            {
                if (_field4 != value)
                {
                    _field4 = value;
                    OnPropertyChanged("Field4");
                }
            }
        }

        public string Land
        {
            get { return _land; }
            set
            {
                if (_land != value)
                {
                    _land = value;
                    OnPropertyChanged("Land");
                }
            }
        }

        public string ZahlungsBedingungen
        {
            get { return _zahlungsBedingungen; }
            set
            {
                // A null value passes only while the stored value is also null, and the outer
                // check already excludes that case, so null never overwrites stored terms.
                // Example: with some text stored, assigning null keeps the text and raises no
                // event, while assigning an empty string replaces it.
                if (_zahlungsBedingungen != value)
                    if ((value != null) || (_zahlungsBedingungen == null))
                    {
                        _zahlungsBedingungen = value;
                        OnPropertyChanged("ZahlungsBedingungen");
                    }
            }
        }

        public string KontaktpersonPosition
        {
            get { return _kontaktpersonPosition; }
            set
            {
                if (_kontaktpersonPosition != value)
                {
                    _kontaktpersonPosition = value;
                    OnPropertyChanged("KontaktpersonPosition");
                }
            }
        }

        public string UID
        {
            get { return _uid; }
            set
            {
                if (_uid != value)
                {
                    _uid = value;
                    OnPropertyChanged("UID");
                }
            }
        }

        public string LieferBedingungen
        {
            get { return _lieferBedingungen; }
            set
            {
                if (_lieferBedingungen != value)
                {
                    _lieferBedingungen = value;
                    OnPropertyChanged("LieferBedingungen");
                }
            }
        }

        public string Field10
        {
            get { return _field10; }
            set
            {
                if (_field10 != value)
                {
                    _field10 = value;
                    OnPropertyChanged("Field10");
                }
            }
        }

        public string KontaktpersonName
        {
            get { return _kontaktpersonName; }
            set
            {
                if (_kontaktpersonName != value)
                {
                    _kontaktpersonName = value;
                    OnPropertyChanged("KontaktpersonName");
                }
            }
        }

        public string Field3
        {
            get { return _field3; }
            set
            {
                if (_field3 != value)
                {
                    _field3 = value;
                    OnPropertyChanged("Field3");
                }
            }
        }

        private void InitForeignKeys()
        {
            // The collections are taken from GetForeignKey only after the scans have added the
            // matching children to ForeignKeys.
            InitFk();
            // A distributor whose ID is not positive skips both scans. This also keeps unlinked
            // children, whose ID_Distributor is 0, from being collected.
            if (DatenbankObjekt.ID > 0)
            {
                // Example: with ID 4, every contact whose ID_Distributor is 4 is added, followed
                // by every product price with ID_Distributor 4. Only entries already in the
                // managers at this moment are found.
                foreach (
                    Ansprechpartner ansprechpartner in
                        Manager.Managers.Ansprechpartner.Collection.Where(
                            ansprechpartner => ansprechpartner.ID_Distributor == DatenbankObjekt.ID))
                    ForeignKeys.Add(ansprechpartner);
                foreach (
                    ProductPrice productPrice in
                        Manager.Managers.ProductPrice.Collection.Where(
                            productPrice => productPrice.ID_Distributor == DatenbankObjekt.ID))
                    ForeignKeys.Add(productPrice);
            }
            _ansprechpartner = GetForeignKey<Ansprechpartner>();
            _productprices = GetForeignKey<ProductPrice>();
        }

        #region Overrides of DbModelBase

        /// <summary> Kopiert alle Werte eines anderen Distributor-Objektes auf diese Instanz </summary>
        /// <param name="instance">Die Instanz die kopiert werden soll</param>
        protected override void Clone(DbModelBase instance)
        {
            // Copies public writable properties by reflection, inherited ones included. The two
            // child collections have no setter and are not copied, and ZahlungsBedingungen keeps
            // its value when the source's is null. An argument of another type is ignored.
            var distributor = instance as Distributor;
            if (distributor != null)
                foreach (var prop in typeof (Distributor).GetProperties().Where(p => p.CanWrite))
                    prop.SetValue(this, prop.GetValue(distributor));
        }

        /// <summary> Erzeugt eine neue Instance für Distributor </summary>
        /// <returns> Liefert eine neue Distributor Instanz </returns>
        protected override DbModelBase NewInstance()
        {
            return new Distributor();
        }

        /// <summary>Liefert alle Abhängigkeiten die gespeichert werden müssen bevor gespeichert wird</summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            // Lists contacts first, then product prices. Reading the properties builds the
            // collections if this is their first use, and each call returns a new list, so
            // changing it does not touch the child collections.
            var dependencies = new List<DbModelBase>(Ansprechpartner);
            dependencies.AddRange(Productprices);
            return dependencies;
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            // Deletion reports the same children, in the same order, as saving.
            var dependencies = new List<DbModelBase>(Ansprechpartner);
            dependencies.AddRange(Productprices);
            return dependencies;
        }

        protected override DbDescriptionBase GetDbObject()
        {
            // Fills a new description from the current values, with a NumberString built from
            // Nummer.Value. The record's own ID is not set in this initializer.
            return new DistributorDescription
            {
                Email = Email,
                Field1 = Field1,
                Field2 = Field2,
                Ort = Ort,
                PLZ = PLZ,
                Nummer = new NumberString(Nummer.Value),
                Telefax = Telefax,
                Gruppe = Gruppe,
                Homepage = Homepage,
                Kommentar = Kommentar,
                Land = Land,
                NotUseMwst = NotUseMwst,
                Status = Status,
                Straße = Straße,
                TelefonFirma = TelefonFirma,
                UID = UID,
                ZahlungsBedingungen = ZahlungsBedingungen,
                Field10 = Field10,
                KontaktpersonName = KontaktpersonName,
                KontaktpersonPosition = KontaktpersonPosition,
                MeineKundennummer = MeineKundennummer,
                Name = Name,
                Field3 = Field3,
                Field4 = Field4,
                Field5 = Field5,
                Field6 = Field6,
                Field7 = Field7,
                Field8 = Field8,
                Field9 = Field9,
                DatumErstellt = DatumErstellt,
                LieferBedingungen = LieferBedingungen
            };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException when element is not a Distributor. The same
            // holds for AddToManager.
            Manager.Managers.Distributor.Remove((Distributor) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Manager.Managers.Distributor.Add((Distributor) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            // Membership is checked against the distributor manager's collection.
            return Manager.Managers.Distributor.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof (DistributorDescription);
        }

        public override string GetTableName()
        {
            return Manager.Managers.Distributor.TableName;
        }

        public override List<DbModelBase> GetAllOwners()
        {
            // A distributor has no owners, so this is an empty list rather than the null that
            // DatensatzInformation returns.
            return new List<DbModelBase>();
        }

        #endregion
    }
}
