/*
 * Abstract base for the invoice-like document types. It holds the customer and distributor links,
 * the customer address block, the free texts printed around the positions, the discount, surcharge
 * and shipping values, and the stored totals. Every setter reports changes through
 * OnPropertyChanged, and most skip the notification when the value is unchanged. Customer and
 * Distributor are looked up lazily by ID in StaticTables and cached until the ID changes, and
 * setting Datum also derives FaelligkeitsDatum from the shared settings. Position numbering,
 * position indexing and the totals all work on the abstract Positionen collection, and
 * CalculateSummen hands the sum calculation to Dokumente.DokumentRechner.
 */
namespace WelleNex.DbModel.TableDescription
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using _Resources.Languages;
    using Extensions;
    using JetBrains.Annotations;

    /// <summary>
    /// Dokument ist die Basisklasse für Rechnung, Angebot und Auftrag. Da die drei Dokumenttypen aber nur sehr
    /// wenig gemeinsam haben, enthält diese Klasse auch nur wenig Member, die dann von allen drei abgeleiteten
    /// Klassen gemeinsam benutzt werden.
    /// </summary>
    [Serializable]
    public abstract class Dokument : DbModelMitDatensatzInformationen
    {
        /// <summary>
        /// Protected storage for derived classes. The base class itself reaches action logs only
        /// through the abstract ActionLog property and never reads this field.
        /// </summary>
        protected TrulyObservableCollection<ActionLog> ActionLogs;

        /// <summary>
        /// Bearbeiter dieses Bedienungsformulars
        /// </summary>
        private string _bearbeiter;

        /// <summary>
        /// Der Betreff, für gewöhnlich wird die dokument-Nummer hier eingefügt.
        /// </summary>
        private NumberString _betreff;

        /// <summary>
        /// Speichert die Währung, in der die Preise im XML angegeben werden, als String.
        /// Bsp.: EUR
        /// </summary>
        private string _curCode;

        /// <summary>
        /// Cache filled by the Customer getter. The ID_Customer setter clears it, so the next read
        /// looks the customer up again with the new ID.
        /// </summary>
        private Customer _customer;

        /// <summary>
        /// the date when the invoice was created.
        /// Also when the invoice correction was created.
        /// </summary>
        private DateTime? _datum;

        /// <summary>
        /// Cache filled by the Distributor getter. The ID_Distributor setter clears it by assigning
        /// null to the Distributor property.
        /// </summary>
        private Distributor _distributor;

        /// <summary>
        /// Protected collection left to derived classes. The base class reads positions only
        /// through the abstract Positionen property and never touches this field.
        /// </summary>
        protected TrulyObservableCollection<DokumentPosition> _dokumentPositionen;

        /// <summary>
        /// Der extraText erfüllt denselben Zweck wie der Shlusstext, wird aber immer zwischen Kopf und Körper
        /// des Dokuments dargesellt.
        /// Wenn beide Texte gesetzt sind, kommt es also zu folgender Darstellung
        /// Anrede
        /// Vortext
        /// Kopftext
        /// Positionen
        /// Schlusstext
        /// ExtraText
        /// Grußformel
        /// </summary>
        private string _extraText;

        /// <summary>
        /// the date on which the invoice should be paid.
        /// </summary>
        [CanBeNull]
        protected DateTime? _faelligkeitsDatum;

        /// <summary>
        /// Key that the Customer getter matches against Customer.ID in StaticTables.Customers.
        /// </summary>
        private int _idCustomers;

        /// <summary>
        /// Key that the Distributor getter matches against Distributor.ID in
        /// StaticTables.Distributors.
        /// </summary>
        private int _idDistributors;

        private bool _isBrutto;

        private string _kontaktPerson;

        /// <summary>
        /// Hier steht die Adresse des Kunden. Die Daten sollten hier zusammengestellt werden. Da aber auch
        /// abweichende Daten enthalten sein müssen, ist es notwendig, hier auch eigene Memberentwicklungen
        /// durchzuführen.
        /// </summary>
        private string _kundeAdresse;

        /// <summary>
        /// Die Anrede des Kunden
        /// </summary>
        private string _kundeAnrede;

        private string _kundeEmail;

        private string _kundeLand;

        /// <summary>
        /// Der Name des Kunden
        /// </summary>
        private string _kundeName;

        /// <summary>
        /// Die Kundennummer
        /// </summary>
        private string _kundeNummer;

        /// <summary>
        /// Der Ort des Kunden
        /// </summary>
        private string _kundeOrt;

        /// <summary>
        /// Die Postleitzahl des Kunden
        /// </summary>
        private string _kundePlz;

        private string _kundeTelefon;

        /// <summary>
        /// Der Titel des Kunden
        /// </summary>
        private string _kundeTitel;

        /// <summary>
        /// String, der angegeben werden kann um zu dokumentieren, wann dieses Dokument zu der Leistung führt.
        /// Wird im XML hinter <tt>&lt;Leistungsdatum&gt;</tt> ausgegeben.
        /// </summary>
        private string _leistungszeitraum;

        /// <summary>
        /// Die abweichende Lieferadresse
        /// </summary>
        private string _lieferAdresse;

        /// <summary>
        /// Plain counter field behind MahnStatus. No logic in this class reads it.
        /// </summary>
        private int _mahnStatus;

        /// <summary>
        /// Protected so derived classes can write the next reminder date without raising a change
        /// notification. CHECK fills it with the current time when it is null.
        /// </summary>
        protected DateTime? _nextMahnDatum;

        /// <summary>
        /// Gibt an, ob die MwSt. für dieses Dokument berechnet wird, oder nicht.
        /// </summary>
        private bool _notUseMwst;

        /// <summary>
        /// the amount of money which is left to pay
        /// </summary>
        private decimal _offeneBetrag;

        /// <summary>
        /// Raw stored value. The RabattMwStProzent getter returns values below -1 with their sign
        /// flipped, and -1 is passed through unchanged.
        /// </summary>
        private decimal _rabattMwStProzent;

        private string _rabattName;

        private decimal _rabattNetto;

        private decimal _rabattProzent;

        /// <summary>
        /// DataMember für den "Ihr Zeichen"
        /// </summary>
        private string _referenzText;

        /// <summary>
        /// Schlusstext kann für die Angebots-, Rechnungs- oder Auftragsnummer benutzt werden oder für einen
        /// allgemeinen Schlusstext.
        /// </summary>
        private string _schlusstext;

        /// <summary>
        /// Gross total as last written by CalculateSummen, after
        /// CommonCode.RoundWithSwissCultureIfNecessary. SummeMwSt is derived from it.
        /// </summary>
        private decimal _summeBrutto;

        /// <summary>
        /// Net total as last written by CalculateSummen, taken unchanged from the calculation
        /// result.
        /// </summary>
        private decimal _summeNetto;

        /// <summary>
        /// Template-Name des zuletzt benutzten Templates beim Drucken
        /// </summary>
        private string _template;

        private string _templateDatei;

        private string _uid;

        private decimal _versandkostenMwStProzent;

        private string _versandkostenName;

        private decimal _versandkostenNetto;

        /// <summary>
        /// Einleitender Text des Dokumentes, der im PDF über den Dokumentenpositionen angezeigt wird.
        /// </summary>
        private string _vortext;

        private DateTime? _wiederholung;

        private bool _wiederholungStatus;

        private string _zahlungsBedingungen;

        private bool _zeigeFaelligkeit;

        protected bool _zeigeLogo;

        private bool _zeigeSumme;

        private decimal _zuschlagMwStProzent;

        private string _zuschlagName;

        private decimal _zuschlagNetto;

        private decimal _zuschlagProzent;

        /// <summary>
        /// Backing for the read-only Typ property. This class never assigns it, so it stays null
        /// unless a derived class sets it.
        /// </summary>
        protected string typ;

        public bool IsSaving;

        public string TemplateDatei
        {
            get
            {
                return _templateDatei;
            }
            // Unlike most setters in this class, this one has no equality check, so it raises
            // PropertyChanged on every assignment, even of an unchanged value.
            set
            {
                _templateDatei = value;
                OnPropertyChanged("TemplateDatei");
            }
        }

        public string KundeEmail
        {
            get
            {
                return _kundeEmail;
            }
            // Raises PropertyChanged on every assignment, with no equality check.
            set
            {
                _kundeEmail = value;
                OnPropertyChanged("KundeEmail");
            }
        }

        public string KundeTelefon
        {
            get
            {
                return _kundeTelefon;
            }
            // Raises PropertyChanged on every assignment, with no equality check.
            set
            {
                _kundeTelefon = value;
                OnPropertyChanged("KundeTelefon");
            }
        }

        public decimal RabattProzent
        {
            get
            {
                return _rabattProzent;
            }
            // Raises PropertyChanged on every assignment. A nonzero value here makes
            // GetRabattMwStProzent consider the discount present even when RabattNetto is 0.
            set
            {
                _rabattProzent = value;
                OnPropertyChanged("RabattProzent");
            }
        }

        public decimal ZuschlagProzent
        {
            get
            {
                return _zuschlagProzent;
            }
            // Raises PropertyChanged on every assignment. A nonzero value here makes
            // GetZuschlagMwStProzent consider the surcharge present even when ZuschlagNetto is 0.
            set
            {
                _zuschlagProzent = value;
                OnPropertyChanged("ZuschlagProzent");
            }
        }

        /// <summary>
        /// leerer Konstruktor für Xml-Serialization
        /// </summary>
        protected Dokument()
        {
        }

        [DisplayName("ID_Distributor")]
        public int ID_Distributor
        {
            get
            {
                return _idDistributors;
            }
            // Assigning null through the Distributor property drops the cached object and raises a
            // Distributor notification, so bound views reload it. The next read then looks the
            // distributor up with the new ID.
            set
            {
                _idDistributors = value;
                Distributor = null;
                OnPropertyChanged("ID_Distributor");
            }
        }

        [DisplayName("Distributor")]
        public Distributor Distributor
        {
            // The lookup runs only while the cache is null. If no distributor matches the ID,
            // FirstOrDefault returns null, nothing is cached, and the search is repeated on every
            // read.
            get
            {
                return
                    _distributor
                    ?? (_distributor =
                        StaticTables.Distributors.Collection.FirstOrDefault(
                            distributor => distributor.ID == ID_Distributor));
            }
            // A null value clears the cache but keeps the stored ID, so the next read fetches the
            // same distributor again. The ID field is written directly, which means no
            // ID_Distributor notification is raised.
            set
            {
                if (value != null)
                {
                    _idDistributors = value.ID;
                }

                _distributor = value;
                OnPropertyChanged("Distributor");
            }
        }

        [DisplayName("CustomerID")]
        public int ID_Customer
        {
            get
            {
                return _idCustomers;
            }
            // Unlike ID_Distributor, this setter clears the cached customer field directly, so it
            // raises no Customer notification, only ID_Customer.
            set
            {
                _idCustomers = value;
                _customer = null;
                OnPropertyChanged("ID_Customer");
            }
        }

        [DisplayName("Customer")]
        public Customer Customer
        {
            get
            {
                // Cached lazily in the same way as Distributor. An ID without a match leaves the
                // cache null, so the collection is searched again on each read.
                return
                    _customer ?? (_customer = StaticTables.Customers.Collection
                        .FirstOrDefault(customers => customers.ID == ID_Customer));
            }
            // A non-null value goes through the ID_Customer setter, which first nulls the cache
            // and raises ID_Customer. The cache is then filled with the given object. A null value
            // keeps the ID, so the next read restores the customer from it.
            set
            {
                if (value != null)
                {
                    ID_Customer = value.ID;
                }

                _customer = value;
                OnPropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Der Wert des Rabattes
        /// </summary>
        [DisplayName("RabattNetto")]
        public decimal RabattNetto
        {
            get
            {
                return _rabattNetto;
            }
            set
            {
                if (_rabattNetto != value)
                {
                    _rabattNetto = value;
                    OnPropertyChanged("RabattNetto");
                }
            }
        }

        /// <summary>
        /// Die Bezeichnung des Rabattes
        /// </summary>
        [DisplayName("RabattName")]
        public string RabattName
        {
            get
            {
                return _rabattName;
            }
            set
            {
                if (_rabattName != value)
                {
                    _rabattName = value;
                    OnPropertyChanged("RabattName");
                }
            }
        }

        [DisplayName("ExtraText")]
        public string ExtraText
        {
            get
            {
                return _extraText;
            }
            // The second condition keeps a null from overwriting existing text. For example,
            // setting null when the text is "abc" changes nothing and raises no notification,
            // while setting "" does clear it. Once text is set, only a non-null value replaces it.
            set
            {
                if (_extraText != value && (value != null || _extraText == null))
                {
                    _extraText = value;
                    OnPropertyChanged("ExtraText");
                }
            }
        }

        /// <summary>
        /// Die BEzeichnung des Zuschlags
        /// </summary>
        [DisplayName("ZuschlagName")]
        public string ZuschlagName
        {
            get
            {
                return _zuschlagName;
            }
            set
            {
                if (_zuschlagName != value)
                {
                    _zuschlagName = value;
                    OnPropertyChanged("ZuschlagName");
                }
            }
        }

        /// <summary>
        /// Wert des Nettobetrags der Versandkosten
        /// </summary>
        [DisplayName("VersandkostenNetto")]
        public decimal VersandkostenNetto
        {
            get
            {
                return _versandkostenNetto;
            }
            set
            {
                if (_versandkostenNetto != value)
                {
                    _versandkostenNetto = value;
                    OnPropertyChanged("VersandkostenNetto");
                }
            }
        }

        [DisplayName("OffeneBetrag")]
        public decimal OffeneBetrag
        {
            get
            {
                return _offeneBetrag;
            }
            set
            {
                if (_offeneBetrag != value)
                {
                    _offeneBetrag = value;
                    OnPropertyChanged("OffeneBetrag");
                }
            }
        }

        [DisplayName("ZeigeFaelligkeit")]
        public bool ZeigeFaelligkeit
        {
            get
            {
                return _zeigeFaelligkeit;
            }
            set
            {
                if (_zeigeFaelligkeit != value)
                {
                    _zeigeFaelligkeit = value;
                    OnPropertyChanged("ZeigeFaelligkeit");
                }
            }
        }

        /// <summary>
        /// Datenmember für das Datum der nächsten Mahnung
        /// </summary>
        [CanBeNull]
        [DisplayName("NextMahnDatum")]
        public DateTime? NextMahnDatum
        {
            get
            {
                return _nextMahnDatum;
            }
            set
            {
                if (_nextMahnDatum != value)
                {
                    _nextMahnDatum = value;
                    OnPropertyChanged("NextMahnDatum");
                }
            }
        }

        [DisplayName("KundeName")]
        public string KundeName
        {
            get
            {
                return _kundeName;
            }
            set
            {
                if (_kundeName != value)
                {
                    _kundeName = value;
                    OnPropertyChanged("KundeName");
                }
            }
        }

        /// <summary>
        /// PLZ des Kunden
        /// </summary>
        [DisplayName("KundePLZ")]
        public string KundePLZ
        {
            get
            {
                return _kundePlz;
            }
            set
            {
                if (_kundePlz != value)
                {
                    _kundePlz = value;
                    OnPropertyChanged("KundePLZ");
                }
            }
        }

        [DisplayName("WiederholungStatus")]
        public bool WiederholungStatus
        {
            get
            {
                return _wiederholungStatus;
            }
            // Raises PropertyChanged on every assignment, with no equality check.
            set
            {
                _wiederholungStatus = value;
                OnPropertyChanged("WiederholungStatus");
            }
        }

        [DisplayName("KundeOrt")]
        public string KundeOrt
        {
            get
            {
                return _kundeOrt;
            }
            set
            {
                if (_kundeOrt != value)
                {
                    _kundeOrt = value;
                    OnPropertyChanged("KundeOrt");
                }
            }
        }

        /// <summary>
        /// Datenmember für das Rechnungsdatum. Dieses Datum wird genutzt, um die Zahlungsfrist zu berechnen.
        /// </summary>
        [CanBeNull]
        [DisplayName("Datum")]
        public DateTime? Datum
        {
            get
            {
                return _datum;
            }
            set
            {
                if (_datum != value)
                {
                    // The payment term in days comes from the settings as a string. If it does not
                    // parse as an integer, for example when it is empty, the due date is left as
                    // it is.
                    var isOk = int.TryParse(Einstellungen.Settings.Instance.FaelligkeitZeit, out var faelligkeitsZeit);

                    if (isOk)
                    {
                        // Only a non-null date moves the due date, so setting Datum to null keeps
                        // the old FaelligkeitsDatum. With the setting "14", a Datum of day D gives
                        // a FaelligkeitsDatum of D plus 14 days. Note that this overwrites any due
                        // date that was set by hand earlier.
                        if (value != null)
                        {
                            FaelligkeitsDatum = value.Value.AddDays(faelligkeitsZeit);
                        }
                    }

                    // The due date is assigned before the date field, so its change notification
                    // fires before the one for Datum.
                    _datum = value;
                    OnPropertyChanged("Datum");
                }
            }
        }

        /// <summary>
        /// Datenmember für den Titel des Kunden. Also Frau Dr.
        /// </summary>
        [DisplayName("KundeTitel")]
        public string KundeTitel
        {
            get
            {
                return _kundeTitel;
            }
            set
            {
                if (_kundeTitel != value)
                {
                    _kundeTitel = value;
                    OnPropertyChanged("KundeTitel");
                }
            }
        }

        /// <summary>
        /// Der MwSt.Wert des Rabatts
        /// </summary>
        [DisplayName("RabattMwStProzent")]
        public decimal RabattMwStProzent
        {
            get
            {
                // Values below -1 are read back with their sign flipped: a stored -19 is returned
                // as 19. Exactly -1 is returned unchanged, and GetRabattMwStProzent treats that as
                // "no rate". Values between -1 and 0, such as -0.5, also come back unchanged.
                if (_rabattMwStProzent < (decimal)-1)
                {
                    return _rabattMwStProzent * -1;
                }

                return _rabattMwStProzent;
            }
            set
            {
                if (_rabattMwStProzent != value)
                {
                    _rabattMwStProzent = value;
                    OnPropertyChanged("RabattMwStProzent");
                }
            }
        }

        /// <summary>
        /// Das Datenmember für den Bearbeiter
        /// </summary>
        [DisplayName("Bearbeiter")]
        public string Bearbeiter
        {
            get
            {
                return _bearbeiter;
            }
            set
            {
                if (_bearbeiter != value)
                {
                    _bearbeiter = value;
                    OnPropertyChanged("Bearbeiter");
                }
            }
        }

        /// <summary>
        /// Datenmember für den Vortext beim Dokument
        /// </summary>
        [DisplayName("Vortext")]
        public string Vortext
        {
            get
            {
                return _vortext;
            }
            set
            {
                // Same null guard as ExtraText: null never clears existing text, so only a
                // non-null value, including an empty string, replaces it.
                if (_vortext != value && (value != null || _vortext == null))
                {
                    _vortext = value;
                    OnPropertyChanged("Vortext");
                }
            }
        }

        /// <summary>
        /// Datenmember für die Steuerung, ob die Mwst. für dieses Dokument berechnet wird, oder nicht.
        /// </summary>
        [DisplayName("NotUseMwst")]
        public bool NotUseMwst
        {
            get
            {
                return _notUseMwst;
            }
            set
            {
                if (_notUseMwst != value)
                {
                    _notUseMwst = value;
                    OnPropertyChanged("NotUseMwst");
                }
            }
        }

        /// <summary>
        /// Datenmember für den Schlusstext
        /// </summary>
        [DisplayName("Schlusstext")]
        public string Schlusstext
        {
            get
            {
                return _schlusstext;
            }
            set
            {
                // Same null guard as ExtraText: null never clears existing text, so only a
                // non-null value, including an empty string, replaces it.
                if (_schlusstext != value && (value != null || _schlusstext == null))
                {
                    _schlusstext = value;
                    OnPropertyChanged("Schlusstext");
                }
            }
        }

        /// <summary>
        /// Die Kontaktperson.
        /// </summary>
        [DisplayName("KontaktPerson")]
        public string KontaktPerson
        {
            get
            {
                return _kontaktPerson;
            }
            set
            {
                if (_kontaktPerson != value)
                {
                    _kontaktPerson = value;
                    OnPropertyChanged("KontaktPerson");
                }
            }
        }

        /// <summary>
        /// Der Betreff des Dokuments.
        /// </summary>
        [DisplayName("Betreff")]
        public NumberString Betreff
        {
            get
            {
                return _betreff;
            }
            set
            {
                if (_betreff != value)
                {
                    _betreff = value;
                    OnPropertyChanged("Betreff");
                }
            }
        }

        /// <summary>
        /// Ein Datenmember für den Leistungszeitraum dieses Dokuments.
        /// </summary>
        [DisplayName("Leistungszeitraum")]
        public string Leistungszeitraum
        {
            get
            {
                return _leistungszeitraum;
            }
            set
            {
                if (_leistungszeitraum != value)
                {
                    _leistungszeitraum = value;
                    OnPropertyChanged("Leistungszeitraum");
                }
            }
        }

        /// <summary>
        /// Ein Flag, das angibt ob es sich bei den angegeben Preisen um Brutto- oder Nettopreise handelt.
        /// </summary>
        [DisplayName("IsBrutto")]
        public bool IsBrutto
        {
            get
            {
                return _isBrutto;
            }
            set
            {
                if (_isBrutto != value)
                {
                    _isBrutto = value;
                    OnPropertyChanged("IsBrutto");
                }
            }
        }

        /// <summary>
        /// Das Land des Kunden
        /// </summary>
        [DisplayName("KundeLand")]
        public string KundeLand
        {
            get
            {
                return _kundeLand;
            }
            set
            {
                if (_kundeLand != value)
                {
                    _kundeLand = value;
                    OnPropertyChanged("KundeLand");
                }
            }
        }

        /// <summary>
        /// Gibt an ob der Kunde bereits gemahnt wurde
        /// </summary>
        [DisplayName("MahnStatus")]
        public int MahnStatus
        {
            get
            {
                return _mahnStatus;
            }
            set
            {
                if (_mahnStatus != value)
                {
                    _mahnStatus = value;
                    OnPropertyChanged("MahnStatus");
                }
            }
        }

        /// <summary>
        /// Der Nettowert des Zuschlags
        /// </summary>
        [DisplayName("ZuschlagNetto")]
        public decimal ZuschlagNetto
        {
            get
            {
                return _zuschlagNetto;
            }
            set
            {
                if (_zuschlagNetto != value)
                {
                    _zuschlagNetto = value;
                    OnPropertyChanged("ZuschlagNetto");
                }
            }
        }

        /// <summary>
        /// Die Kundennummer
        /// </summary>
        [DisplayName("KundeNummer")]
        public string KundeNummer
        {
            get
            {
                return _kundeNummer;
            }
            set
            {
                if (_kundeNummer != value)
                {
                    _kundeNummer = value;
                    OnPropertyChanged("KundeNummer");
                }
            }
        }

        [DisplayName("ZeigeSumme")]
        public bool ZeigeSumme
        {
            get
            {
                return _zeigeSumme;
            }
            set
            {
                if (_zeigeSumme != value)
                {
                    _zeigeSumme = value;
                    OnPropertyChanged("ZeigeSumme");
                }
            }
        }

        /// <summary>
        /// Zahlungsbedingungen, Dieser Datenmember kann optional gesetzt werden.
        /// </summary>
        [DisplayName("ZahlungsBedingungen")]
        public string ZahlungsBedingungen
        {
            get
            {
                return _zahlungsBedingungen;
            }
            set
            {
                // Same null guard as ExtraText: null never clears existing text, so only a
                // non-null value, including an empty string, replaces it.
                if (_zahlungsBedingungen != value && (value != null || _zahlungsBedingungen == null))
                {
                    _zahlungsBedingungen = value;
                    OnPropertyChanged("ZahlungsBedingungen");
                }
            }
        }

        /// <summary>
        /// Die Versandkostenbezeichnung
        /// </summary>
        [DisplayName("VersandkostenName")]
        public string VersandkostenName
        {
            get
            {
                return _versandkostenName;
            }
            set
            {
                if (_versandkostenName != value)
                {
                    _versandkostenName = value;
                    OnPropertyChanged("VersandkostenName");
                }
            }
        }

        [DisplayName("LieferAdresse")]
        public string LieferAdresse
        {
            get
            {
                return _lieferAdresse;
            }
            set
            {
                if (_lieferAdresse != value)
                {
                    _lieferAdresse = value;
                    OnPropertyChanged("LieferAdresse");
                }
            }
        }

        /// <summary>
        /// Datenmember der die Steuerung der Logoeinblendung übernimmt. Ist das Flag nicht gesetzt so
        /// wird auch kein Logo gedruckt.
        /// </summary>
        [DisplayName("ZeigeLogo")]
        public bool ZeigeLogo
        {
            get
            {
                return _zeigeLogo;
            }
            set
            {
                if (_zeigeLogo != value)
                {
                    _zeigeLogo = value;
                    OnPropertyChanged("ZeigeLogo");
                }
            }
        }

        /// <summary>
        /// Datenmemeber für den Status der Wiederholung
        /// </summary>
        [CanBeNull]
        [DisplayName("Wiederholung")]
        public DateTime? Wiederholung
        {
            get
            {
                return _wiederholung;
            }
            set
            {
                if (_wiederholung != value)
                {
                    _wiederholung = value;
                    OnPropertyChanged("Wiederholung");
                }
            }
        }

        /// <summary>
        /// Template-Name des zuletzt benutzten Templates beim Drucken
        /// </summary>
        [DisplayName("Template")]
        public string Template
        {
            get
            {
                return _template;
            }
            set
            {
                if (_template != value)
                {
                    _template = value;
                    OnPropertyChanged("Template");
                }
            }
        }

        /// <summary>
        /// Hier wird die Währung als String gespeichert, Bsp.: EUR / ISO 4217 Standard
        /// </summary>
        [DisplayName("CurCode")]
        public string CurCode
        {
            get
            {
                return _curCode;
            }
            set
            {
                if (_curCode != value)
                {
                    _curCode = value;
                    OnPropertyChanged("CurCode");
                }
            }
        }

        /// <summary>
        /// Das Datenmember für die Adresse des Kunden.
        /// </summary>
        [DisplayName("KundeAdresse")]
        public string KundeAdresse
        {
            get
            {
                return _kundeAdresse;
            }
            set
            {
                if (_kundeAdresse != value)
                {
                    _kundeAdresse = value;
                    OnPropertyChanged("KundeAdresse");
                }
            }
        }

        /// <summary>
        /// Das Datenmember für das Fälligkeitsdatum der Rechnung.
        /// </summary>
        [CanBeNull]
        [DisplayName("FaelligkeitsDatum")]
        public DateTime? FaelligkeitsDatum
        {
            get
            {
                return _faelligkeitsDatum;
            }
            set
            {
                if (_faelligkeitsDatum != value)
                {
                    _faelligkeitsDatum = value;
                    OnPropertyChanged("FaelligkeitsDatum");
                }
            }
        }

        /// <summary>
        /// Die Anrede des Kunden, Also Herr/ Frau/ verehrte Kunde...
        /// </summary>
        [DisplayName("KundeAnrede")]
        public string KundeAnrede
        {
            get
            {
                return _kundeAnrede;
            }
            set
            {
                if (_kundeAnrede != value)
                {
                    _kundeAnrede = value;
                    OnPropertyChanged("KundeAnrede");
                }
            }
        }

        /// <summary>
        /// Datenmember für die UststID.
        /// </summary>
        [DisplayName("UID")]
        public string UID
        {
            get
            {
                return _uid;
            }
            set
            {
                if (_uid != value)
                {
                    _uid = value;
                    OnPropertyChanged("UID");
                }
            }
        }

        /// <summary>
        /// Der MwSt.Wert des Zuschlags
        /// </summary>
        [DisplayName("ZuschlagMwStProzent")]
        public decimal ZuschlagMwStProzent
        {
            get
            {
                return _zuschlagMwStProzent;
            }
            set
            {
                if (_zuschlagMwStProzent != value)
                {
                    _zuschlagMwStProzent = value;
                    OnPropertyChanged("ZuschlagMwStProzent");
                }
            }
        }

        /// <summary>
        /// Der MwSt.Wert des Versandkosten
        /// </summary>
        [DisplayName("VersandkostenMwStProzent")]
        public decimal VersandkostenMwStProzent
        {
            get
            {
                return _versandkostenMwStProzent;
            }
            set
            {
                if (_versandkostenMwStProzent != value)
                {
                    _versandkostenMwStProzent = value;
                    OnPropertyChanged("VersandkostenMwStProzent");
                }
            }
        }

        /// <summary>
        /// Datenmember für den "Ihr Zeichen"
        /// </summary>
        [DisplayName("ReferenzText")]
        public string ReferenzText
        {
            get
            {
                return _referenzText;
            }
            set
            {
                if (_referenzText != value)
                {
                    _referenzText = value;
                    OnPropertyChanged("ReferenzText");
                }
            }
        }

        /// <summary>
        /// Die Summe des Netto-Einzelpreises
        /// </summary>
        [DisplayName("SummePositionenNetto")]
        public decimal SummePositionenNetto
        {
            // Sums the unrounded net amounts of the positions that are not alternative positions.
            // It is recomputed from Positionen on every read, unlike SummeNetto, which holds
            // whatever CalculateSummen last stored.
            get { return BerechnungsPositionen.Sum(oDokumentpositionen => oDokumentpositionen.SummeNettoUngerundet); }
        }

        [DisplayName("SummeNetto")]
        public decimal SummeNetto
        {
            get { return _summeNetto; }
            set
            {
                if (_summeNetto != value)
                {
                    _summeNetto = value;
                    OnPropertyChanged("SummeNetto");
                }
            }
        }

        public decimal SummeMwSt
        {
            // Derived from the two stored totals. For example, a net total of 100 and a gross
            // total of 119 give 19. Any rounding applied to SummeBrutto in CalculateSummen
            // therefore shows up here as well.
            get { return SummeBrutto - SummeNetto; }
        }

        [DisplayName("SummeBrutto")]
        public decimal SummeBrutto
        {
            get { return _summeBrutto; }
            set
            {
                if (_summeBrutto != value)
                {
                    _summeBrutto = value;
                    OnPropertyChanged("SummeBrutto");
                }
            }
        }

        private bool? _fuerMultiDruckAusgewaehlt;

        /// <summary>
        /// Gibt an ob das Dokument für den MuliDruck ausgegewählt ist. z.B per Checkbox.
        /// </summary>
        public bool? FuerMultiDruckAusgewaehlt
        {
            // The getter never returns null, because an unset value reads as false. The setter
            // still compares against the raw field, so assigning false to an unset value counts as
            // a change and raises PropertyChanged.
            get { return _fuerMultiDruckAusgewaehlt ?? false; }
            set
            {
                if (_fuerMultiDruckAusgewaehlt != value)
                {
                    _fuerMultiDruckAusgewaehlt = value;
                    OnPropertyChanged("FuerMultiDruckAusgewaehlt");
                }
            }
        }

        private IEnumerable<DokumentPosition> BerechnungsPositionen
        {
            // Keeps only positions whose IsAlternativposition equals false. These are the
            // positions that count towards the sums.
            get { return Positionen.Where(dokumentPosition => dokumentPosition.IsAlternativposition == false); }
        }

        private decimal? GetVersandKostenProzent
        {
            get
            {
                // Returns the shipping VAT rate only if shipping is present and named. Shipping is
                // present when it has a nonzero amount or a name other than the default resource
                // text. For example, an amount of 0 with the default name gives null, and an
                // amount of 5 with an empty name also gives null.
                if (VersandkostenNetto != 0 || VersandkostenName != Strings.VERSANDKOSTEN)
                {
                    if (!string.IsNullOrEmpty(VersandkostenName))
                    {
                        return VersandkostenMwStProzent;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Every sum, numbering and indexing method in this class reads positions through this
        /// property. The Rearrange methods also assign it a newly built sorted collection, so
        /// derived setters must accept replacement.
        /// </summary>
        public abstract TrulyObservableCollection<DokumentPosition> Positionen { get; set; }

        public abstract TrulyObservableCollection<ActionLog> ActionLog { get; set; }

        public string Typ
        {
            get { return typ; }
        }

        public abstract DokumentPosition NewPosition();

        public abstract NumberString CreateBetreff();

        public abstract string GetPdfPfad();

        public abstract void SetPdfPfad(string path);

        public override object Clone()
        {
            // MemberwiseClone makes a shallow copy. The clone shares the position collection,
            // action logs, cached Customer and Distributor, and Betreff with the original.
            return MemberwiseClone();
        }

        public decimal? GetVersandkostenMwstProzent()
        {
            // A shipping rate is returned only if shipping has a nonzero amount or a name other
            // than the default resource text, and its name is not null or empty. In every other
            // case the result is null. For example, an amount of 0 with the default name gives
            // null, and an amount of 5 with the name "Express" returns VersandkostenMwStProzent.
            if (VersandkostenNetto != 0 || VersandkostenName != Strings.VERSANDKOSTEN)
            {
                if (!string.IsNullOrEmpty(VersandkostenName))
                {
                    return VersandkostenMwStProzent;
                }
            }

            return null;
        }

        public decimal? GetRabattMwStProzent()
        {
            // A rate exists only if the discount has a nonzero amount or percentage, and the rate
            // read through the getter is not -1. Because the getter flips values below -1, a
            // stored -19 comes back here as 19.
            if (RabattNetto != 0 || RabattProzent != 0)
            {
                if (RabattMwStProzent != -1)
                {
                    return RabattMwStProzent;
                }
            }

            return null;
        }

        public decimal? GetZuschlagMwStProzent()
        {
            // Same rule as the discount, but the surcharge getter applies no sign flip. A stored
            // -1 therefore means "no rate", and a value such as -19 is returned as it is.
            if (ZuschlagNetto != 0 || ZuschlagProzent != 0)
            {
                if (ZuschlagMwStProzent != -1)
                {
                    return ZuschlagMwStProzent;
                }
            }

            return null;
        }

        public void CHECK()
        {
            // Replaces missing dates with the current time. Datum is set through its property, so
            // when the due-date setting parses, this also fills FaelligkeitsDatum.
            if (NextMahnDatum == null)
            {
                NextMahnDatum = DateTime.Now;
            }

            if (Datum == null)
            {
                Datum = DateTime.Now;
            }

            if (Wiederholung == null)
            {
                Wiederholung = DateTime.Now;
            }
        }

        public void RearrangePositionNumbers()
        {
            // Positions are sorted by PosIndex first, and the collection is replaced before any
            // numbering happens. This means the sort also takes place when manual numbering is
            // switched on.
            Positionen = new TrulyObservableCollection<DokumentPosition>(Positionen.OrderBy(x => x.PosIndex));
            // If the setting is missing or does not parse as a boolean, TryParse yields false, and
            // automatic numbering runs.
            bool.TryParse(Einstellungen.Settings.Instance.PositionsNummerManuell, out var manuelleEingabe);

            if (!manuelleEingabe)
            {
                // i counts positions within the current main group, j counts positions within the
                // current subgroup, and hauptGruppenNr counts main groups. Positions without a
                // main group also consume a main group number.
                var i = 1;
                var j = 1;
                var hauptGruppenNr = 0;

                for (var index = 0; index < Positionen.Count; index++)
                {
                    string posNummerZumuweisen;
                    // Positions without a main group get a bare number. For example, a run of two
                    // positions in "H" followed by one without a group is numbered 1.1, 1.2, 2.
                    if (string.IsNullOrWhiteSpace(Positionen[index].HauptGruppe))
                    {
                        hauptGruppenNr++;
                        posNummerZumuweisen = hauptGruppenNr.ToString(CultureBindingHelper.CurrentCulture);
                    }
                    else if (index > 0 &&
                             Positionen[index].HauptGruppe == Positionen[index - 1].HauptGruppe &&
                             string.IsNullOrWhiteSpace(Positionen[index].SubGruppe))
                    {
                        i++;

                        posNummerZumuweisen = hauptGruppenNr + "." + i;
                    }
                    else if (index > 0 &&
                             Positionen[index].HauptGruppe == Positionen[index - 1].HauptGruppe &&
                             Positionen[index].SubGruppe != Positionen[index - 1].SubGruppe)
                    {
                        i++;
                        posNummerZumuweisen = hauptGruppenNr + "." + i;
                    }
                    else
                    {
                        // Reaching this point means that either the previous position belongs to
                        // the same main group and subgroup, in which case i is kept, or the main
                        // group changed. The first position always lands in the main-group-changed
                        // case, and that case starts a new group at N.1.
                        if (index > 0 &&
                            Positionen[index].HauptGruppe == Positionen[index - 1].HauptGruppe)
                        {
                            posNummerZumuweisen = hauptGruppenNr + "." + i;
                        }
                        else
                        {
                            hauptGruppenNr++;
                            i = 1;

                            posNummerZumuweisen = hauptGruppenNr + "." + i;
                        }
                    }

                    // The subgroup suffix is only appended when there is a previous position, so
                    // position 0 never gets one. For example, positions in "H" with subgroups "",
                    // "", "S", "S" become 1.1, 1.2, 1.3.1, 1.3.2.
                    if (index > 0 &&
                        Positionen[index].SubGruppe == Positionen[index - 1].SubGruppe &&
                        !string.IsNullOrWhiteSpace(Positionen[index].SubGruppe))
                    {
                        j++;

                        posNummerZumuweisen += "." + j;
                    }
                    else if (index > 0 &&
                             Positionen[index].SubGruppe != Positionen[index - 1].SubGruppe &&
                             !string.IsNullOrWhiteSpace(Positionen[index].SubGruppe))
                    {
                        j = 1;

                        posNummerZumuweisen += "." + j;
                    }

                    // This overwrites every position's number. Any numbers typed in by hand are
                    // lost whenever the manual setting is off.
                    Positionen[index].PosNummer = posNummerZumuweisen;
                }
            }
        }

        public void RearrangePositionIndex()
        {
            // OrderBy is stable, so positions with equal PosIndex keep their current relative
            // order. The loop then compacts the indexes: values 3, 7, 10 become 0, 1, 2.
            Positionen = new TrulyObservableCollection<DokumentPosition>(Positionen.OrderBy(x => x.PosIndex));

            for (var i = 0; i < Positionen.Count; i++)
            {
                Positionen[i].PosIndex = i;
            }
        }

        /// <summary>
        /// The calculation is delegated to Dokumente.DokumentRechner, which receives the whole
        /// document. Both totals are written through their setters, so PropertyChanged fires only
        /// for totals that actually changed.
        /// </summary>
        public virtual void CalculateSummen()
        {
            var dokumentSummen = Dokumente.DokumentRechner.Berechnung(this);

            SummeNetto = dokumentSummen.SummeNetto;
            // Only the gross total passes through CommonCode.RoundWithSwissCultureIfNecessary. The
            // net total is stored exactly as returned, so SummeMwSt absorbs any rounding
            // difference.
            SummeBrutto = CommonCode.RoundWithSwissCultureIfNecessary(dokumentSummen.SummeBrutto);
        }
    }
}
