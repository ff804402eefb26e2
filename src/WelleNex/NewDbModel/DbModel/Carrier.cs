/*
 * Models one carrier record on top of a CarrierDescription. The constructor loads the
 * description's values through the property setters, and GetDbObject builds a fresh
 * CarrierDescription from the current values. Every setter raises OnPropertyChanged only when the
 * new value differs, so bound views refresh once per real change. The Ansprechpartner collection
 * is filled lazily on first read from the shared Ansprechpartner manager, and that same collection
 * is returned as the insert/update and the delete dependency list. Clone copies writable
 * properties by reflection, and the manager overrides send add, remove and lookup calls to
 * Managers.Carrier.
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
    public class Carrier : DbModelBase
    {
        /// <summary>
        /// Backing store for the contact list. It stays null until the Ansprechpartner getter first
        /// runs InitAnsprechpartner, and no setter ever assigns it.
        /// </summary>
        private ObservableCollection<Ansprechpartner> _ansprechpartner;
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
        private string _gruppe;
        private string _homepage;
        private string _kommentar;
        private string _kontaktpersonName;
        private string _kontaktpersonPosition;
        private string _land;
        private string _lieferAdresse;
        private string _meineKundennummer;
        private string _name;
        private bool _notUseMwst;
        /// <summary>
        /// NumberString is a reference type. The constructor and GetDbObject each build a new
        /// NumberString from its Value, so this model and the description it was loaded from or
        /// written to do not share one instance.
        /// </summary>
        private NumberString _nummer;
        private string _ort;
        private string _plz;
        private int _status;
        private string _straße;
        private string _telefax;
        private string _telefonFirma;
        private string _uid;
        private string _zahlungsBedingungen;

        /// <summary>
        /// Starts from an empty CarrierDescription, and none of the fields declared here are
        /// assigned. Strings stay null, Status 0, NotUseMwst false and Nummer null until they are
        /// set, and Nummer must be set before GetDbObject reads its Value.
        /// </summary>
        public Carrier() : base(new CarrierDescription())
        {
        }

        /// <summary>
        /// Copies the description's values through the public setters rather than the fields, so
        /// each value that differs from its default raises OnPropertyChanged during construction.
        /// Because the ZahlungsBedingungen setter ignores null, a null value there leaves the field
        /// null. carrier.Nummer must be non-null, since its Value is read to build the copy.
        /// </summary>
        public Carrier(CarrierDescription carrier) : base(carrier)
        {
            Name = carrier.Name;
            Status = carrier.Status;
            Email = carrier.Email;
            Field1 = carrier.Field1;
            Field2 = carrier.Field2;
            Field3 = carrier.Field3;
            Field4 = carrier.Field4;
            Field5 = carrier.Field5;
            Field6 = carrier.Field6;
            Field7 = carrier.Field7;
            Field8 = carrier.Field8;
            Field9 = carrier.Field9;
            Field10 = carrier.Field10;
            Gruppe = carrier.Gruppe;
            Homepage = carrier.Homepage;
            Kommentar = carrier.Kommentar;
            Land = carrier.Land;
            MeineKundennummer = carrier.MeineKundennummer;
            KontaktpersonName = carrier.KontaktpersonName;
            LieferAdresse = carrier.LieferAdresse;
            NotUseMwst = carrier.NotUseMwst;
            Nummer = new NumberString(carrier.Nummer.Value);
            Ort = carrier.Ort;
            PLZ = carrier.PLZ;
            KontaktpersonPosition = carrier.KontaktpersonPosition;
            Straße = carrier.Straße;
            Telefax = carrier.Telefax;
            TelefonFirma = carrier.TelefonFirma;
            UID = carrier.UID;
            ZahlungsBedingungen = carrier.ZahlungsBedingungen;
        }

        public int Status
        {
            get { return _status; }
            set
            {
                if (value != _status)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// The first read builds the collection via InitAnsprechpartner, and later reads return
        /// that same instance. The property has no setter, so Clone skips it and callers can change
        /// only the collection's contents, never replace it.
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

        /// <summary>
        /// Compares by reference, not by value. Assigning a different NumberString instance that
        /// holds the same Value still counts as a change and raises the notification, while
        /// re-assigning the stored instance does nothing.
        /// </summary>
        public NumberString Nummer
        {
            get { return _nummer; }
            set
            {
                if (!ReferenceEquals(_nummer, value))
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

        public string LieferAdresse
        {
            get { return _lieferAdresse; }
            set
            {
                if (_lieferAdresse != value)
                {
                    _lieferAdresse = value;
                    OnPropertyChanged("LieferAdresse");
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

        /// <summary>
        /// Unlike the other setters, this one also ignores null. With "Net 30" stored, setting null
        /// keeps "Net 30" and raises nothing, so the value can be replaced by another string,
        /// including an empty one, but not by null.
        /// </summary>
        public string ZahlungsBedingungen
        {
            get { return _zahlungsBedingungen; }
            set
            {
                if (_zahlungsBedingungen != value && value != null)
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

        /// <summary>
        /// Builds the contact list for this carrier. InitFk runs first. Then, only when
        /// DatenbankObjekt.ID is positive, each contact in the shared manager whose ID_Carrier
        /// equals that ID is added to ForeignKeys. Finally the field takes whatever
        /// GetForeignKey&lt;Ansprechpartner&gt;() returns. Example: ID 7 with manager entries whose
        /// ID_Carrier values are 7, 3 and 7 adds two entries, while ID 0 skips the lookup entirely.
        /// </summary>
        private void InitAnsprechpartner()
        {
            InitFk();

            if (this.DatenbankObjekt.ID > 0)
            {
                // The as cast yields null when Collection is not an IEnumerable<Ansprechpartner>,
                // and the Where call below then throws. So the manager's collection must hold
                // Ansprechpartner items.
                var ansprechpartner = Managers.Ansprechpartner.Collection as IEnumerable<Ansprechpartner>;
                foreach (var item in ansprechpartner.Where(ansprechpartner1 => ansprechpartner1.ID_Carrier == this.DatenbankObjekt.ID))
                {
                    ForeignKeys.Add(item);
                }
            }

            _ansprechpartner = GetForeignKey<Ansprechpartner>();
        }

        /// <summary>
        /// Copies state from another Carrier by reflection. Every public property that has a
        /// setter, including public ones inherited from DbModelBase, is read from instance and
        /// written through its setter, so notifications fire for each differing value. Reference
        /// values such as Nummer are assigned as they are, so both objects then hold the same
        /// NumberString. A null ZahlungsBedingungen on the source is not copied, because that
        /// setter ignores null. A non-Carrier argument leaves this object unchanged.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var carrier = instance as Carrier;
            if (carrier != null)
            {
                Type type = typeof(Carrier);

                foreach (PropertyInfo info in type.GetProperties())
                {
                    if (info.CanWrite)
                        info.SetValue(this, info.GetValue(carrier));
                }
            }
        }

        /// <summary>
        /// Returns a blank Carrier built on an empty CarrierDescription, with the defaults listed
        /// at the parameterless constructor.
        /// </summary>
        protected override DbModelBase NewInstance()
        {
            return new Carrier();
        }

        /// <summary>
        /// Reading Ansprechpartner here triggers the lazy load if it has not run yet. The List copy
        /// means that adding to or removing from the returned list does not alter the observable
        /// collection.
        /// </summary>
        protected override System.Collections.Generic.List<DbModelBase> InsertUpdateDependencies()
        {
            return new System.Collections.Generic.List<DbModelBase>(Ansprechpartner);
        }

        /// <summary>
        /// Returns the same contacts as InsertUpdateDependencies, copied into a new list on each
        /// call.
        /// </summary>
        protected override System.Collections.Generic.List<DbModelBase> DeleteDependencies()
        {
            return new System.Collections.Generic.List<DbModelBase>(Ansprechpartner);
        }

        /// <summary>
        /// Builds a new description from the current property values. Contacts are not part of it
        /// and appear only in the dependency lists. Nummer must be non-null here, since its Value
        /// is read to create the copied NumberString.
        /// </summary>
        protected override DbDescriptionBase GetDbObject()
        {
            return new CarrierDescription
            {
                Email = Email,
                Field1 = Field1,
                Field2 = Field2,
                Ort = Ort,
                PLZ = PLZ,
                Nummer = new NumberString(Nummer.Value),
                Telefax = Telefax,
                Gruppe = Gruppe, Homepage = Homepage,
                Kommentar = Kommentar,
                Land = Land,
                LieferAdresse = LieferAdresse,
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
                Field9 = Field9
            };
        }

        /// <summary>
        /// The cast throws InvalidCastException when element is not a Carrier. AddToManager below
        /// has the same requirement.
        /// </summary>
        protected override void DeleteFromManager( DbModelBase element )
            => Managers.Carrier.Remove( (Carrier) element );

        protected override void AddToManager( DbModelBase element )
            => Managers.Carrier.Add( (Carrier) element );

        /// <summary>
        /// There is no cast here, so any model may be passed. The answer comes from Contains on the
        /// manager's Collection.
        /// </summary>
        protected override bool ManagerContains( DbModelBase element )
            => Managers.Carrier.Collection.Contains( element );


        public override Type GetDbDescriptionType()
        {
            return typeof(CarrierDescription);
        }

        /// <summary>
        /// The table name is taken from the Carrier manager on each call rather than stored on the
        /// model.
        /// </summary>
        public override string GetTableName()
        {
            return Managers.Carrier.TableName;
        }

        /// <summary>
        /// Returns a new empty list on each call, so a caller that changes it does not affect later
        /// results.
        /// </summary>
        public override List<DbModelBase> GetAllOwners()
        {
            return new List<DbModelBase>();
        }
    }
}
