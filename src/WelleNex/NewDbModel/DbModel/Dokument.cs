/*
 * Models a business document as an observable record backed by a DokumentDescription row, with
 * DokumentAngebot as a concrete offer type whose new instances take defaults from Settings and
 * StandardText. Loading copies each description value into a backing field, and GetDbObject copies
 * the current property values into a fresh description. The two assignment lists must therefore
 * stay matched whenever a column is added. Setters raise OnPropertyChanged. The Customer and
 * Distributor links are resolved from the manager collections when a foreign-key property is read
 * while ForeignKeys is null. The ID_ property and the object property of each link write through
 * to each other.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using WelleNex.DbModel.TableDescription;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;
using WelleNex._Resources.Languages;
using WelleNex.Einstellungen;
using System.Collections.Generic;

namespace WelleNex.NewDbModel.DbModel
{
    /// <summary>
    /// Base for document types such as DokumentAngebot. Subclasses supply the subject number
    /// (CreateBetreff), new positions (NewPosition) and any extra links (InitManyToOneForeignKeys),
    /// plus the manager plumbing required by DbModelBase.
    /// </summary>
    public abstract class Dokument : DbModelBase
    {
        #region Fields

        /// <summary>
        /// Neither constructor assigns this or _positionen. The ActionLog and Positionen getters
        /// run InitForeignKeys first when ForeignKeys is null and then return whatever these fields
        /// hold.
        /// </summary>
        protected ObservableCollection<ActionLog> _actionLogs;
        private string _bearbeiter;
        protected NumberString _betreff;
        protected string _curCode;
        /// <summary>
        /// The Customer and ID_Customer setters keep this paired with _idCustomers. A linked
        /// customer's DatenbankObjekt.ID is stored as the ID, and clearing the customer stores 0.
        /// _distributor and _idDistributors follow the same pattern.
        /// </summary>
        private Customer _customer;
        protected DateTime? _datum;
        private Distributor _distributor;
        protected string _extraText;
        protected DateTime? _faelligkeitsDatum;
        private int _idCustomers;
        private int _idDistributors;
        protected bool _isBrutto;
        private string _kontaktPerson;
        private string _kundeAdresse;
        private string _kundeAnrede;
        private string _kundeEmail;
        private string _kundeLand;
        private string _kundeName;
        private string _kundeNummer;
        private string _kundeOrt;
        private string _kundePlz;
        private string _kundeTelefon;
        private string _kundeTitel;
        private string _leistungszeitraum;
        private string _lieferAdresse;
        private int _mahnStatus;
        protected DateTime? _nextMahnDatum;
        private bool _notUseMwst;
        private decimal _offeneBetrag;
        protected ObservableCollection<DokumentPosition> _positionen;
        private decimal _rabattMwStProzent;
        private string _rabattName;
        private decimal _rabattNetto;
        private decimal _rabattProzent;
        private string _referenzText;
        protected string _schlusstext;
        private int _status;
        /// <summary>
        /// The stored totals are loaded from the description and saved back to it. This class does
        /// not recompute them from the positions, unlike SummePositionenNetto.
        /// </summary>
        private decimal _summeBrutto;
        private decimal _summeNetto;
        private string _template;
        protected string _templateDatei;
        private string _uid;
        private decimal _versandkostenMwStProzent;
        private string _versandkostenName;
        private decimal _versandkostenNetto;
        protected string _vortext;
        private DateTime? _wiederholung;
        private bool _wiederholungStatus;
        protected string _zahlungsBedingungen;
        protected bool _zeigeFaelligkeit;
        protected bool _zeigeLogo;
        protected bool _zeigeSumme;
        private decimal _zuschlagMwStProzent;
        private string _zuschlagName;
        private decimal _zuschlagNetto;
        private decimal _zuschlagProzent;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Starts from an empty DokumentDescription and copies nothing from it. Every field keeps
        /// its C# default (null, 0, false) until a subclass constructor assigns it, as
        /// DokumentAngebot's default constructor does.
        /// </summary>
        public Dokument() : base(new DokumentDescription())
        {
        }

        /// <summary>
        /// Loads every column of a stored document into the backing fields directly, bypassing the
        /// setters. No PropertyChanged fires here, and the Customer and Distributor objects stay
        /// unresolved until a foreign-key property is first read.
        /// </summary>
        public Dokument(DbDescriptionBase instance) : base(instance)
        {
            var val = instance as DokumentDescription;
            if (val == null)
            {
                // The as-cast yields null both for a null argument and for any other description
                // type, so both cases are rejected with ArgumentException.
                throw new ArgumentException();
            }

            _lieferAdresse = val.LieferAdresse;
            _notUseMwst = val.NotUseMwst;
            _uid = val.UID;
            _zahlungsBedingungen = val.ZahlungsBedingungen;
            _idCustomers = val.ID_Customer;
            _idDistributors = val.ID_Distributor;
            _bearbeiter = val.Bearbeiter;
            // Wraps Betreff.Value in a new NumberString, so the model holds its own instance
            // rather than the description's. val.Betreff must be non-null here.
            _betreff = new NumberString(val.Betreff.Value);
            _curCode = val.CurCode;
            _faelligkeitsDatum = val.FaelligkeitsDatum;
            _extraText = val.ExtraText;
            _datum = val.Datum;
            _isBrutto = val.IsBrutto;
            _kontaktPerson = val.KontaktPerson;
            _kundeAdresse = val.KundeAdresse;
            _kundeAnrede = val.KundeAnrede;
            _kundeEmail = val.KundeEmail;
            _kundeLand = val.KundeLand;
            _kundeName = val.KundeName;
            _kundeNummer = val.KundeNummer;
            _kundeOrt = val.KundeOrt;
            _kundePlz = val.KundePLZ;
            _kundeTelefon = val.KundeTelefon;
            _kundeTitel = val.KundeTitel;
            _leistungszeitraum = val.Leistungszeitraum;
            _mahnStatus = val.MahnStatus;
            _nextMahnDatum = val.NextMahnDatum;
            _offeneBetrag = val.OffeneBetrag;
            _rabattMwStProzent = val.RabattMwStProzent;
            _rabattName = val.RabattName;
            _rabattNetto = val.RabattNetto;
            _rabattProzent = val.RabattProzent;
            _referenzText = val.ReferenzText;
            _schlusstext = val.Schlusstext;
            _status = val.Status;
            _summeBrutto = val.SummeBrutto;
            _summeNetto = val.SummeNetto;
            _template = val.Template;
            _templateDatei = val.TemplateDatei;
            _versandkostenMwStProzent = val.VersandkostenMwStProzent;
            _versandkostenName = val.VersandkostenName;
            _versandkostenNetto = val.VersandkostenNetto;
            _vortext = val.Vortext;
            _wiederholung = val.Wiederholung;
            _wiederholungStatus = val.WiederholungStatus;
            _zeigeFaelligkeit = val.ZeigeFaelligkeit;
            _zeigeLogo = val.ZeigeLogo;
            _zeigeSumme = val.ZeigeSumme;
            _zuschlagMwStProzent = val.ZuschlagMwStProzent;
            _zuschlagName = val.ZuschlagName;
            _zuschlagNetto = val.ZuschlagNetto;
            _zuschlagProzent = val.ZuschlagProzent;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Status and the five setters after it notify on every assignment, even when the value is
        /// unchanged. Status is virtual, so an override can change that.
        /// </summary>
        public virtual int Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        public string TemplateDatei
        {
            get { return _templateDatei; }
            set
            {
                _templateDatei = value;
                OnPropertyChanged("TemplateDatei");
            }
        }

        public string KundeEmail
        {
            get { return _kundeEmail; }
            set
            {
                _kundeEmail = value;
                OnPropertyChanged("KundeEmail");
            }
        }

        public string KundeTelefon
        {
            get { return _kundeTelefon; }
            set
            {
                _kundeTelefon = value;
                OnPropertyChanged("KundeTelefon");
            }
        }

        public decimal RabattProzent
        {
            get { return _rabattProzent; }
            set
            {
                _rabattProzent = value;
                OnPropertyChanged("RabattProzent");
            }
        }

        public decimal ZuschlagProzent
        {
            get { return _zuschlagProzent; }
            set
            {
                _zuschlagProzent = value;
                OnPropertyChanged("ZuschlagProzent");
            }
        }

        /// <summary>
        /// When ForeignKeys is null, reading this first runs InitForeignKeys, which resolves
        /// Distributor and Customer and then the subclass hook. The getter itself never assigns
        /// _positionen.
        /// </summary>
        public ObservableCollection<DokumentPosition> Positionen
        {
            get
            {
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _positionen;
            }
        }

        public ObservableCollection<ActionLog> ActionLog
        {
            get
            {
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _actionLogs;
            }
        }

        /// <summary>
        /// The ID and the Distributor object are kept in step through each other. For example,
        /// setting 7 stores 7, looks up distributor 7 and assigns it. That setter writes
        /// ID_Distributor = 7 again, and the equality check turns the write into a no-op.
        /// </summary>
        public int ID_Distributor
        {
            get { return _idDistributors; }
            set
            {
                if (_idDistributors != value)
                {
                    _idDistributors = value;
                    // If no distributor has the new ID, GetDistributor returns null. When a
                    // distributor was linked before, the Distributor setter then unlinks it and
                    // writes ID_Distributor = 0, replacing the ID just set. When none was linked,
                    // the null assignment compares equal and the new ID stays.
                    Distributor = GetDistributor();
                    OnPropertyChanged("ID_Distributor");
                }
            }
        }

        public Distributor Distributor
        {
            get
            {
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _distributor;
            }
            set
            {
                // Assigning the current object again does nothing, so ForeignKeys is not rewired
                // for an unchanged link.
                if (_distributor != value)
                {
                    // ForeignKeys must be initialized before the lines below read it.
                    // InitForeignKeys itself assigns Distributor, so on first use this setter runs
                    // nested once, and the removal below then sees whatever that nested call
                    // linked.
                    if (ForeignKeys == null)
                    {
                        InitForeignKeys();
                    }
                    // The previous distributor leaves ForeignKeys before the new one is added, so
                    // this setter leaves only the current distributor registered.
                    if (_distributor != null)
                    {
                        ForeignKeys.Remove(_distributor);
                    }
                    _distributor = value;
                    if (_distributor != null)
                    {
                        ForeignKeys.Add(_distributor);
                        // The new object's ID goes through the ID_Distributor setter, which looks
                        // the ID up in Managers.Distributor. If the lookup returns this same
                        // object, the nested assignment stops at the equality check. If the
                        // manager has no distributor with that ID, the nested assignment replaces
                        // the link with null and the ID with 0.
                        ID_Distributor = _distributor.DatenbankObjekt.ID;
                    }
                    else
                    {
                        // Clearing the link stores ID 0, which GetDistributor treats as no
                        // distributor because it only looks up IDs above 0.
                        ID_Distributor = 0;
                    }
                    OnPropertyChanged("Distributor");
                }
            }
        }

        /// <summary>
        /// Mirrors ID_Distributor. The new ID triggers a lookup in Managers.Customer, and the
        /// resulting Customer assignment writes the ID back. When no customer matches and one was
        /// linked before, the ID ends at 0.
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
        /// Same ForeignKeys bookkeeping as Distributor, for the customer link. It includes the
        /// nested run of InitForeignKeys on first use and the reset to ID 0 when the manager holds
        /// no customer with the new ID.
        /// </summary>
        public Customer Customer
        {
            get
            {
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _customer;
            }
            set
            {
                if (_customer != value)
                {
                    if (ForeignKeys == null)
                    {
                        InitForeignKeys();
                    }
                    if (_customer != null)
                    {
                        ForeignKeys.Remove(_customer);
                    }
                    _customer = value;
                    if (_customer != null)
                    {
                        ForeignKeys.Add(_customer);
                        ID_Customer = _customer.DatenbankObjekt.ID;
                    }
                    else
                    {
                        ID_Customer = 0;
                    }
                    OnPropertyChanged("Customer");
                }
            }
        }

        /// <summary>
        /// This and every later setter compares before assigning. Decimal equality ignores scale,
        /// so changing 5.0m to 5.00m raises no notification.
        /// </summary>
        public decimal RabattNetto
        {
            get { return _rabattNetto; }
            set
            {
                if (_rabattNetto != value)
                {
                    _rabattNetto = value;
                    OnPropertyChanged("RabattNetto");
                }
            }
        }

        public string RabattName
        {
            get { return _rabattName; }
            set
            {
                if (_rabattName != value)
                {
                    _rabattName = value;
                    OnPropertyChanged("RabattName");
                }
            }
        }

        public string ExtraText
        {
            get { return _extraText; }
            set
            {
                // Once the text is non-null, this setter cannot clear it. With "abc" stored,
                // assigning null fails the second test and is ignored, while null to "abc" or
                // "abc" to "" passes. Vortext, Schlusstext and ZahlungsBedingungen use the same
                // rule.
                if (_extraText != value && (value != null || _extraText == null))
                {
                    _extraText = value;
                    OnPropertyChanged("ExtraText");
                }
            }
        }

        public string ZuschlagName
        {
            get { return _zuschlagName; }
            set
            {
                if (_zuschlagName != value)
                {
                    _zuschlagName = value;
                    OnPropertyChanged("ZuschlagName");
                }
            }
        }

        public decimal VersandkostenNetto
        {
            get { return _versandkostenNetto; }
            set
            {
                if (_versandkostenNetto != value)
                {
                    _versandkostenNetto = value;
                    OnPropertyChanged("VersandkostenNetto");
                }
            }
        }

        public decimal OffeneBetrag
        {
            get { return _offeneBetrag; }
            set
            {
                if (_offeneBetrag != value)
                {
                    _offeneBetrag = value;
                    OnPropertyChanged("OffeneBetrag");
                }
            }
        }

        public bool ZeigeFaelligkeit
        {
            get { return _zeigeFaelligkeit; }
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
        /// Lifted nullable comparison: two nulls count as equal, so clearing an already empty date
        /// raises nothing, while null versus any date counts as a change.
        /// </summary>
        public DateTime? NextMahnDatum
        {
            get { return _nextMahnDatum; }
            set
            {
                if (_nextMahnDatum != value)
                {
                    _nextMahnDatum = value;
                    OnPropertyChanged("NextMahnDatum");
                }
            }
        }

        public string KundeName
        {
            get { return _kundeName; }
            set
            {
                if (_kundeName != value)
                {
                    _kundeName = value;
                    OnPropertyChanged("KundeName");
                }
            }
        }

        public string KundePLZ
        {
            get { return _kundePlz; }
            set
            {
                if (_kundePlz != value)
                {
                    _kundePlz = value;
                    OnPropertyChanged("KundePLZ");
                }
            }
        }

        public bool WiederholungStatus
        {
            get { return _wiederholungStatus; }
            set
            {
                if (_wiederholungStatus != value)
                {
                    _wiederholungStatus = value;
                    OnPropertyChanged("WiederholungStatus");
                }
            }
        }

        public string KundeOrt
        {
            get { return _kundeOrt; }
            set
            {
                if (_kundeOrt != value)
                {
                    _kundeOrt = value;
                    OnPropertyChanged("KundeOrt");
                }
            }
        }

        public DateTime? Datum
        {
            get { return _datum; }
            set
            {
                if (_datum != value)
                {
                    _datum = value;
                    OnPropertyChanged("Datum");
                }
            }
        }

        public string KundeTitel
        {
            get { return _kundeTitel; }
            set
            {
                if (_kundeTitel != value)
                {
                    _kundeTitel = value;
                    OnPropertyChanged("KundeTitel");
                }
            }
        }

        public decimal RabattMwStProzent
        {
            get { return _rabattMwStProzent; }
            set
            {
                if (_rabattMwStProzent != value)
                {
                    _rabattMwStProzent = value;
                    OnPropertyChanged("RabattMwStProzent");
                }
            }
        }

        public string Bearbeiter
        {
            get { return _bearbeiter; }
            set
            {
                if (_bearbeiter != value)
                {
                    _bearbeiter = value;
                    OnPropertyChanged("Bearbeiter");
                }
            }
        }

        public string Vortext
        {
            get { return _vortext; }
            set
            {
                // Same null rule as ExtraText: null is never stored over existing text.
                if (_vortext != value && (value != null || _vortext == null))
                {
                    _vortext = value;
                    OnPropertyChanged("Vortext");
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

        public string Schlusstext
        {
            get { return _schlusstext; }
            set
            {
                // Same null rule as ExtraText.
                if (_schlusstext != value && (value != null || _schlusstext == null))
                {
                    _schlusstext = value;
                    OnPropertyChanged("Schlusstext");
                }
            }
        }

        public string KontaktPerson
        {
            get { return _kontaktPerson; }
            set
            {
                if (_kontaktPerson != value)
                {
                    _kontaktPerson = value;
                    OnPropertyChanged("KontaktPerson");
                }
            }
        }

        public NumberString Betreff
        {
            get { return _betreff; }
            set
            {
                if (_betreff != value)
                {
                    _betreff = value;
                    OnPropertyChanged("Betreff");
                }
            }
        }

        public string Leistungszeitraum
        {
            get { return _leistungszeitraum; }
            set
            {
                if (_leistungszeitraum != value)
                {
                    _leistungszeitraum = value;
                    OnPropertyChanged("Leistungszeitraum");
                }
            }
        }

        public bool IsBrutto
        {
            get { return _isBrutto; }
            set
            {
                if (_isBrutto != value)
                {
                    _isBrutto = value;
                    OnPropertyChanged("IsBrutto");
                }
            }
        }

        public string KundeLand
        {
            get { return _kundeLand; }
            set
            {
                if (_kundeLand != value)
                {
                    _kundeLand = value;
                    OnPropertyChanged("KundeLand");
                }
            }
        }

        public int MahnStatus
        {
            get { return _mahnStatus; }
            set
            {
                if (_mahnStatus != value)
                {
                    _mahnStatus = value;
                    OnPropertyChanged("MahnStatus");
                }
            }
        }

        public decimal ZuschlagNetto
        {
            get { return _zuschlagNetto; }
            set
            {
                if (_zuschlagNetto != value)
                {
                    _zuschlagNetto = value;
                    OnPropertyChanged("ZuschlagNetto");
                }
            }
        }

        public string KundeNummer
        {
            get { return _kundeNummer; }
            set
            {
                if (_kundeNummer != value)
                {
                    _kundeNummer = value;
                    OnPropertyChanged("KundeNummer");
                }
            }
        }

        public bool ZeigeSumme
        {
            get { return _zeigeSumme; }
            set
            {
                if (_zeigeSumme != value)
                {
                    _zeigeSumme = value;
                    OnPropertyChanged("ZeigeSumme");
                }
            }
        }

        public string ZahlungsBedingungen
        {
            get { return _zahlungsBedingungen; }
            set
            {
                // Same null rule as ExtraText. The DokumentAngebot constructor fills this field
                // from the default payment-condition text when one exists.
                if (_zahlungsBedingungen != value && (value != null || _zahlungsBedingungen == null))
                {
                    _zahlungsBedingungen = value;
                    OnPropertyChanged("ZahlungsBedingungen");
                }
            }
        }

        public string VersandkostenName
        {
            get { return _versandkostenName; }
            set
            {
                if (_versandkostenName != value)
                {
                    _versandkostenName = value;
                    OnPropertyChanged("VersandkostenName");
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

        public bool ZeigeLogo
        {
            get { return _zeigeLogo; }
            set
            {
                if (_zeigeLogo != value)
                {
                    _zeigeLogo = value;
                    OnPropertyChanged("ZeigeLogo");
                }
            }
        }

        public DateTime? Wiederholung
        {
            get { return _wiederholung; }
            set
            {
                if (_wiederholung != value)
                {
                    _wiederholung = value;
                    OnPropertyChanged("Wiederholung");
                }
            }
        }

        public string Template
        {
            get { return _template; }
            set
            {
                if (_template != value)
                {
                    _template = value;
                    OnPropertyChanged("Template");
                }
            }
        }

        public string CurCode
        {
            get { return _curCode; }
            set
            {
                if (_curCode != value)
                {
                    _curCode = value;
                    OnPropertyChanged("CurCode");
                }
            }
        }

        public string KundeAdresse
        {
            get { return _kundeAdresse; }
            set
            {
                if (_kundeAdresse != value)
                {
                    _kundeAdresse = value;
                    OnPropertyChanged("KundeAdresse");
                }
            }
        }

        public DateTime? FaelligkeitsDatum
        {
            get { return _faelligkeitsDatum; }
            set
            {
                if (_faelligkeitsDatum != value)
                {
                    _faelligkeitsDatum = value;
                    OnPropertyChanged("FaelligkeitsDatum");
                }
            }
        }

        public string KundeAnrede
        {
            get { return _kundeAnrede; }
            set
            {
                if (_kundeAnrede != value)
                {
                    _kundeAnrede = value;
                    OnPropertyChanged("KundeAnrede");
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

        public decimal ZuschlagMwStProzent
        {
            get { return _zuschlagMwStProzent; }
            set
            {
                if (_zuschlagMwStProzent != value)
                {
                    _zuschlagMwStProzent = value;
                    OnPropertyChanged("ZuschlagMwStProzent");
                }
            }
        }

        public decimal VersandkostenMwStProzent
        {
            get { return _versandkostenMwStProzent; }
            set
            {
                if (_versandkostenMwStProzent != value)
                {
                    _versandkostenMwStProzent = value;
                    OnPropertyChanged("VersandkostenMwStProzent");
                }
            }
        }

        public string ReferenzText
        {
            get { return _referenzText; }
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
        /// Sums the unrounded net totals of the non-alternative positions. For example, positions
        /// of 100, 50 (alternative) and 20 give 120, and an empty list gives 0. Reading it can
        /// trigger InitForeignKeys through Positionen.
        /// </summary>
        public decimal SummePositionenNetto
        {
            get { return BerechnungsPositionen.Sum(oDokumentpositionen => oDokumentpositionen.SummeNettoUngerundet); }
        }

        /// <summary>
        /// Positions marked IsAlternativposition are left out of the sum above.
        /// </summary>
        private IEnumerable<DokumentPosition> BerechnungsPositionen
        {
            get { return Positionen.Where(dokumentPosition => dokumentPosition.IsAlternativposition == false); }
        }

        /// <summary>
        /// Same rule as GetVersandkostenMwstProzent, exposed as a private property.
        /// </summary>
        private decimal? GetVersandKostenProzent
        {
            get
            {
                if (VersandkostenNetto != 0 || VersandkostenName != Strings.VERSANDKOSTEN)
                {
                    if (!String.IsNullOrEmpty(VersandkostenName))
                    {
                        return VersandkostenMwStProzent;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Stored net total. Setting it notifies only SummeNetto, not the derived SummeMwSt.
        /// </summary>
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

        /// <summary>
        /// Derived rather than stored: a brutto of 119.00 and a netto of 100.00 give 19.00. It
        /// raises no notification of its own when either total changes.
        /// </summary>
        public decimal SummeMwSt
        {
            get { return SummeBrutto - SummeNetto; }
        }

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

        #endregion Properties

        #region Methods

        /// <summary>
        /// InitFk runs before the Distributor and Customer setters, which use ForeignKeys. The
        /// subclass hook runs last, after both links are resolved from the current IDs.
        /// </summary>
        protected void InitForeignKeys()
        {
            InitFk();
            Distributor = GetDistributor();
            Customer = GetCustomer();

            InitManyToOneForeignKeys();
        }

        /// <summary>
        /// Hook for links specific to a subclass; DokumentAngebot's is empty.
        /// </summary>
        protected abstract void InitManyToOneForeignKeys();

        /// <summary>
        /// An ID of 0 or below means no customer and skips the lookup. Otherwise the first customer
        /// in Managers.Customer whose DatenbankObjekt.ID matches is returned, or null if none does.
        /// </summary>
        private Customer GetCustomer()
        {
            if (ID_Customer > 0)
            {
                return
                    Managers.Customer.Collection.FirstOrDefault(customers => customers.DatenbankObjekt.ID == ID_Customer);
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetCustomer, against Managers.Distributor.
        /// </summary>
        private Distributor GetDistributor()
        {
            if (ID_Distributor > 0)
            {
                return
                    Managers.Distributor.Collection.FirstOrDefault(
                        distributor => distributor.DatenbankObjekt.ID == ID_Distributor);
            }
            return null;
        }

        /// <summary>
        /// Shipping gets a VAT rate only when it has a nonzero amount or a name other than the
        /// Strings.VERSANDKOSTEN label, and only if the name is non-empty. An amount of 0 with that
        /// label gives null. An amount of 4.90 named "Post" gives VersandkostenMwStProzent, and any
        /// amount with an empty name gives null.
        /// </summary>
        public decimal? GetVersandkostenMwstProzent()
        {
            if (VersandkostenNetto != 0 || VersandkostenName != Strings.VERSANDKOSTEN)
            {
                if (!String.IsNullOrEmpty(VersandkostenName))
                {
                    return VersandkostenMwStProzent;
                }
            }
            return null;
        }

        /// <summary>
        /// Always returns a new empty list: documents report no owning objects.
        /// </summary>
        public override List<DbModelBase> GetAllOwners()
        {
            return new List<DbModelBase>();
        }

        /// <summary>
        /// Subclasses build the numbered subject for a new document. DokumentAngebot calls this
        /// from its default constructor.
        /// </summary>
        public abstract NumberString CreateBetreff();

        /// <summary>
        /// A discount counts only when RabattNetto or RabattProzent is nonzero, and a stored rate
        /// of -1 yields null. For example, netto 10 with rate 19 gives 19, and netto 0 with percent
        /// 0 gives null whatever the rate.
        /// </summary>
        public decimal? GetRabattMwStProzent()
        {
            if (RabattNetto != 0 || RabattProzent != 0)
            {
                if (RabattMwStProzent != -1)
                {
                    return RabattMwStProzent;
                }
            }
            return null;
        }

        /// <summary>
        /// Same rule as GetRabattMwStProzent, applied to the surcharge amount, percent and rate.
        /// </summary>
        public decimal? GetZuschlagMwStProzent()
        {
            if (ZuschlagNetto != 0 || ZuschlagProzent != 0)
            {
                if (ZuschlagMwStProzent != -1)
                {
                    return ZuschlagMwStProzent;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a fresh description from the current property values, the reverse of the loading
        /// constructor. Only the customer and distributor IDs are written, not the objects,
        /// positions or action logs. Betreff is rewrapped in a new NumberString and must be
        /// non-null.
        /// </summary>
        protected override DbDescriptionBase GetDbObject()
        {
            return new DokumentDescription
                       {
                           LieferAdresse = LieferAdresse,
                           NotUseMwst = NotUseMwst,
                           UID = UID,
                           ZahlungsBedingungen = ZahlungsBedingungen,
                           ID_Customer = ID_Customer,
                           ID_Distributor = ID_Distributor,
                           Bearbeiter = Bearbeiter,
                           Betreff = new NumberString(Betreff.Value),
                           CurCode = CurCode,
                           FaelligkeitsDatum = FaelligkeitsDatum,
                           ExtraText = ExtraText,
                           Datum = Datum,
                           IsBrutto = IsBrutto,
                           KontaktPerson = KontaktPerson,
                           KundeAdresse = KundeAdresse,
                           KundeAnrede = KundeAnrede,
                           KundeEmail = KundeEmail,
                           KundeLand = KundeLand,
                           KundeName = KundeName,
                           KundeNummer = KundeNummer,
                           KundeOrt = KundeOrt,
                           KundePLZ = KundePLZ,
                           KundeTelefon = KundeTelefon,
                           KundeTitel = KundeTitel,
                           Leistungszeitraum = Leistungszeitraum,
                           MahnStatus = MahnStatus,
                           NextMahnDatum = NextMahnDatum,
                           OffeneBetrag = OffeneBetrag,
                           RabattMwStProzent = RabattMwStProzent,
                           RabattName = RabattName,
                           RabattNetto = RabattNetto,
                           RabattProzent = RabattProzent,
                           ReferenzText = ReferenzText,
                           Schlusstext = Schlusstext,
                           Status = Status,
                           SummeBrutto = SummeBrutto,
                           SummeNetto = SummeNetto,
                           Template = Template,
                           TemplateDatei = TemplateDatei,
                           VersandkostenMwStProzent = VersandkostenMwStProzent,
                           VersandkostenName = VersandkostenName,
                           VersandkostenNetto = VersandkostenNetto,
                           Vortext = Vortext,
                           Wiederholung = Wiederholung,
                           WiederholungStatus = WiederholungStatus,
                           ZeigeFaelligkeit = ZeigeFaelligkeit,
                           ZeigeLogo = ZeigeLogo,
                           ZeigeSumme = ZeigeSumme,
                           ZuschlagMwStProzent = ZuschlagMwStProzent,
                           ZuschlagName = ZuschlagName,
                           ZuschlagNetto = ZuschlagNetto,
                           ZuschlagProzent = ZuschlagProzent
                       };
        }

        /// <summary>
        /// Subclasses return an empty position of their own position type.
        /// </summary>
        public abstract DokumentPosition NewPosition();

        /// <summary>
        /// The description type used by the loading constructor's check and by GetDbObject.
        /// </summary>
        public override Type GetDbDescriptionType()
        {
            return typeof(DokumentDescription);
        }

        #endregion Methods
    }

    /// <summary>
    /// Offer document. It adds defaults for new offers and the manager calls that keep offers in
    /// Managers.Angebot.
    /// </summary>
    public sealed class DokumentAngebot : Dokument
    {
        /// <summary>
        /// Loads a stored offer; all copying happens in the Dokument constructor.
        /// </summary>
        public DokumentAngebot(DokumentDescription description) : base(description)
        {
        }

        /// <summary>
        /// Sets up a new offer after the base constructor has started from an empty description.
        /// Values go into backing fields directly, so no PropertyChanged fires during construction,
        /// and Customer and Distributor stay unlinked with ID 0.
        /// </summary>
        public DokumentAngebot()
        {
            // CreateBetreff may refresh the number settings before reading them, so building a new
            // offer can reload settings.
            _betreff = CreateBetreff();
            _datum = DateTime.Today;
            bool tempKennzeichen;
            // The Logo setting is text. "True" or "false" parse, but a value such as "1" does not,
            // and then _zeigeLogo keeps its default false.
            bool logo = bool.TryParse(Settings.Instance.Logo, out tempKennzeichen);
            if (logo)
            {
                _zeigeLogo = tempKennzeichen;
            }

            // Only the exact string "1" selects gross prices; any other value, null included,
            // leaves the offer net.
            _isBrutto = Settings.Instance.Einzelpreise == "1";
            _zeigeSumme = true;
            _curCode = Settings.Instance.Waehrung;
            // Each of the four default texts is applied only if StandardText has a default of that
            // kind for DokumentAngebot. Otherwise the field stays null.
            StandardText standardText = StandardText.GetDefaultStandardText(typeof(DokumentAngebot), StandardText.StandardTextType.PayCondition);
            if (standardText != null)
            {
                _zahlungsBedingungen = standardText.Value;
            }
            standardText = StandardText.GetDefaultStandardText(typeof(DokumentAngebot), StandardText.StandardTextType.ExtraText);
            if (standardText != null)
            {
                _extraText = standardText.Value;
            }
            standardText = StandardText.GetDefaultStandardText(typeof(DokumentAngebot), StandardText.StandardTextType.ShortText);
            if (standardText != null)
            {
                _vortext = standardText.Value;
            }
            standardText = StandardText.GetDefaultStandardText(typeof(DokumentAngebot), StandardText.StandardTextType.EndText);
            if (standardText != null)
            {
                _schlusstext = standardText.Value;
            }
            _templateDatei = Settings.Instance.Standardvorlage;
        }

        #region Methods

        /// <summary>
        /// Copies every writable public property, inherited ones included, from another offer; a
        /// non-offer argument copies nothing. Because the copy goes through the setters,
        /// ID_Customer and ID_Distributor trigger lookups and ForeignKeys updates, in whatever
        /// order GetProperties returns. A null source text also leaves a non-null ExtraText,
        /// Vortext, Schlusstext or ZahlungsBedingungen unchanged.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var angebot = instance as DokumentAngebot;
            if (angebot != null)
            {
                foreach (var propertyInfo in typeof (DokumentAngebot).GetProperties())
                {
                    // Read-only properties such as Positionen, ActionLog, SummeMwSt and
                    // SummePositionenNetto have no setter and are skipped here.
                    if (!propertyInfo.CanWrite)
                    {
                        continue;
                    }
                    propertyInfo.SetValue(this, propertyInfo.GetValue(angebot));
                }
            }
        }

        /// <summary>
        /// Returns a new offer with all defaults from Settings and StandardText, including a
        /// freshly created Betreff.
        /// </summary>
        protected override DbModelBase NewInstance()
        {
            return new DokumentAngebot();
        }

        /// <summary>
        /// No related records are inserted or updated together with an offer.
        /// </summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        /// <summary>
        /// No related records are deleted together with an offer.
        /// </summary>
        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the element is not a DokumentAngebot.
        /// </summary>
        protected override void DeleteFromManager(DbModelBase element)
        {
            Managers.Angebot.Remove((DokumentAngebot) element);
        }

        /// <summary>
        /// Same cast as DeleteFromManager; only offers can be added to Managers.Angebot.
        /// </summary>
        protected override void AddToManager(DbModelBase element)
        {
            Managers.Angebot.Add((DokumentAngebot) element);
        }

        /// <summary>
        /// Checks membership in the offer manager's collection using Contains.
        /// </summary>
        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.Angebot.Collection.Contains(element);
        }

        /// <summary>
        /// The table name comes from the offer manager, not from a constant here.
        /// </summary>
        public override string GetTableName()
        {
            return Managers.Angebot.TableName;
        }

        /// <summary>
        /// Offers have no links beyond customer and distributor, which InitForeignKeys already
        /// resolves.
        /// </summary>
        protected override void InitManyToOneForeignKeys()
        {
        }

        /// <summary>
        /// When NetworkInUse is exactly "1", RefreshNummern runs before NummerAngebot is read. The
        /// result combines BetreffAngebot and NummerAngebot with +. Nothing here advances the
        /// number.
        /// </summary>
        public override NumberString CreateBetreff()
        {
            if (Settings.Instance.NetworkInUse == "1")
            {
                Settings.Instance.RefreshNummern();
            }
            return new NumberString(Settings.Instance.BetreffAngebot + Settings.Instance.NummerAngebot);
        }

        /// <summary>
        /// Positions of an offer are DokumentAngebotPosition instances.
        /// </summary>
        public override DokumentPosition NewPosition()
        {
            return new DokumentAngebotPosition();
        }

        #endregion Methods
    }
}
