/*
 * Represents one distributor record whose properties notify bound listeners when a value changes,
 * and whose contact persons and product prices are read lazily from the shared StaticTables
 * collections by matching ID_Distributor against this ID. Constructing with loadingScreen false
 * draws a fresh number from the counter in Settings, first refreshing the counters when
 * NetworkInUse is "1"; the parameterless constructor skips numbering. Refresh copies stored values
 * back from the data layer by ID, and CHECK fills a missing creation date. CheckForDoubleNumber
 * reloads the shared distributor table and looks for any entry carrying the same number.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using Action = System.Action;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class Distributor : DbModelMitDatensatzInformationen
    {
        #region Private Variables

        /// <summary>
        /// Cache for Ansprechpartner: it is null until the getter first runs, and after that the
        /// same list is returned for the life of the instance.
        /// </summary>
        private TrulyObservableCollection<Ansprechpartner> _aAnsprechpartner;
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
        /// Assigned by the numbering constructor or by Refresh, and compared by its Value in
        /// CheckForDoubleNumber.
        /// </summary>
        private NumberString _nummer;
        private string _ort;
        private string _plz;
        /// <summary>
        /// Cache for Productprices, filled lazily by its getter or replaced by its setter.
        /// </summary>
        private TrulyObservableCollection<ProductPrice> _productprices;
        private string _straße;
        private string _telefax;
        private string _telefonFirma;
        private string _uid;
        private string _zahlungsBedingungen;

        #endregion

        #region Public Methods

        /// <summary>
        ///     Konstructor
        /// </summary>
        public Distributor()
            : this(true)
        {
            
        }

        /// <summary>
        /// With loadingScreen true, which the parameterless constructor also uses, Nummer stays
        /// unset; with false the next number is assigned at once, so each such construction calls
        /// Increment whether or not the new distributor is later saved.
        /// </summary>
        public Distributor(bool loadingScreen)
        {
            if (!loadingScreen)
            {
                // When NetworkInUse is "1", the number counters are refreshed just before use, so
                // the increment works on the refreshed values.
                if (Settings.Instance.NetworkInUse == "1") Settings.Instance.RefreshNummern();
                var hoch = new Hochzaehlen(Settings.Instance.LieferantennummerNn);
                // The value returned by Increment is wrapped in a NumberString and assigned
                // through the setter, which raises PropertyChanged for Nummer.
                Nummer = new NumberString(hoch.Increment());
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für liste der vorhandenen verknüpften Productprice
        /// </summary>
        [DisplayName("Productprice")]
        public TrulyObservableCollection<ProductPrice> Productprices
        {
            get
            {
                // For a distributor with ID > 0, the list is built once from all ProductPrices
                // entries whose ID_Distributor equals this ID and is then cached; for example,
                // with ID 7 only prices carrying ID_Distributor 7 are copied in. Later additions
                // to the shared table do not appear here until the setter replaces the list.
                if (ID > 0)
                    return
                        _productprices ??
                        (_productprices =
                            new TrulyObservableCollection<ProductPrice>(
                                StaticTables.ProductPrices.Collection.Where(
                                    productprices => productprices.ID_Distributor == ID)));
                // With ID 0 or below, an empty list is cached, and because the field is then
                // non-null it is still returned after ID becomes positive, so stored prices are
                // not loaded on later reads.
                return _productprices ?? (_productprices = new TrulyObservableCollection<ProductPrice>());
            }
            set
            {
                // Unlike the scalar setters there is no equality check, so assigning even the same
                // list raises PropertyChanged.
                _productprices = value;
                OnPropertyChanged("Productprices");
            }
        }

        /// <summary>
        ///     Get für liste der verknüpften Ansprechpartner
        /// </summary>
        [DisplayName("Ansprechpartner")]
        public TrulyObservableCollection<Ansprechpartner> Ansprechpartner
        {
            get
            {
                // Uses the same lazy pattern as Productprices, filtering the shared
                // Ansprechpartner table by ID_Distributor; because there is no setter, the cached
                // list can only be changed in place.
                if (ID > 0)
                    return _aAnsprechpartner ??
                           (_aAnsprechpartner =
                               new TrulyObservableCollection<Ansprechpartner>(
                                   StaticTables.Ansprechpartner.Collection.Where(
                                       ansprechpartner => ID > 0 && ansprechpartner.ID_Distributor == ID)));
                return _aAnsprechpartner ?? (_aAnsprechpartner = new TrulyObservableCollection<Ansprechpartner>());
            }
        }

        /// <summary>
        ///     GetSet für Datum Erstellt
        /// </summary>
        [DisplayName("DatumErstellt")]
        public DateTime? DatumErstellt
        {
            get { return _datumErstellt; }
            set
            {
                if (_datumErstellt == value)
                    return;
                _datumErstellt = value;
                OnPropertyChanged("DatumErstellt");
            }
        }

        /// <summary>
        ///     GetSet für PLZ
        /// </summary>
        [DisplayName("PLZ")]
        public string PLZ
        {
            get { return _plz; }
            set
            {
                // All scalar setters here compare with == before storing, so re-assigning an equal
                // value (for strings, the same text) raises no PropertyChanged.
                if (_plz == value)
                    return;
                _plz = value;
                OnPropertyChanged("PLZ");
            }
        }

        /// <summary>
        ///     GetSet für Straße
        /// </summary>
        [DisplayName("Straße")]
        public string Straße
        {
            get { return _straße; }
            set
            {
                if (_straße == value)
                    return;
                _straße = value;
                OnPropertyChanged("Straße");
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
                if (_kommentar == value)
                    return;
                _kommentar = value;
                OnPropertyChanged("Kommentar");
            }
        }

        /// <summary>
        ///     GetSet für Ort
        /// </summary>
        [DisplayName("Ort")]
        public string Ort
        {
            get { return _ort; }
            set
            {
                if (_ort == value)
                    return;
                _ort = value;
                OnPropertyChanged("Ort");
            }
        }

        /// <summary>
        ///     GetSet für Field5
        /// </summary>
        [DisplayName("Field5")]
        public string Field5
        {
            get { return _field5; }
            set
            {
                if (_field5 == value)
                    return;
                _field5 = value;
                OnPropertyChanged("Field5");
            }
        }

        /// <summary>
        ///     GetSet für Telefax
        /// </summary>
        [DisplayName("Telefax")]
        public string Telefax
        {
            get { return _telefax; }
            set
            {
                if (_telefax == value)
                    return;
                _telefax = value;
                OnPropertyChanged("Telefax");
            }
        }

        /// <summary>
        ///     GetSet für Field9
        /// </summary>
        [DisplayName("Field9")]
        public string Field9
        {
            get { return _field9; }
            set
            {
                if (_field9 == value)
                    return;
                _field9 = value;
                OnPropertyChanged("Field9");
            }
        }

        /// <summary>
        ///     GetSet für Email
        /// </summary>
        [DisplayName("Email")]
        public string Email
        {
            get { return _email; }
            set
            {
                if (_email == value)
                    return;
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        /// <summary>
        ///     GetSet für Nummer
        /// </summary>
        [DisplayName("Nummer")]
        public NumberString Nummer
        {
            get { return _nummer; }
            set
            {
                if (_nummer == value)
                    return;
                _nummer = value;
                OnPropertyChanged("Nummer");
            }
        }

        /// <summary>
        ///     GetSet für NotUseMwst
        /// </summary>
        [DisplayName("NotUseMwst")]
        public bool NotUseMwst
        {
            get { return _notUseMwst; }
            set
            {
                if (_notUseMwst == value)
                    return;
                _notUseMwst = value;
                OnPropertyChanged("NotUseMwst");
            }
        }

        /// <summary>
        ///     GetSet für Field7
        /// </summary>
        [DisplayName("Field7")]
        public string Field7
        {
            get { return _field7; }
            set
            {
                if (_field7 == value)
                    return;
                _field7 = value;
                OnPropertyChanged("Field7");
            }
        }

        /// <summary>
        ///     GetSet für Field8
        /// </summary>
        [DisplayName("Field8")]
        public string Field8
        {
            get { return _field8; }
            set
            {
                if (_field8 == value)
                    return;
                _field8 = value;
                OnPropertyChanged("Field8");
            }
        }

        /// <summary>
        ///     GetSet für Field6
        /// </summary>
        [DisplayName("Field6")]
        public string Field6
        {
            get { return _field6; }
            set
            {
                if (_field6 == value)
                    return;
                _field6 = value;
                OnPropertyChanged("Field6");
            }
        }

        /// <summary>
        ///     GetSet für Gruppe
        /// </summary>
        [DisplayName("Gruppe")]
        public string Gruppe
        {
            get { return _gruppe; }
            set
            {
                if (_gruppe == value)
                    return;
                _gruppe = value;
                OnPropertyChanged("Gruppe");
            }
        }

        /// <summary>
        ///     GetSet für MeineKundennummer
        /// </summary>
        [DisplayName("MeineKundennummer")]
        public string MeineKundennummer
        {
            get { return _meineKundennummer; }
            set
            {
                if (_meineKundennummer == value)
                    return;
                _meineKundennummer = value;
                OnPropertyChanged("MeineKundennummer");
            }
        }

        /// <summary>
        ///     GetSet für Name
        /// </summary>
        [DisplayName("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value)
                    return;
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        ///     GetSet für Field2
        /// </summary>
        [DisplayName("Field2")]
        public string Field2
        {
            get { return _field2; }
            set
            {
                if (_field2 == value)
                    return;
                _field2 = value;
                OnPropertyChanged("Field2");
            }
        }

        /// <summary>
        ///     GetSet für Field1
        /// </summary>
        [DisplayName("Field1")]
        public string Field1
        {
            get { return _field1; }
            set
            {
                if (_field1 == value)
                    return;
                _field1 = value;
                OnPropertyChanged("Field1");
            }
        }

        /// <summary>
        ///     GetSet für TelefonFirma
        /// </summary>
        [DisplayName("TelefonFirma")]
        public string TelefonFirma
        {
            get { return _telefonFirma; }
            set
            {
                if (_telefonFirma == value)
                    return;
                _telefonFirma = value;
                OnPropertyChanged("TelefonFirma");
            }
        }

        /// <summary>
        ///     GetSet für Homepage
        /// </summary>
        [DisplayName("Homepage")]
        public string Homepage
        {
            get { return _homepage; }
            set
            {
                if (_homepage == value)
                    return;
                _homepage = value;
                OnPropertyChanged("Homepage");
            }
        }

        /// <summary>
        ///     GetSet für Field4
        /// </summary>
        [DisplayName("Field4")]
        public string Field4
        {
            get { return _field4; }
            set
            {
                if (_field4 == value)
                    return;
                _field4 = value;
                OnPropertyChanged("Field4");
            }
        }

        /// <summary>
        ///     GetSet für Land
        /// </summary>
        [DisplayName("Land")]
        public string Land
        {
            get { return _land; }
            set
            {
                if (_land == value)
                    return;
                _land = value;
                OnPropertyChanged("Land");
            }
        }

        /// <summary>
        ///     GetSet für ZahlungsBedingungen
        /// </summary>
        [DisplayName("ZahlungsBedingungen")]
        public string ZahlungsBedingungen
        {
            get { return _zahlungsBedingungen; }
            set
            {
                if (_zahlungsBedingungen == value)
                    return;
                // Beyond the usual equality check, a null value cannot replace a non-null one:
                // with "14 days net" stored, assigning null keeps that text and raises nothing,
                // while an empty string is still accepted.
                if (value == null && _zahlungsBedingungen != null)
                    return;
                _zahlungsBedingungen = value;
                OnPropertyChanged("ZahlungsBedingungen");
            }
        }

        /// <summary>
        ///     GetSet für KontaktpersonPosition
        /// </summary>
        [DisplayName("KontaktpersonPosition")]
        public string KontaktpersonPosition
        {
            get { return _kontaktpersonPosition; }
            set
            {
                if (_kontaktpersonPosition == value)
                    return;
                _kontaktpersonPosition = value;
                OnPropertyChanged("KontaktpersonPosition");
            }
        }

        /// <summary>
        ///     GetSet für UID
        /// </summary>
        [DisplayName("UID")]
        public string UID
        {
            get { return _uid; }
            set
            {
                if (_uid == value)
                    return;
                _uid = value;
                OnPropertyChanged("UID");
            }
        }

        /// <summary>
        ///     GetSet für LieferBedingungen
        /// </summary>
        [DisplayName("LieferBedingungen")]
        public string LieferBedingungen
        {
            get { return _lieferBedingungen; }
            set
            {
                if (_lieferBedingungen == value)
                    return;
                _lieferBedingungen = value;
                OnPropertyChanged("LieferBedingungen");
            }
        }

        /// <summary>
        ///     GetSet für Field10
        /// </summary>
        [DisplayName("Field10")]
        public string Field10
        {
            get { return _field10; }
            set
            {
                if (_field10 == value)
                    return;
                _field10 = value;
                OnPropertyChanged("Field10");
            }
        }

        /// <summary>
        ///     GetSet für KontaktpersonName
        /// </summary>
        [DisplayName("KontaktpersonName")]
        public string KontaktpersonName
        {
            get { return _kontaktpersonName; }
            set
            {
                if (_kontaktpersonName == value)
                    return;
                _kontaktpersonName = value;
                OnPropertyChanged("KontaktpersonName");
            }
        }

        /// <summary>
        ///     GetSet für Field3
        /// </summary>
        [DisplayName("Field3")]
        public string Field3
        {
            get { return _field3; }
            set
            {
                if (_field3 == value)
                    return;
                _field3 = value;
                OnPropertyChanged("Field3");
            }
        }

        /// <summary>
        /// MemberwiseClone copies field by field, so once the Productprices and Ansprechpartner
        /// caches have been built, the clone shares the same collection objects with the original,
        /// and editing one list in place affects both.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Errfolg true
        /// </summary>
        public override bool Refresh()
        {
            // Loads the stored distributor with this ID through the data-access class
            // DAL.Distributor; a null result means nothing was found, and the method returns false
            // without touching this instance.
            var distributor = DAL.Distributor.GetOne(ID);
            if (distributor == null) return false;
            // Only readable, writable properties of database-supported types are copied, so the
            // get-only Ansprechpartner list is never touched here.
            var properties =
                distributor.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                // Values pass through the setters, so change notifications fire only for
                // properties that differ, and ZahlungsBedingungen keeps its current text when the
                // stored value is null.
                propertyInfo.SetValue(this, propertyInfo.GetValue(distributor));
            }
            return true;
        }

        public override bool RefreshAll()
        {
            // Reloads the whole shared Distributors table, not just this instance, and passes its
            // result back.
            return StaticTables.Distributors.Refresh();
        }

        /// <summary>
        ///     CHECKS
        /// </summary>
        public void CHECK()
        {
            // Fills a missing creation date with the current date and time; an existing date is
            // kept.
            if (DatumErstellt == null)
            {
                DatumErstellt = DateTime.Now;
            }
        }

        public override string ToString()
        {
            // Builds the display text from the number's Value, Name and KontaktpersonName, with a
            // false flag and an empty last argument; DalSpecial.BuildNumberName decides how these
            // are combined.
            return DalSpecial.BuildNumberName(false, Nummer.Value, Name, KontaktpersonName, "");
        }
        /// <summary>
        /// Prüft ob die Nummer im Systm schon mal vorhanden ist und gibt true bei gefundenem Satz zurück
        /// </summary>
        public bool CheckForDoubleNumber()
        {
            // The shared table is reloaded first, so the test also sees numbers stored since the
            // last load.
            StaticTables.Distributors.Refresh();
            // The match compares Value only and does not exclude this record's own ID, so a
            // distributor already stored with this number finds its own row and yields true; an
            // empty table yields false.
            return StaticTables.Distributors.Collection.Any(distributor => distributor.Nummer.Value == Nummer.Value);
        }

        #endregion
    }
}
