using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WelleNex.FileUtility;

namespace WelleNex.Einstellungen
{
    /// <summary>
    ///     Die Einstellungen des Mandanten: Zeilen der Tabelle Setting (Section, Key, Val), beim ersten Zugriff geladen
    ///     und bei jeder Änderung gleich gespeichert. Die Netzwerkeinstellung steht in settings.ini.
    /// </summary>
    public partial class Settings
    {
        /// <summary>
        /// Created on first access, without a lock.
        /// </summary>
        private static Settings _instance;
        /// <summary>
        /// Cache of all Setting rows, keyed "Section|Key". Null means not loaded. Setting it back
        /// to null forces a full reload on the next access.
        /// </summary>
        private Dictionary<string, DbModel.TableDescription.Setting> _zeilen;

        public static Settings Instance
        {
            get { return _instance ?? (_instance = new Settings()); }
        }

        /// <summary>
        ///     "1", wenn die Daten auf einem Netzwerkpfad liegen (settings.ini [Network] InUse)
        /// </summary>
        public string NetworkInUse
        {
            // Read from settings.ini on every access. This value is neither stored in the Setting
            // table nor cached.
            get { return new IniReader(Paths.SettingsDatei.AbsoluterPfad).GetSetting("Network", "InUse"); }
        }

        public decimal MwStSatzStandardValue
        {
            // Read and written with the invariant culture, so "19.5" round-trips under any system
            // locale. A stored value that does not parse throws FormatException.
            get { return decimal.Parse(Get("Settings", "MwStSatzStandard", "19"), CultureInfo.InvariantCulture); }
            set { Set("Settings", "MwStSatzStandard", value.ToString(CultureInfo.InvariantCulture)); }
        }

        public string ArtikelnummerNn
        {
            get { return Get("Settings", "ArtikelnummerNn", "0"); }
            set { Set("Settings", "ArtikelnummerNn", value); }
        }

        /// <summary>
        /// Some keys live in section "Document", others in "Settings". Section and key together
        /// form the lookup key, so moving a property to another section or key leaves its stored
        /// value unread.
        /// </summary>
        public string BetreffAngebot
        {
            get { return Get("Document", "OfferSubject", "Angebot "); }
            set { Set("Document", "OfferSubject", value); }
        }

        public string BetreffAuftrag
        {
            get { return Get("Document", "OrderSubject", "Auftragsbestätigung "); }
            set { Set("Document", "OrderSubject", value); }
        }

        public string BetreffBestellung
        {
            get { return Get("Settings", "BetreffBestellung", "Bestellung "); }
            set { Set("Settings", "BetreffBestellung", value); }
        }

        public string BetreffGutschrift
        {
            get { return Get("Document", "CreditNoteSubject", "Gutschrift "); }
            set { Set("Document", "CreditNoteSubject", value); }
        }

        public string BetreffLieferschein
        {
            get { return Get("Document", "DeliveryNoteSubject", "Lieferschein "); }
            set { Set("Document", "DeliveryNoteSubject", value); }
        }

        public string BetreffRechnung
        {
            get { return Get("Document", "InvoiceSubject", "Rechnung "); }
            set { Set("Document", "InvoiceSubject", value); }
        }

        public string BetreffSammelrechnung
        {
            get { return Get("Settings", "BetreffSammelrechnung", "Sammelrechnung "); }
            set { Set("Settings", "BetreffSammelrechnung", value); }
        }

        public string BetreffSchlussrechnung
        {
            get { return Get("Settings", "BetreffSchlussrechnung", "Schlussrechnung "); }
            set { Set("Settings", "BetreffSchlussrechnung", value); }
        }

        public string Bruttotext
        {
            get { return Get("Settings", "Bruttotext", "Summe brutto"); }
            set { Set("Settings", "Bruttotext", value); }
        }

        public string DruckvorlageTableHeadColour
        {
            get { return Get("Settings", "DruckvorlageTableHeadColour", ""); }
            set { Set("Settings", "DruckvorlageTableHeadColour", value); }
        }

        public string ERechnungPath
        {
            get { return Get("Settings", "ERechnungPath", ""); }
            set { Set("Settings", "ERechnungPath", value); }
        }

        /// <summary>
        ///     Adresse des e-Rechnungs-Webservice (ER>B), an den "Hochladen" die eRechnung schickt; sein Ersatz
        ///     stubs/ERechnungService läuft auf diesem Rechner
        /// </summary>
        public string ERechnungServiceUrl
        {
            get { return Get("Settings", "ERechnungServiceUrl", "http://127.0.0.1:8080/at.gv.bmf.erb/V2"); }
            set { Set("Settings", "ERechnungServiceUrl", value); }
        }

        /// <summary>
        ///     Adresse des Testservers von ER>B ("Testserver" beim Hochladen)
        /// </summary>
        public string ERechnungTestServiceUrl
        {
            get { return Get("Settings", "ERechnungTestServiceUrl", "http://127.0.0.1:8080/at.gv.bmf.erb.test/V2"); }
            set { Set("Settings", "ERechnungTestServiceUrl", value); }
        }

        public string EingangsrechnungsnummerNn
        {
            get { return Get("Settings", "EingangsrechnungsnummerNn", "0"); }
            set { Set("Settings", "EingangsrechnungsnummerNn", value); }
        }

        public string Einzelpreise
        {
            get { return Get("Settings", "Einzelpreise", "0"); }
            set { Set("Settings", "Einzelpreise", value); }
        }

        public string Extrafeld
        {
            get { return Get("Settings", "Extrafeld", ""); }
            set { Set("Settings", "Extrafeld", value); }
        }

        public string Faelligkeit
        {
            // Flags are stored as the strings "True"/"False", the form bool.ToString produces. The
            // same holds for Kleinstunternehmer, Logo and PositionsNummerManuell.
            get { return Get("Settings", "Faelligkeit", "True"); }
            set { Set("Settings", "Faelligkeit", value); }
        }

        public string FaelligkeitZeit
        {
            // Number of days, stored as a string.
            get { return Get("Settings", "FaelligkeitZeit", "14"); }
            set { Set("Settings", "FaelligkeitZeit", value); }
        }

        public string Firma
        {
            get { return Get("Settings", "Firma", ""); }
            set { Set("Settings", "Firma", value); }
        }

        public string FirmenAdresse
        {
            get { return Get("Settings", "FirmenAdresse", ""); }
            set { Set("Settings", "FirmenAdresse", value); }
        }

        public string FirmenAnrede
        {
            get { return Get("Settings", "FirmenAnrede", ""); }
            set { Set("Settings", "FirmenAnrede", value); }
        }

        public string FirmenBank
        {
            get { return Get("Settings", "FirmenBank", ""); }
            set { Set("Settings", "FirmenBank", value); }
        }

        public string FirmenBic
        {
            get { return Get("Settings", "FirmenBic", ""); }
            set { Set("Settings", "FirmenBic", value); }
        }

        public string FirmenBlz
        {
            get { return Get("Settings", "FirmenBlz", ""); }
            set { Set("Settings", "FirmenBlz", value); }
        }

        public string FirmenEmail
        {
            get { return Get("Settings", "FirmenEmail", ""); }
            set { Set("Settings", "FirmenEmail", value); }
        }

        public string FirmenFax
        {
            get { return Get("Settings", "FirmenFax", ""); }
            set { Set("Settings", "FirmenFax", value); }
        }

        public string FirmenHomepage
        {
            get { return Get("Settings", "FirmenHomepage", ""); }
            set { Set("Settings", "FirmenHomepage", value); }
        }

        public string FirmenIban
        {
            get { return Get("Settings", "FirmenIban", ""); }
            set { Set("Settings", "FirmenIban", value); }
        }

        public string FirmenKontoInhaber
        {
            get { return Get("Settings", "FirmenKontoInhaber", ""); }
            set { Set("Settings", "FirmenKontoInhaber", value); }
        }

        public string FirmenKontoNummer
        {
            get { return Get("Settings", "FirmenKontoNummer", ""); }
            set { Set("Settings", "FirmenKontoNummer", value); }
        }

        public string FirmenLand
        {
            get { return Get("Settings", "FirmenLand", "Deutschland"); }
            set { Set("Settings", "FirmenLand", value); }
        }

        public string FirmenNachname
        {
            get { return Get("Settings", "FirmenNachname", ""); }
            set { Set("Settings", "FirmenNachname", value); }
        }

        public string FirmenOrt
        {
            get { return Get("Settings", "FirmenOrt", ""); }
            set { Set("Settings", "FirmenOrt", value); }
        }

        public string FirmenPlz
        {
            get { return Get("Settings", "FirmenPlz", ""); }
            set { Set("Settings", "FirmenPlz", value); }
        }

        public string FirmenTelefon
        {
            get { return Get("Settings", "FirmenTelefon", ""); }
            set { Set("Settings", "FirmenTelefon", value); }
        }

        public string FirmenUidNummer
        {
            get { return Get("Settings", "FirmenUidNummer", ""); }
            set { Set("Settings", "FirmenUidNummer", value); }
        }

        public string FirmenVorname
        {
            get { return Get("Settings", "FirmenVorname", ""); }
            set { Set("Settings", "FirmenVorname", value); }
        }

        public string Kleinstunternehmer
        {
            get { return Get("Settings", "Kleinstunternehmer", "False"); }
            set { Set("Settings", "Kleinstunternehmer", value); }
        }

        public string KundennummerNn
        {
            get { return Get("Settings", "KundennummerNn", "0"); }
            set { Set("Settings", "KundennummerNn", value); }
        }

        public string LieferantennummerNn
        {
            get { return Get("Settings", "LieferantennummerNn", "0"); }
            set { Set("Settings", "LieferantennummerNn", value); }
        }

        public string Logo
        {
            get { return Get("Document", "Logo", "False"); }
            set { Set("Document", "Logo", value); }
        }

        public string MwStSatz1
        {
            get { return Get("Settings", "MwStSatz1", "19"); }
            set { Set("Settings", "MwStSatz1", value); }
        }

        public string MwStSatz2
        {
            get { return Get("Settings", "MwStSatz2", "7"); }
            set { Set("Settings", "MwStSatz2", value); }
        }

        public string MwstProzentText
        {
            get { return Get("Settings", "MwstProzentText", "MwSt. %"); }
            set { Set("Settings", "MwstProzentText", value); }
        }

        public string MwstSummeText
        {
            get { return Get("Settings", "MwstSummeText", "MwSt."); }
            set { Set("Settings", "MwstSummeText", value); }
        }

        public string Nettotext
        {
            get { return Get("Settings", "Nettotext", "Summe netto"); }
            set { Set("Settings", "Nettotext", value); }
        }

        /// <summary>
        /// Start numbers are stored as strings with default "1". Only StartInvoiceNr can be
        /// reloaded on its own, through RefreshRechnungNummer.
        /// </summary>
        public string NummerAngebot
        {
            get { return Get("Document", "StartOfferNr", "1"); }
            set { Set("Document", "StartOfferNr", value); }
        }

        public string NummerAuftrag
        {
            get { return Get("Document", "StartOrderNr", "1"); }
            set { Set("Document", "StartOrderNr", value); }
        }

        public string NummerBestellung
        {
            get { return Get("Settings", "NummerBestellung", "1"); }
            set { Set("Settings", "NummerBestellung", value); }
        }

        public string NummerGutschrift
        {
            get { return Get("Document", "StartCreditNoteNr", "1"); }
            set { Set("Document", "StartCreditNoteNr", value); }
        }

        public string NummerLieferschein
        {
            get { return Get("Document", "StartDeliveryNoteNr", "1"); }
            set { Set("Document", "StartDeliveryNoteNr", value); }
        }

        public string NummerRechnung
        {
            get { return Get("Document", "StartInvoiceNr", "1"); }
            set { Set("Document", "StartInvoiceNr", value); }
        }

        public string PdfAngebot
        {
            get { return Get("Settings", "PdfAngebot", ""); }
            set { Set("Settings", "PdfAngebot", value); }
        }

        public string PdfAuftrag
        {
            get { return Get("Settings", "PdfAuftrag", ""); }
            set { Set("Settings", "PdfAuftrag", value); }
        }

        public string PdfBestellung
        {
            get { return Get("Settings", "PdfBestellung", ""); }
            set { Set("Settings", "PdfBestellung", value); }
        }

        public string PdfGutschrift
        {
            get { return Get("Settings", "PdfGutschrift", ""); }
            set { Set("Settings", "PdfGutschrift", value); }
        }

        public string PdfLieferschein
        {
            get { return Get("Settings", "PdfLieferschein", ""); }
            set { Set("Settings", "PdfLieferschein", value); }
        }

        public string PdfRechnung
        {
            get { return Get("Settings", "PdfRechnung", ""); }
            set { Set("Settings", "PdfRechnung", value); }
        }

        public string PositionsNummerManuell
        {
            get { return Get("Settings", "PositionsNummerManuell", "False"); }
            set { Set("Settings", "PositionsNummerManuell", value); }
        }

        public string SpediteursnummerNn
        {
            get { return Get("Settings", "SpediteursnummerNn", "0"); }
            set { Set("Settings", "SpediteursnummerNn", value); }
        }

        public string Standardvorlage
        {
            // The default is the file name of the main report only, without a directory.
            get { return Get("Settings", "Standardvorlage", Paths.MainReportDatei.Name); }
            set { Set("Settings", "Standardvorlage", value); }
        }

        public string ThemeSelected
        {
            get { return Get("Settings", "ThemeSelected", "Blue"); }
            set { Set("Settings", "ThemeSelected", value); }
        }

        /// <summary>
        ///     Adresse der Seite, die eine UID-Nummer prüft (UIDCheck); ihr Ersatz stubs/Vies läuft auf diesem Rechner
        /// </summary>
        public string UidPruefungAdresse
        {
            get { return Get("Settings", "UidPruefungAdresse", "http://127.0.0.1:8735/taxation_customs/vies/viesquer.do"); }
            set { Set("Settings", "UidPruefungAdresse", value); }
        }

        public string Waehrung
        {
            get { return Get("Settings", "Waehrung", "EUR"); }
            set { Set("Settings", "Waehrung", value); }
        }

        public string ZOOM
        {
            get { return Get("Settings", "ZOOM", "100"); }
            set { Set("Settings", "ZOOM", value); }
        }

        public string ZOOMSALESSTATISTICS
        {
            get { return Get("Settings", "ZOOMSALESSTATISTICS", "100"); }
            set { Set("Settings", "ZOOMSALESSTATISTICS", value); }
        }

        public string ZusatzfeldKunde1
        {
            get { return Get("Settings", "ZusatzfeldKunde1", ""); }
            set { Set("Settings", "ZusatzfeldKunde1", value); }
        }

        public string ZusatzfeldKunde10
        {
            get { return Get("Settings", "ZusatzfeldKunde10", ""); }
            set { Set("Settings", "ZusatzfeldKunde10", value); }
        }

        public string ZusatzfeldKunde2
        {
            get { return Get("Settings", "ZusatzfeldKunde2", ""); }
            set { Set("Settings", "ZusatzfeldKunde2", value); }
        }

        public string ZusatzfeldKunde3
        {
            get { return Get("Settings", "ZusatzfeldKunde3", ""); }
            set { Set("Settings", "ZusatzfeldKunde3", value); }
        }

        public string ZusatzfeldKunde4
        {
            get { return Get("Settings", "ZusatzfeldKunde4", ""); }
            set { Set("Settings", "ZusatzfeldKunde4", value); }
        }

        public string ZusatzfeldKunde5
        {
            get { return Get("Settings", "ZusatzfeldKunde5", ""); }
            set { Set("Settings", "ZusatzfeldKunde5", value); }
        }

        public string ZusatzfeldKunde6
        {
            get { return Get("Settings", "ZusatzfeldKunde6", ""); }
            set { Set("Settings", "ZusatzfeldKunde6", value); }
        }

        public string ZusatzfeldKunde7
        {
            get { return Get("Settings", "ZusatzfeldKunde7", ""); }
            set { Set("Settings", "ZusatzfeldKunde7", value); }
        }

        public string ZusatzfeldKunde8
        {
            get { return Get("Settings", "ZusatzfeldKunde8", ""); }
            set { Set("Settings", "ZusatzfeldKunde8", value); }
        }

        public string ZusatzfeldKunde9
        {
            get { return Get("Settings", "ZusatzfeldKunde9", ""); }
            set { Set("Settings", "ZusatzfeldKunde9", value); }
        }

        public string ZusatzfeldProdukt1
        {
            get { return Get("Settings", "ZusatzfeldProdukt1", ""); }
            set { Set("Settings", "ZusatzfeldProdukt1", value); }
        }

        public string ZusatzfeldProdukt10
        {
            get { return Get("Settings", "ZusatzfeldProdukt10", ""); }
            set { Set("Settings", "ZusatzfeldProdukt10", value); }
        }

        public string ZusatzfeldProdukt2
        {
            get { return Get("Settings", "ZusatzfeldProdukt2", ""); }
            set { Set("Settings", "ZusatzfeldProdukt2", value); }
        }

        public string ZusatzfeldProdukt3
        {
            get { return Get("Settings", "ZusatzfeldProdukt3", ""); }
            set { Set("Settings", "ZusatzfeldProdukt3", value); }
        }

        public string ZusatzfeldProdukt4
        {
            get { return Get("Settings", "ZusatzfeldProdukt4", ""); }
            set { Set("Settings", "ZusatzfeldProdukt4", value); }
        }

        public string ZusatzfeldProdukt5
        {
            get { return Get("Settings", "ZusatzfeldProdukt5", ""); }
            set { Set("Settings", "ZusatzfeldProdukt5", value); }
        }

        public string ZusatzfeldProdukt6
        {
            get { return Get("Settings", "ZusatzfeldProdukt6", ""); }
            set { Set("Settings", "ZusatzfeldProdukt6", value); }
        }

        public string ZusatzfeldProdukt7
        {
            get { return Get("Settings", "ZusatzfeldProdukt7", ""); }
            set { Set("Settings", "ZusatzfeldProdukt7", value); }
        }

        public string ZusatzfeldProdukt8
        {
            get { return Get("Settings", "ZusatzfeldProdukt8", ""); }
            set { Set("Settings", "ZusatzfeldProdukt8", value); }
        }

        public string ZusatzfeldProdukt9
        {
            get { return Get("Settings", "ZusatzfeldProdukt9", ""); }
            set { Set("Settings", "ZusatzfeldProdukt9", value); }
        }

        /// <summary>
        /// Only levels 1 to 4 exist; any other level returns null. Missing keys fall back to
        /// defaults: for level 2 the label is "2. Mahnung", Frist 14 days, Mahnspesen 0 and
        /// Verzugszinsen 0. Stored numbers must be in invariant format, otherwise parsing throws.
        /// </summary>
        public Mahnungen.Mahnschritt GetMahnSchrittByLevel(int level)
        {
            if (level < 1 || level > 4)
            {
                return null;
            }
            var section = "Mahnschritt" + level;
            return new Mahnungen.Mahnschritt
            {
                Level = level,
                Bezeichnung = Get(section, "Bezeichnung", level + ". Mahnung"),
                Vortext = Get(section, "Vortext", ""),
                Bedingungen = Get(section, "Bedingungen", ""),
                Frist = int.Parse(Get(section, "Frist", "14"), CultureInfo.InvariantCulture),
                Mahnspesen = decimal.Parse(Get(section, "Mahnspesen", "0"), CultureInfo.InvariantCulture),
                Verzugszinsen = decimal.Parse(Get(section, "Verzugszinsen", "0"), CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// The level is not checked. A level outside 1 to 4 writes a section that
        /// GetMahnSchrittByLevel never reads. Each of the six values is saved by a separate Set
        /// call.
        /// </summary>
        public void SetMahnSchrittByLevel(int level, Mahnungen.Mahnschritt mahnschritt)
        {
            var section = "Mahnschritt" + level;
            Set(section, "Bezeichnung", mahnschritt.Bezeichnung);
            Set(section, "Vortext", mahnschritt.Vortext);
            Set(section, "Bedingungen", mahnschritt.Bedingungen);
            Set(section, "Frist", mahnschritt.Frist.ToString(CultureInfo.InvariantCulture));
            Set(section, "Mahnspesen", mahnschritt.Mahnspesen.ToString(CultureInfo.InvariantCulture));
            Set(section, "Verzugszinsen", mahnschritt.Verzugszinsen.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        ///     Liest alle Einstellungen neu, damit die Nummern anderer Arbeitsplätze gelten
        /// </summary>
        public void RefreshNummern()
        {
            // After this, the next access reloads every row, including values written by other
            // workstations. Set saves at once, so no local change is dropped.
            _zeilen = null;
        }

        /// <summary>
        /// Fetches all Setting rows but takes over only StartInvoiceNr. If that row is not in the
        /// database, the cached value stays. Touching Zeilen may first load the whole cache.
        /// </summary>
        public void RefreshRechnungNummer()
        {
            var zeile = DbModel.DAL.Setting.Get().FirstOrDefault(setting => setting.Section == "Document" && setting.Key == "StartInvoiceNr");
            if (zeile != null)
            {
                Zeilen["Document|StartInvoiceNr"] = zeile;
            }
        }

        /// <summary>
        /// Loaded once on first use. If two rows share Section and Key, the later one wins. Keys
        /// are joined with "|", so a "|" inside a section or key can make two different pairs
        /// collide.
        /// </summary>
        private Dictionary<string, DbModel.TableDescription.Setting> Zeilen
        {
            get
            {
                if (_zeilen == null)
                {
                    _zeilen = new Dictionary<string, DbModel.TableDescription.Setting>();
                    foreach (var zeile in DbModel.DAL.Setting.Get())
                    {
                        _zeilen[zeile.Section + "|" + zeile.Key] = zeile;
                    }
                }
                return _zeilen;
            }
        }

        /// <summary>
        /// A missing key yields the default, which is not stored. A stored row whose Val is null
        /// returns null, not the default.
        /// </summary>
        private string Get(string section, string key, string standard)
        {
            DbModel.TableDescription.Setting zeile;
            return Zeilen.TryGetValue(section + "|" + key, out zeile) ? zeile.Val : standard;
        }

        /// <summary>
        /// A new key is added to the cache first and then handed to UpdateInsertDelete. Every
        /// property setter therefore reaches the database at once, and the cache holds the new
        /// value from the start.
        /// </summary>
        private void Set(string section, string key, string value)
        {
            DbModel.TableDescription.Setting zeile;
            if (!Zeilen.TryGetValue(section + "|" + key, out zeile))
            {
                zeile = new DbModel.TableDescription.Setting { Section = section, Key = key };
                Zeilen[section + "|" + key] = zeile;
            }
            zeile.Val = value;
            DbModel.DAL.Setting.UpdateInsertDelete(zeile);
        }
    }
}
