/*
 * Turns one stored document into a flat object for report output. The constructor first wraps the
 * document's positions in DokumentPositionen objects. It then copies header, customer, pricing and
 * display values one by one, replaces missing dates with today's date and takes the discount from
 * the linked customer. Last, it sets six boolean flags from runtime type tests against document
 * subclasses. Customer values appear under short property names with DisplayName values "Kunde.X",
 * and the type flags under "DokumentTyp.X". Everything is a snapshot taken at construction;
 * amounts are copied, never recalculated here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DbModel.ListLabel
{
    internal class Dokument
    {
        private int _id;
        private string _bearbeiter;
        private string _betreff;
        /// <summary>
        /// Holds the currency code, which is exposed as Waehrung and not under its own name.
        /// </summary>
        private string _curCode;
        private DateTime _datum;
        private string _extraText;
        private DateTime _faelligkeitsDatum;
        private bool _isBrutto;
        private string _kontaktPerson;
        private string _kundeAdresse;
        private string _kundeAnrede;
        private string _kundeEmail;
        private string _kundeLand;
        private string _kundeName;
        private string _kundeNummer;
        private string _kundeOrt;
        private string _kundePLZ;
        private string _kundeTelefon;
        private string _kundeTitel;
        private string _leistungszeitraum;
        private string _lieferAdresse;
        private int _mahnstatus;
        private DateTime _nextMahndatum;
        private bool _notUseMwSt;
        private decimal _offeneBetrag;
        /// <summary>
        /// The customer's discount, kept apart from the document's own _rabattProzent and
        /// _rabattNetto.
        /// </summary>
        private decimal _rabatt;
        private decimal _rabattMwStProzent;
        private string _rabattName;
        private decimal _rabattNetto;
        private decimal _rabattProzent;
        private string _referenzText;
        private string _schlusstext;
        private int _status;
        private decimal _summeBrutto;
        private decimal _summeMwSt;
        private decimal _summeNetto;
        private string _template;
        private string _templateDatei;
        /// <summary>
        /// Filled from the document's UID and exposed as UID with the DisplayName Kunde.UID.
        /// </summary>
        private string _kundeUID;
        private decimal _versandkostenMwStProzent;
        private string _versandkostenName;
        private decimal _versandkostenNetto;
        private string _vortext;
        private DateTime _wiederholung;
        private bool _wiederholungStatus;
        private string _zahlungsBedingungen;
        private bool _zeigeFaelligkeit;
        private bool _zeigeLogo;
        private bool _zeigeSumme;
        private decimal _zuschlagMwStProzent;
        private string _zuschlagName;
        private decimal _zuschlagNetto;
        private decimal _zuschlagProzent;
        private bool _dokumentTypRechnung;
        private bool _dokumentTypAngebot;
        private bool _dokumentTypAuftrag;
        private bool _dokumentTypLieferschein;
        private bool _dokumentTypGutschrift;
        private bool _dokumentTypBestellung;

        /// <summary>
        /// Reads dokument, its Positionen and its Betreff directly, so a null in any of them throws
        /// NullReferenceException. Only the nullable dates and the customer link get a fallback.
        /// </summary>
        public Dokument(TableDescription.Dokument dokument)
        {
            // ToList runs the projection at once, so each position is wrapped now. Positions added
            // to the source later do not appear in this list.
            Positionen = (from position in dokument.Positionen
                          select new DokumentPositionen(position)).ToList();

            Bearbeiter = dokument.Bearbeiter;
            // Unlike the other text values, Betreff is read through the .Value of its source
            // member.
            Betreff = dokument.Betreff.Value;
            Waehrung = dokument.CurCode;
            // A missing date becomes DateTime.Today, the day this object is built, so an undated
            // document prints as dated today rather than blank. The same rule holds for
            // FaelligkeitsDatum, NextMahnDatum and Wiederholung below.
            Datum = (dokument.Datum.HasValue) ? dokument.Datum.Value : DateTime.Today;
            ExtraText = dokument.ExtraText;
            FaelligkeitsDatum = (dokument.FaelligkeitsDatum.HasValue) ? dokument.FaelligkeitsDatum.Value : DateTime.Today;
            ID = dokument.ID;
            IsBrutto = dokument.IsBrutto;
            KontaktPerson = dokument.KontaktPerson;
            // Customer details come from the document's own Kunde* values and not from the linked
            // Customer, so they show what the document stored.
            Adresse = dokument.KundeAdresse;
            Anrede = dokument.KundeAnrede;
            Email = dokument.KundeEmail;
            Land = dokument.KundeLand;
            Name = dokument.KundeName;
            Nummer = dokument.KundeNummer;
            Ort = dokument.KundeOrt;
            PLZ = dokument.KundePLZ;
            Telefon = dokument.KundeTelefon;
            Titel = dokument.KundeTitel;
            Leistungszeitraum = dokument.Leistungszeitraum;
            LieferAdresse = dokument.LieferAdresse;
            MahnStatus = dokument.MahnStatus;
            NextMahnDatum = (dokument.NextMahnDatum.HasValue) ? dokument.NextMahnDatum.Value : DateTime.Today;
            NotUseMwSt = dokument.NotUseMwst;
            OffeneBetrag = dokument.OffeneBetrag;
            // Taken from the linked Customer, with 0 when no customer is attached. For example, a
            // customer Rabatt of 5 gives 5 here, while RabattProzent still holds the document's
            // own rate.
            Rabatt = (dokument.Customer != null) ? dokument.Customer.Rabatt : 0;
            RabattMwStProzent = dokument.RabattMwStProzent;
            RabattName = dokument.RabattName;
            RabattNetto = dokument.RabattNetto;
            RabattProzent = dokument.RabattProzent;
            ReferenzText = dokument.ReferenzText;
            Schlusstext = dokument.Schlusstext;
            Status = dokument.Status;
            // The three totals are copied as stored; nothing here checks that SummeNetto plus
            // SummeMwSt equals SummeBrutto.
            SummeBrutto = dokument.SummeBrutto;
            SummeNetto = dokument.SummeNetto;
            SummeMwSt = dokument.SummeMwSt;
            Template = dokument.Template;
            TemplateDatei = dokument.TemplateDatei;
            UID = dokument.UID;
            VersandkostenMwStProzent = dokument.VersandkostenMwStProzent;
            VersandkostenName = dokument.VersandkostenName;
            VersandkostenNetto = dokument.VersandkostenNetto;
            Vortext = dokument.Vortext;
            Wiederholung = (dokument.Wiederholung.HasValue) ? dokument.Wiederholung.Value : DateTime.Today;
            WiederholungStatus = dokument.WiederholungStatus;
            ZahlungsBedingungen = dokument.ZahlungsBedingungen;
            ZeigeFaelligkeit = dokument.ZeigeFaelligkeit;
            ZeigeLogo = dokument.ZeigeLogo;
            Zeigesumme = dokument.ZeigeSumme;
            ZuschlagMwStProzent = dokument.ZuschlagMwStProzent;
            ZuschlagName = dokument.ZuschlagName;
            ZuschlagNetto = dokument.ZuschlagNetto;
            ZuschlagProzent = dokument.ZuschlagProzent;

            // Each flag is its own is-test on the runtime type, which also matches derived
            // classes. A document whose class matches none of the six leaves all flags false, and
            // nothing here enforces that exactly one is true.
            DokumentTypRechnung = dokument is DokumentRechnung;
            DokumentTypAngebot = dokument is DokumentAngebot;
            DokumentTypAuftrag = dokument is DokumentAuftrag;
            DokumentTypLieferschein = dokument is DokumentLieferschein;
            DokumentTypGutschrift = dokument is DokumentGutschrift;
            DokumentTypBestellung = dokument is DokumentBestellung;
        }

        /// <summary>
        /// Set once by the constructor; an auto-property with no backing field among those declared
        /// above.
        /// </summary>
        public List<DokumentPositionen> Positionen { get; set; }

        public string Bearbeiter
        {
            get { return _bearbeiter; }
            set { _bearbeiter = value; }
        }
        
        public string Betreff
        {
            get { return _betreff; }
            set { _betreff = value; }
        }

        /// <summary>
        /// Exposes _curCode under the report name Waehrung, while the source member is CurCode.
        /// </summary>
        public string Waehrung
        {
            get { return _curCode; }
            set { _curCode = value; }
        }
        
        public DateTime Datum
        {
            get { return _datum; }
            set { _datum = value; }
        }

        public string ExtraText
        {
            get { return _extraText; }
            set { _extraText = value; }
        }
        
        public DateTime FaelligkeitsDatum
        {
            get { return _faelligkeitsDatum; }
            set { _faelligkeitsDatum = value; }
        }
        
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        
        public bool IsBrutto
        {
            get { return _isBrutto; }
            set { _isBrutto = value; }
        }

        /// <summary>
        /// Properties with a DisplayName appear under that dotted name to metadata-based consumers.
        /// Those without one, such as the header values above, keep their property name.
        /// </summary>
        [DisplayName("Kunde.KontaktPerson")]
        public string KontaktPerson
        {
            get { return _kontaktPerson; }
            set { _kontaktPerson = value; }
        }
        
        [DisplayName("Kunde.Adresse")]
        public string Adresse
        {
            get { return _kundeAdresse; }
            set { _kundeAdresse = value; }
        }
        
        [DisplayName("Kunde.Anrede")]
        public string Anrede
        {
            get { return _kundeAnrede; }
            set { _kundeAnrede = value; }
        }
        
        [DisplayName("Kunde.Email")]
        public string Email
        {
            get { return _kundeEmail; }
            set { _kundeEmail = value; }
        }
        
        [DisplayName("Kunde.Land")]
        public string Land
        {
            get { return _kundeLand; }
            set { _kundeLand = value; }
        }
        
        [DisplayName("Kunde.Name")]
        public string Name
        {
            get { return _kundeName; }
            set { _kundeName = value; }
        }
        
        [DisplayName("Kunde.Nummer")]
        public string Nummer
        {
            get { return _kundeNummer; }
            set { _kundeNummer = value; }
        }
        
        [DisplayName("Kunde.Ort")]
        public string Ort
        {
            get { return _kundeOrt; }
            set { _kundeOrt = value; }
        }
        
        [DisplayName("Kunde.PLZ")]
        public string PLZ
        {
            get { return _kundePLZ; }
            set { _kundePLZ = value; }
        }
        
        [DisplayName("Kunde.Telefon")]
        public string Telefon
        {
            get { return _kundeTelefon; }
            set { _kundeTelefon = value; }
        }
        
        [DisplayName("Kunde.Titel")]
        public string Titel
        {
            get { return _kundeTitel; }
            set { _kundeTitel = value; }
        }
        
        /// <summary>
        /// Labelled as a customer value because the constructor reads it from dokument.Customer and
        /// not from the document.
        /// </summary>
        [DisplayName("Kunde.Rabatt")]
        public decimal Rabatt
        {
            get { return _rabatt; }
            set { _rabatt = value; }
        }

        [DisplayName("Kunde.UID")]
        public string UID
        {
            get { return _kundeUID; }
            set { _kundeUID = value; }
        }
        
        public string Leistungszeitraum
        {
            get { return _leistungszeitraum; }
            set { _leistungszeitraum = value; }
        }
        
        public string LieferAdresse
        {
            get { return _lieferAdresse; }
            set { _lieferAdresse = value; }
        }
        
        /// <summary>
        /// Copied as a raw integer; this class attaches no meaning to its values.
        /// </summary>
        public int MahnStatus
        {
            get { return _mahnstatus; }
            set { _mahnstatus = value; }
        }
        
        /// <summary>
        /// Holds DateTime.Today when the source has no next reminder date.
        /// </summary>
        public DateTime NextMahnDatum
        {
            get { return _nextMahndatum; }
            set { _nextMahndatum = value; }
        }
        
        /// <summary>
        /// Filled from the source member NotUseMwst, which differs in case.
        /// </summary>
        public bool NotUseMwSt
        {
            get { return _notUseMwSt; }
            set { _notUseMwSt = value; }
        }
        
        public decimal OffeneBetrag
        {
            get { return _offeneBetrag; }
            set { _offeneBetrag = value; }
        }
        
        public decimal RabattMwStProzent
        {
            get { return _rabattMwStProzent; }
            set { _rabattMwStProzent = value; }
        }
        
        public string RabattName
        {
            get { return _rabattName; }
            set { _rabattName = value; }
        }
        
        public decimal RabattNetto
        {
            get { return _rabattNetto; }
            set { _rabattNetto = value; }
        }
        
        public decimal RabattProzent
        {
            get { return _rabattProzent; }
            set { _rabattProzent = value; }
        }
        
        public string ReferenzText
        {
            get { return _referenzText; }
            set { _referenzText = value; }
        }
        
        public string Schlusstext
        {
            get { return _schlusstext; }
            set { _schlusstext = value; }
        }
        
        /// <summary>
        /// Raw status integer from the source document, copied unchanged.
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        
        public decimal SummeNetto
        {
            get { return _summeNetto; }
            set { _summeNetto = value; }
        }
        
        public decimal SummeMwSt
        {
            get { return _summeMwSt; }
            set { _summeMwSt = value; }
        }
        
        public decimal SummeBrutto
        {
            get { return _summeBrutto; }
            set { _summeBrutto = value; }
        }
        
        public string Template
        {
            get { return _template; }
            set { _template = value; }
        }
        
        public string TemplateDatei
        {
            get { return _templateDatei; }
            set { _templateDatei = value; }
        }
        
        /// <summary>
        /// Shipping and surcharge amounts are copied as stored, each with its own VAT rate, and are
        /// not added into the totals here.
        /// </summary>
        public decimal VersandkostenMwStProzent
        {
            get { return _versandkostenMwStProzent; }
            set { _versandkostenMwStProzent = value; }
        }
        
        public string VersandkostenName
        {
            get { return _versandkostenName; }
            set { _versandkostenName = value; }
        }
        
        public decimal VersandkostenNetto
        {
            get { return _versandkostenNetto; }
            set { _versandkostenNetto = value; }
        }

        public string Vortext
        {
            get { return _vortext; }
            set { _vortext = value; }
        }
        
        /// <summary>
        /// Holds DateTime.Today when the source has no value, so an unset date cannot be told apart
        /// from one set to today.
        /// </summary>
        public DateTime Wiederholung
        {
            get { return _wiederholung; }
            set { _wiederholung = value; }
        }
        
        public bool WiederholungStatus
        {
            get { return _wiederholungStatus; }
            set { _wiederholungStatus = value; }
        }
        
        public string ZahlungsBedingungen
        {
            get { return _zahlungsBedingungen; }
            set { _zahlungsBedingungen = value; }
        }
        
        public bool ZeigeFaelligkeit
        {
            get { return _zeigeFaelligkeit; }
            set { _zeigeFaelligkeit = value; }
        }
        
        public bool ZeigeLogo
        {
            get { return _zeigeLogo; }
            set { _zeigeLogo = value; }
        }
        
        /// <summary>
        /// Spelled with a lowercase s, so report layouts see Zeigesumme, although it is filled from
        /// ZeigeSumme.
        /// </summary>
        public bool Zeigesumme
        {
            get { return _zeigeSumme; }
            set { _zeigeSumme = value; }
        }
        
        public decimal ZuschlagMwStProzent
        {
            get { return _zuschlagMwStProzent; }
            set { _zuschlagMwStProzent = value; }
        }
        
        public string ZuschlagName
        {
            get { return _zuschlagName; }
            set { _zuschlagName = value; }
        }
        
        public decimal ZuschlagNetto
        {
            get { return _zuschlagNetto; }
            set { _zuschlagNetto = value; }
        }
        
        public decimal ZuschlagProzent
        {
            get { return _zuschlagProzent; }
            set { _zuschlagProzent = value; }
        }

        /// <summary>
        /// Set by the runtime type test in the constructor. The setter allows a later override
        /// without any check against the other five flags.
        /// </summary>
        [DisplayName("DokumentTyp.Rechnung")]
        public bool DokumentTypRechnung
        {
            get { return _dokumentTypRechnung; }
            set { _dokumentTypRechnung = value; }
        }
        
        [DisplayName("DokumentTyp.Angebot")]
        public bool DokumentTypAngebot
        {
            get { return _dokumentTypAngebot; }
            set { _dokumentTypAngebot = value; }
        }
        
        [DisplayName("DokumentTyp.Auftrag")]
        public bool DokumentTypAuftrag
        {
            get { return _dokumentTypAuftrag; }
            set { _dokumentTypAuftrag = value; }
        }
        
        [DisplayName("DokumentTyp.Lieferschein")]
        public bool DokumentTypLieferschein
        {
            get { return _dokumentTypLieferschein; }
            set { _dokumentTypLieferschein = value; }
        }
        
        [DisplayName("DokumentTyp.Gutschrift")]
        public bool DokumentTypGutschrift
        {
            get { return _dokumentTypGutschrift; }
            set { _dokumentTypGutschrift = value; }
        }
        
        /// <summary>
        /// The last of the six type flags; true only for an instance of DokumentBestellung or of a
        /// class derived from it.
        /// </summary>
        [DisplayName("DokumentTyp.Bestellung")]
        public bool DokumentTypBestellung
        {
            get { return _dokumentTypBestellung; }
            set { _dokumentTypBestellung = value; }
        }
    }
}
