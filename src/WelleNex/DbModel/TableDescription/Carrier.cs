/*
 * Holds one carrier record made of address, contact, payment and ten free-text fields, a number,
 * and a flag named NotUseMwst, each exposed as a property whose setter raises OnPropertyChanged
 * with the property's name only when the stored value changes. Constructing with false draws a
 * fresh number from the counter kept in Settings, while the parameterless constructor leaves
 * Nummer null. Refresh reloads this record from DAL.Carrier by ID through reflection. The
 * Ansprechpartner list is built once from the shared StaticTables table by matching ID_Carrier
 * against this record's ID.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using WelleNex.Dokumente;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class Carrier : DbModelMitDatensatzInformationen
    {
        /// <summary>
        /// Marked NonSerialized, so a deserialized copy starts with null here and the
        /// Ansprechpartner getter builds the list anew on first access; otherwise the list is built
        /// once and then reused.
        /// </summary>
        [NonSerialized] private ObservableCollection<Ansprechpartner> _aAnsprechpartner;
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
        private NumberString _nummer;
        private string _ort;
        private string _plz;
        private string _straße;
        private string _telefax;
        private string _telefonFirma;
        private string _uid;
        private string _zahlungsBedingungen;

        /// <summary>
        /// Passes true, which makes the other constructor return at once, so no number is drawn and
        /// Nummer stays null until it is assigned; ToString and CheckForDoubleNumber read
        /// Nummer.Value and rely on that assignment.
        /// </summary>
        public Carrier() : this(true)
        {
        }

        /// <summary>
        /// With false, a designer-mode instance gets the fixed number "0" without touching
        /// Settings. Otherwise RefreshNummern runs first, but only when NetworkInUse equals the
        /// string "1"; then the result of Increment on a Hochzaehlen built from SpediteursnummerNn
        /// becomes the new Nummer.
        /// </summary>
        public Carrier(bool loadingScreen)
        {
            if (loadingScreen) return;
            if (CommonCode.IsDesignerMode())
            {
                Nummer = new NumberString("0");
            }
            else
            {
                if (Settings.Instance.NetworkInUse == "1")
                {
                    Settings.Instance.RefreshNummern();
                }
                Nummer = new NumberString(new Hochzaehlen(Settings.Instance.SpediteursnummerNn).Increment());
            }
        }

        [DisplayName("Ansprechpartner")]
        public ObservableCollection<Ansprechpartner> Ansprechpartner
        {
            get
            {
                // The first call caches its result. With a positive ID it copies the matching
                // entries of the shared Ansprechpartner table as they are at that moment, and with
                // ID 0 or less it caches an empty list. Later changes to ID or to the shared table
                // are not reflected, so a record first read while its ID was 0 keeps returning
                // that empty list.
                if (ID > 0)
                {
                    return _aAnsprechpartner ??
                           (_aAnsprechpartner =
                               new ObservableCollection<Ansprechpartner>(StaticTables.Ansprechpartner.Collection
                                   .Where(ansprechpartner => ID > 0 && ansprechpartner.ID_Carrier == ID)));
                }
                return _aAnsprechpartner ?? (_aAnsprechpartner = new ObservableCollection<Ansprechpartner>());
            }
        }

        [DisplayName("PLZ")]
        public string PLZ
        {
            get { return _plz; }
            set
            {
                // For strings, == compares content, so assigning equal text, or null over null,
                // raises no notification; the other simple properties follow the same pattern, and
                // ZahlungsBedingungen adds one further rule.
                if (_plz == value) return;
                _plz = value;
                OnPropertyChanged("PLZ");
            }
        }

        [DisplayName("Straße")]
        public string Straße
        {
            get { return _straße; }
            set
            {
                if (_straße == value) return;
                _straße = value;
                OnPropertyChanged("Straße");
            }
        }


        [DisplayName("Kommentar")]
        public string Kommentar
        {
            get { return _kommentar; }
            set
            {
                if (_kommentar == value) return;
                _kommentar = value;
                OnPropertyChanged("Kommentar");
            }
        }

        [DisplayName("Ort")]
        public string Ort
        {
            get { return _ort; }
            set
            {
                if (_ort == value) return;
                _ort = value;
                OnPropertyChanged("Ort");
            }
        }

        [DisplayName("Field5")]
        public string Field5
        {
            get { return _field5; }
            set
            {
                if (_field5 == value) return;
                _field5 = value;
                OnPropertyChanged("Field5");
            }
        }

        [DisplayName("Telefax")]
        public string Telefax
        {
            get { return _telefax; }
            set
            {
                if (_telefax == value) return;
                _telefax = value;
                OnPropertyChanged("Telefax");
            }
        }

        [DisplayName("Field9")]
        public string Field9
        {
            get { return _field9; }
            set
            {
                if (_field9 == value) return;
                _field9 = value;
                OnPropertyChanged("Field9");
            }
        }

        [DisplayName("Email")]
        public string Email
        {
            get { return _email; }
            set
            {
                if (_email == value) return;
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        [DisplayName("Nummer")]
        public NumberString Nummer
        {
            get { return _nummer; }
            set
            {
                // The casts to object make this a reference comparison, so a new NumberString
                // holding the same digits still counts as a change and raises the notification;
                // only assigning the very same instance is skipped.
                if ((object)_nummer == (object)value) return;
                _nummer = value;
                OnPropertyChanged("Nummer");
            }
        }

        [DisplayName("NotUseMwst")]
        public bool NotUseMwst
        {
            get { return _notUseMwst; }
            set
            {
                if (_notUseMwst == value) return;
                _notUseMwst = value;
                OnPropertyChanged("NotUseMwst");
            }
        }

        [DisplayName("Field7")]
        public string Field7
        {
            get { return _field7; }
            set
            {
                if (_field7 == value) return;
                _field7 = value;
                OnPropertyChanged("Field7");
            }
        }

        [DisplayName("Field8")]
        public string Field8
        {
            get { return _field8; }
            set
            {
                if (_field8 == value) return;
                _field8 = value;
                OnPropertyChanged("Field8");
            }
        }

        [DisplayName("Field6")]
        public string Field6
        {
            get { return _field6; }
            set
            {
                if (_field6 == value) return;
                _field6 = value;
                OnPropertyChanged("Field6");
            }
        }

        [DisplayName("Gruppe")]
        public string Gruppe
        {
            get { return _gruppe; }
            set
            {
                if (_gruppe == value) return;
                _gruppe = value;
                OnPropertyChanged("Gruppe");
            }
        }


        [DisplayName("MeineKundennummer")]
        public string MeineKundennummer
        {
            get { return _meineKundennummer; }
            set
            {
                if (_meineKundennummer == value) return;
                _meineKundennummer = value;
                OnPropertyChanged("MeineKundennummer");
            }
        }

        [DisplayName("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value) return;
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        [DisplayName("Field2")]
        public string Field2
        {
            get { return _field2; }
            set
            {
                if (_field2 == value) return;
                _field2 = value;
                OnPropertyChanged("Field2");
            }
        }

        [DisplayName("LieferAdresse")]
        public string LieferAdresse
        {
            get { return _lieferAdresse; }
            set
            {
                if (_lieferAdresse == value) return;
                _lieferAdresse = value;
                OnPropertyChanged("LieferAdresse");
            }
        }

        [DisplayName("Field1")]
        public string Field1
        {
            get { return _field1; }
            set
            {
                if (_field1 == value) return;
                _field1 = value;
                OnPropertyChanged("Field1");
            }
        }

        [DisplayName("TelefonFirma")]
        public string TelefonFirma
        {
            get { return _telefonFirma; }
            set
            {
                if (_telefonFirma == value) return;
                _telefonFirma = value;
                OnPropertyChanged("TelefonFirma");
            }
        }

        [DisplayName("Homepage")]
        public string Homepage
        {
            get { return _homepage; }
            set
            {
                if (_homepage == value) return;
                _homepage = value;
                OnPropertyChanged("Homepage");
            }
        }

        [DisplayName("Field4")]
        public string Field4
        {
            get { return _field4; }
            set
            {
                if (_field4 == value) return;
                _field4 = value;
                OnPropertyChanged("Field4");
            }
        }

        [DisplayName("Land")]
        public string Land
        {
            get { return _land; }
            set
            {
                if (_land == value) return;
                _land = value;
                OnPropertyChanged("Land");
            }
        }


        [DisplayName("ZahlungsBedingungen")]
        public string ZahlungsBedingungen
        {
            get { return _zahlungsBedingungen; }
            set
            {
                // Besides the equality check, null is refused once a value is held: after "30 Tage
                // netto" is set, assigning null keeps that text and raises nothing. Null over null
                // is skipped as equal, so this setter never stores null, and clearing the field
                // takes a non-null value such as the empty string.
                if (_zahlungsBedingungen == value || (value == null && _zahlungsBedingungen != null)) return;
                _zahlungsBedingungen = value;
                OnPropertyChanged("ZahlungsBedingungen");
            }
        }

        [DisplayName("KontaktpersonPosition")]
        public string KontaktpersonPosition
        {
            get { return _kontaktpersonPosition; }
            set
            {
                if (_kontaktpersonPosition == value) return;
                _kontaktpersonPosition = value;
                OnPropertyChanged("KontaktpersonPosition");
            }
        }


        /// <summary>
        /// Loads the stored row for the current ID through DAL.Carrier.GetOne. When that returns
        /// null, the method returns false and leaves every property as it was; otherwise each value
        /// is written through this object's own setters, so change notifications fire for the
        /// values that differ.
        /// </summary>
        public override bool Refresh()
        {
            var carrier = DAL.Carrier.GetOne(ID);
            if (carrier == null) return false;
            // Only properties that can be both read and written, and whose type
            // DalBase.IsDataBaseSupportedType accepts, are copied; a getter-only property such as
            // Ansprechpartner fails the CanWrite test, so its cached list survives a refresh.
            var propList = carrier.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
            foreach (var pi in propList)
            {
                pi.SetValue(this, pi.GetValue(carrier));
            }
            return true;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone shares the same NumberString instance
        /// and the same cached Ansprechpartner collection, so editing that list through one object
        /// shows in the other, while assigning a property affects only one of them.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Reloads the whole shared carrier table rather than only this record, and returns
        /// whatever that table's Refresh reports.
        /// </summary>
        public override bool RefreshAll()
        {
            return StaticTables.Carriers.Refresh();
        }

        [DisplayName("UID")]
        public string UID
        {
            get { return _uid; }
            set
            {
                if (_uid == value) return;
                _uid = value;
                OnPropertyChanged("UID");
            }
        }

        public void CHECK()
        {

        }

        public override string ToString()
        {
            // Builds the display text from Nummer.Value, Name and KontaktpersonName via
            // DalSpecial.BuildNumberName, passing false first and an empty string last.
            return DalSpecial.BuildNumberName(false, this.Nummer.Value, Name, this.KontaktpersonName, "");
        }

        public bool CheckForDoubleNumber()
        {
            // The shared table is reloaded first so the comparison runs against freshly loaded
            // rows. The result is true when any carrier there has the same Nummer.Value, and that
            // includes this carrier itself once it is stored in the table.
            StaticTables.Carriers.Refresh();
            return (StaticTables.Carriers.Collection.Any(carrier => carrier.Nummer.Value == Nummer.Value));
        }

        [DisplayName("Field10")]
        public string Field10
        {
            get { return _field10; }
            set
            {
                if (_field10 == value) return;
                _field10 = value;
                OnPropertyChanged("Field10");
            }
        }

        [DisplayName("KontaktpersonName")]
        public string KontaktpersonName
        {
            get { return _kontaktpersonName; }
            set
            {
                if (_kontaktpersonName == value) return;
                _kontaktpersonName = value;
                OnPropertyChanged("KontaktpersonName");
            }
        }

        [DisplayName("Field3")]
        public string Field3
        {
            get { return _field3; }
            set
            {
                if (_field3 == value) return;
                _field3 = value;
                OnPropertyChanged("Field3");
            }
        }
    }
}
