namespace WelleNex._Resources.Languages {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder-Klasse
    // über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    public partial class Strings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundendaten spezifischer Preis in Thesaurus nicht kopieren ähnelt.
        /// </summary>
        public static string KUNDENDATEN_NICHT_KOPIEREN {
            get {
                return ResourceManager.GetString("KUNDENDATEN_NICHT_KOPIEREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundengruppe ähnelt.
        /// </summary>
        public static string KUNDENGRUPPE {
            get {
                return ResourceManager.GetString("KUNDENGRUPPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundengruppen ähnelt.
        /// </summary>
        public static string KUNDENGRUPPEN {
            get {
                return ResourceManager.GetString("KUNDENGRUPPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenliste ähnelt.
        /// </summary>
        public static string KUNDENLISTE {
            get {
                return ResourceManager.GetString("KUNDENLISTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenname ähnelt.
        /// </summary>
        public static string KUNDENNAME {
            get {
                return ResourceManager.GetString("KUNDENNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kd.-Nr. ähnelt.
        /// </summary>
        public static string KUNDENNR {
            get {
                return ResourceManager.GetString("KUNDENNR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundennummer ähnelt.
        /// </summary>
        public static string KUNDENNUMMER {
            get {
                return ResourceManager.GetString("KUNDENNUMMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die kundenspezifische Preise ähnelt.
        /// </summary>
        public static string KUNDENSPEZIFISCHE_PREISE {
            get {
                return ResourceManager.GetString("KUNDENSPEZIFISCHE_PREISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenverwaltung ähnelt.
        /// </summary>
        public static string KUNDENVERWALTUNG {
            get {
                return ResourceManager.GetString("KUNDENVERWALTUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die kursiv ähnelt.
        /// </summary>
        public static string KURSIV {
            get {
                return ResourceManager.GetString("KURSIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Angebote X von Y Mio ähnelt.
        /// </summary>
        public static string LADE_ANGEBOTE {
            get {
                return ResourceManager.GetString("LADE_ANGEBOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Artikel X von Y Mio ähnelt.
        /// </summary>
        public static string LADE_ARTIKEL {
            get {
                return ResourceManager.GetString("LADE_ARTIKEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Aufträge X von Y Mio ähnelt.
        /// </summary>
        public static string LADE_AUFTRAEGE {
            get {
                return ResourceManager.GetString("LADE_AUFTRAEGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Bestellungen X von Y Mio ähnelt.
        /// </summary>
        public static string LADE_BESTELLUNGEN {
            get {
                return ResourceManager.GetString("LADE_BESTELLUNGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Einstellungen ähnelt.
        /// </summary>
        public static string LADE_EINSTELLUNGEN {
            get {
                return ResourceManager.GetString("LADE_EINSTELLUNGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Gutschriften X von Y Mio ähnelt.
        /// </summary>
        public static string LADE_GUTSCHRIFTEN {
            get {
                return ResourceManager.GetString("LADE_GUTSCHRIFTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Kunden X von Y Mio ähnelt.
        /// </summary>
        public static string LADE_KUNDEN {
            get {
                return ResourceManager.GetString("LADE_KUNDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Lieferanten X von Y Mio ähnelt.
        /// </summary>
        public static string LADE_LIEFERANTEN {
            get {
                return ResourceManager.GetString("LADE_LIEFERANTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Lieferscheine X von Y Mio ähnelt.
        /// </summary>
        public static string LADE_LIEFERSCHEINE {
            get {
                return ResourceManager.GetString("LADE_LIEFERSCHEINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Mitarbeiter ähnelt.
        /// </summary>
        public static string LADE_MITARBEITER {
            get {
                return ResourceManager.GetString("LADE_MITARBEITER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Rechnungen X von Y Mio ähnelt.
        /// </summary>
        public static string LADE_RECHNUNGEN {
            get {
                return ResourceManager.GetString("LADE_RECHNUNGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade Spediteure ähnelt.
        /// </summary>
        public static string LADE_SPEDITEURE {
            get {
                return ResourceManager.GetString("LADE_SPEDITEURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lade... ähnelt.
        /// </summary>
        public static string LADEN {
            get {
                return ResourceManager.GetString("LADEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Länder ähnelt.
        /// </summary>
        public static string LAENDER {
            get {
                return ResourceManager.GetString("LAENDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Länderauswahl ähnelt.
        /// </summary>
        public static string LAENDERAUSWAHL {
            get {
                return ResourceManager.GetString("LAENDERAUSWAHL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Länge ähnelt.
        /// </summary>
        public static string LAENGE {
            get {
                return ResourceManager.GetString("LAENGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lager ähnelt.
        /// </summary>
        public static string LAGER {
            get {
                return ResourceManager.GetString("LAGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lager aktualisieren ähnelt.
        /// </summary>
        public static string LAGER_AKTUALISIEREN {
            get {
                return ResourceManager.GetString("LAGER_AKTUALISIEREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerkontrolle ähnelt.
        /// </summary>
        public static string LAGER_KONTROLLE {
            get {
                return ResourceManager.GetString("LAGER_KONTROLLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerbewegung ähnelt.
        /// </summary>
        public static string LAGERBEWEGUNG {
            get {
                return ResourceManager.GetString("LAGERBEWEGUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerbewegungen ähnelt.
        /// </summary>
        public static string LAGERBEWEGUNGEN {
            get {
                return ResourceManager.GetString("LAGERBEWEGUNGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerinformation ähnelt.
        /// </summary>
        public static string LAGERINFORMATION {
            get {
                return ResourceManager.GetString("LAGERINFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerplatz ähnelt.
        /// </summary>
        public static string LAGERPLATZ {
            get {
                return ResourceManager.GetString("LAGERPLATZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerstände wurden erfolgreich angepasst ähnelt.
        /// </summary>
        public static string LAGERSTAENDE_WURDEN_ERFOLGREICH_ANGEPASST {
            get {
                return ResourceManager.GetString("LAGERSTAENDE_WURDEN_ERFOLGREICH_ANGEPASST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerstand ähnelt.
        /// </summary>
        public static string LAGERSTAND {
            get {
                return ResourceManager.GetString("LAGERSTAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerstand aller Positionen aktualisieren ähnelt.
        /// </summary>
        public static string LAGERSTAND_ALLER_POSITIONEN_AKTUALISIEREN {
            get {
                return ResourceManager.GetString("LAGERSTAND_ALLER_POSITIONEN_AKTUALISIEREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerstand-Kontroll-Liste ähnelt.
        /// </summary>
        public static string LAGERSTAND_KONTROLL_LISTE {
            get {
                return ResourceManager.GetString("LAGERSTAND_KONTROLL_LISTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerstand (max.) ähnelt.
        /// </summary>
        public static string LAGERSTAND_MAX {
            get {
                return ResourceManager.GetString("LAGERSTAND_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerstand (min.) ähnelt.
        /// </summary>
        public static string LAGERSTAND_MIN {
            get {
                return ResourceManager.GetString("LAGERSTAND_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerstand verwenden ähnelt.
        /// </summary>
        public static string LAGERSTAND_VERWENDEN {
            get {
                return ResourceManager.GetString("LAGERSTAND_VERWENDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerverwaltung ähnelt.
        /// </summary>
        public static string LAGERVERWALTUNG {
            get {
                return ResourceManager.GetString("LAGERVERWALTUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Land ähnelt.
        /// </summary>
        public static string LAND {
            get {
                return ResourceManager.GetString("LAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leere Datenbank ähnelt.
        /// </summary>
        public static string LEERE_DATENBANK {
            get {
                return ResourceManager.GetString("LEERE_DATENBANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Legen Sie Ihre Sorgen in die Hände. Das WelleNex-Team arbeitet daran! ähnelt.
        /// </summary>
        public static string LEGEN_SIE_IHRE_SORGEN_IN_DIE_HAENDE_USW {
            get {
                return ResourceManager.GetString("LEGEN_SIE_IHRE_SORGEN_IN_DIE_HAENDE_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistungszeitraum ähnelt.
        /// </summary>
        public static string LEISTUNGSZEITRAUM {
            get {
                return ResourceManager.GetString("LEISTUNGSZEITRAUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferadresse ähnelt.
        /// </summary>
        public static string LIEFERADRESSE {
            get {
                return ResourceManager.GetString("LIEFERADRESSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant ähnelt.
        /// </summary>
        public static string LIEFERANT {
            get {
                return ResourceManager.GetString("LIEFERANT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant bearbeiten ähnelt.
        /// </summary>
        public static string LIEFERANT_BEARBEITEN {
            get {
                return ResourceManager.GetString("LIEFERANT_BEARBEITEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant &lt;1234&gt; bearbeiten ähnelt.
        /// </summary>
        public static string LIEFERANT_BR_BEARBEITEN {
            get {
                return ResourceManager.GetString("LIEFERANT_BR_BEARBEITEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant &lt;1234&gt; löschen ähnelt.
        /// </summary>
        public static string LIEFERANT_BR_LOESCHEN {
            get {
                return ResourceManager.GetString("LIEFERANT_BR_LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant / Kunde ähnelt.
        /// </summary>
        public static string LIEFERANT_KUNDE {
            get {
                return ResourceManager.GetString("LIEFERANT_KUNDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant = Kunde ähnelt.
        /// </summary>
        public static string LIEFERANT_OD_KUNDE {
            get {
                return ResourceManager.GetString("LIEFERANT_OD_KUNDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferantenproduktnummer ähnelt.
        /// </summary>
        public static string LIEFERANT_PRODUKTNUMMER {
            get {
                return ResourceManager.GetString("LIEFERANT_PRODUKTNUMMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant ähnelt.
        /// </summary>
        public static string LIEFERANTasd {
            get {
                return ResourceManager.GetString("LIEFERANTasd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferanten ähnelt.
        /// </summary>
        public static string LIEFERANTEN {
            get {
                return ResourceManager.GetString("LIEFERANTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferantengruppen ähnelt.
        /// </summary>
        public static string LIEFERANTENGRUPPEN {
            get {
                return ResourceManager.GetString("LIEFERANTENGRUPPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferbedingungen ähnelt.
        /// </summary>
        public static string LIEFERBEDINGUNGEN {
            get {
                return ResourceManager.GetString("LIEFERBEDINGUNGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferschein ähnelt.
        /// </summary>
        public static string LIEFERSCHEIN {
            get {
                return ResourceManager.GetString("LIEFERSCHEIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferschein suchen ähnelt.
        /// </summary>
        public static string LIEFERSCHEIN_SUCHEN {
            get {
                return ResourceManager.GetString("LIEFERSCHEIN_SUCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferscheine ähnelt.
        /// </summary>
        public static string LIEFERSCHEINE {
            get {
                return ResourceManager.GetString("LIEFERSCHEINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die linksbündig ähnelt.
        /// </summary>
        public static string LINKSBUENDIG {
            get {
                return ResourceManager.GetString("LINKSBUENDIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste ähnelt.
        /// </summary>
        public static string LISTE {
            get {
                return ResourceManager.GetString("LISTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste drucken ähnelt.
        /// </summary>
        public static string LISTE_DRUCKEN {
            get {
                return ResourceManager.GetString("LISTE_DRUCKEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listen verwalten ähnelt.
        /// </summary>
        public static string LISTEN_VERWALTEN {
            get {
                return ResourceManager.GetString("LISTEN_VERWALTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listenverwaltung ähnelt.
        /// </summary>
        public static string LISTENVERWALTUNG {
            get {
                return ResourceManager.GetString("LISTENVERWALTUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Lizenzdatei konnte nicht gefunden werden! ähnelt.
        /// </summary>
        public static string LIZENZDATEI_KONNTE_NICHT_GEFUNDEN_WERDEN {
            get {
                return ResourceManager.GetString("LIZENZDATEI_KONNTE_NICHT_GEFUNDEN_WERDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kann LL Projektdatei nicht finden ähnelt.
        /// </summary>
        public static string LL_PROJEKTDATEI_NICHT_GEFUNDEN {
            get {
                return ResourceManager.GetString("LL_PROJEKTDATEI_NICHT_GEFUNDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Daten... ähnelt.
        /// </summary>
        public static string LOADING {
            get {
                return ResourceManager.GetString("LOADING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string LOESCHEN {
            get {
                return ResourceManager.GetString("LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen? ähnelt.
        /// </summary>
        public static string LOESCHEN_FRAGE {
            get {
                return ResourceManager.GetString("LOESCHEN_FRAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;LÖSCHEN&gt; möchten Sie ähnelt.
        /// </summary>
        public static string LOESCHEN_MOECHTEN {
            get {
                return ResourceManager.GetString("LOESCHEN_MOECHTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen Vorgang bestätigen ähnelt.
        /// </summary>
        public static string LOESCHEN_VORGANG_BESTAETIGEN {
            get {
                return ResourceManager.GetString("LOESCHEN_VORGANG_BESTAETIGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logo ähnelt.
        /// </summary>
        public static string LOGO {
            get {
                return ResourceManager.GetString("LOGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logo anzeigen ähnelt.
        /// </summary>
        public static string LOGO_ANZEIGEN {
            get {
                return ResourceManager.GetString("LOGO_ANZEIGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logo-Vorlagen ähnelt.
        /// </summary>
        public static string LOGO_VORLAGEN {
            get {
                return ResourceManager.GetString("LOGO_VORLAGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die lokal ähnelt.
        /// </summary>
        public static string LOKAL {
            get {
                return ResourceManager.GetString("LOKAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die März ähnelt.
        /// </summary>
        public static string MAERZ {
            get {
                return ResourceManager.GetString("MAERZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahndatum ähnelt.
        /// </summary>
        public static string MAHNDATUM {
            get {
                return ResourceManager.GetString("MAHNDATUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnlauf starten ähnelt.
        /// </summary>
        public static string MAHNLAUF_BR_STARTEN {
            get {
                return ResourceManager.GetString("MAHNLAUF_BR_STARTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnung starten ähnelt.
        /// </summary>
        public static string MAHNLAUF_STARTEN {
            get {
                return ResourceManager.GetString("MAHNLAUF_STARTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnspesen ähnelt.
        /// </summary>
        public static string MAHNSPESEN {
            get {
                return ResourceManager.GetString("MAHNSPESEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnspesen + Verzugszinsen ähnelt.
        /// </summary>
        public static string MAHNSPESEN_PLUS_VERZUGSZINSEN {
            get {
                return ResourceManager.GetString("MAHNSPESEN_PLUS_VERZUGSZINSEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnstatus ähnelt.
        /// </summary>
        public static string MAHNSTATUS {
            get {
                return ResourceManager.GetString("MAHNSTATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnung ähnelt.
        /// </summary>
        public static string MAHNUNG {
            get {
                return ResourceManager.GetString("MAHNUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnung &lt;1234&gt; wirklich löschen? ähnelt.
        /// </summary>
        public static string MAHNUNG_BR_LOESCHEN {
            get {
                return ResourceManager.GetString("MAHNUNG_BR_LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnung drucken ähnelt.
        /// </summary>
        public static string MAHNUNG_DRUCKEN {
            get {
                return ResourceManager.GetString("MAHNUNG_DRUCKEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnung schreiben ähnelt.
        /// </summary>
        public static string MAHNUNG_SCHREIBEN {
            get {
                return ResourceManager.GetString("MAHNUNG_SCHREIBEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mahnungen ähnelt.
        /// </summary>
        public static string MAHNUNGEN {
            get {
                return ResourceManager.GetString("MAHNUNGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die letzte Buchung wurde X Tage überschritten: Bitte geben Sie den neuen Stichtag ein. ähnelt.
        /// </summary>
        public static string MAHNUNGS_HINWEIS_TEXT {
            get {
                return ResourceManager.GetString("MAHNUNGS_HINWEIS_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string MAHNUNGS_HINWEIS_TITEL {
            get {
                return ResourceManager.GetString("MAHNUNGS_HINWEIS_TITEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mai ähnelt.
        /// </summary>
        public static string MAI {
            get {
                return ResourceManager.GetString("MAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mailversand ähnelt.
        /// </summary>
        public static string MAILVERSAND {
            get {
                return ResourceManager.GetString("MAILVERSAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die x&apos;malhx ähnelt.
        /// </summary>
        public static string MAL {
            get {
                return ResourceManager.GetString("MAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandant &lt;1234&gt; duplizieren ähnelt.
        /// </summary>
        public static string MANDANT_BR_DUPLIZIEREN {
            get {
                return ResourceManager.GetString("MANDANT_BR_DUPLIZIEREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandant \x85Server\x85 ähnelt.
        /// </summary>
        public static string MANDANT_SERVER {
            get {
                return ResourceManager.GetString("MANDANT_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandant&lt;1234&gt; ähnelt.
        /// </summary>
        public static string MANDANT_X {
            get {
                return ResourceManager.GetString("MANDANT_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandanten ähnelt.
        /// </summary>
        public static string MANDANTEN {
            get {
                return ResourceManager.GetString("MANDANTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Mandantenfenster werden beendet und neu geöffnet! Sind Sie sicher? ähnelt.
        /// </summary>
        public static string MANDANTEN_BR_WECHSELN {
            get {
                return ResourceManager.GetString("MANDANTEN_BR_WECHSELN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandanten erstellen ähnelt.
        /// </summary>
        public static string MANDANTEN_ERSTELLEN {
            get {
                return ResourceManager.GetString("MANDANTEN_ERSTELLEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachdem Sie alle aktiven Programme beendet haben, besuchen Sie bitte die Internetseiten hier. ähnelt.
        /// </summary>
        public static string MANDANTEN_INFO_TEXT01 {
            get {
                return ResourceManager.GetString("MANDANTEN_INFO_TEXT01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die möchten Sie wirklich den gesamten Mandanten &lt;X&gt; löschen? Bitte beachten Sie, dass es sich um alle Daten löscht, wie Kunden, Artikel, Vorgänge usw. ähnelt.
        /// </summary>
        public static string MANDANTEN_LOESCHEN_MOECHTEN {
            get {
                return ResourceManager.GetString("MANDANTEN_LOESCHEN_MOECHTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandatenauswahl ähnelt.
        /// </summary>
        public static string MANDANTENAUSWAHL {
            get {
                return ResourceManager.GetString("MANDANTENAUSWAHL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Mandantenverzeichnis konnte nicht angelegt werden ähnelt.
        /// </summary>
        public static string MANDANTENVERZEICHNIS_KONNTE_NICHT_ANGELEGT_WERDEN {
            get {
                return ResourceManager.GetString("MANDANTENVERZEICHNIS_KONNTE_NICHT_ANGELEGT_WERDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. ähnelt.
        /// </summary>
        public static string MAX {
            get {
                return ResourceManager.GetString("MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max Rabatt % ähnelt.
        /// </summary>
        public static string MAX_RABATT_PROZ {
            get {
                return ResourceManager.GetString("MAX_RABATT_PROZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximal ähnelt.
        /// </summary>
        public static string MAXIMAL {
            get {
                return ResourceManager.GetString("MAXIMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximaler Preis überschritten! Möchten Sie Fortfahren? ähnelt.
        /// </summary>
        public static string MAXIMALER_PREIS_UEBERSCHRITTEN_FORTFAHREN {
            get {
                return ResourceManager.GetString("MAXIMALER_PREIS_UEBERSCHRITTEN_FORTFAHREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. Rabatt überschritten! Möchten Sie Fortfahren? ähnelt.
        /// </summary>
        public static string MAXIMALER_RABATT_UEBERSCHRITTEN_FORTFAHREN {
            get {
                return ResourceManager.GetString("MAXIMALER_RABATT_UEBERSCHRITTEN_FORTFAHREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehr Farben ähnelt.
        /// </summary>
        public static string MEHR_FARBEN {
            get {
                return ResourceManager.GetString("MEHR_FARBEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehr Infos ähnelt.
        /// </summary>
        public static string MEHR_INFOS {
            get {
                return ResourceManager.GetString("MEHR_INFOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meine Firma ähnelt.
        /// </summary>
        public static string MEINE_FIRMA {
            get {
                return ResourceManager.GetString("MEINE_FIRMA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meine Firmendaten ähnelt.
        /// </summary>
        public static string MEINE_FIRMENDATEN {
            get {
                return ResourceManager.GetString("MEINE_FIRMENDATEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die meine Kundennummer ähnelt.
        /// </summary>
        public static string MEINE_KUNDENNUMMER {
            get {
                return ResourceManager.GetString("MEINE_KUNDENNUMMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die meine Kundennummer beim Lieferanten ähnelt.
        /// </summary>
        public static string MEINE_KUNDENNUMMER_BEIM_LIEFERANTEN {
            get {
                return ResourceManager.GetString("MEINE_KUNDENNUMMER_BEIM_LIEFERANTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die meine Lieferantennummer beim Kunden ähnelt.
        /// </summary>
        public static string MEINE_LIEFERANTENNUMMER {
            get {
                return ResourceManager.GetString("MEINE_LIEFERANTENNUMMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung des Systems ähnelt.
        /// </summary>
        public static string MELDUNG_DES_SYSTEMS {
            get {
                return ResourceManager.GetString("MELDUNG_DES_SYSTEMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memos ähnelt.
        /// </summary>
        public static string MEMOS {
            get {
                return ResourceManager.GetString("MEMOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menge ähnelt.
        /// </summary>
        public static string MENGE {
            get {
                return ResourceManager.GetString("MENGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min. ähnelt.
        /// </summary>
        public static string MIN {
            get {
                return ResourceManager.GetString("MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimal ähnelt.
        /// </summary>
        public static string MINIMAL {
            get {
                return ResourceManager.GetString("MINIMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimalemenge ähnelt.
        /// </summary>
        public static string MINIMALEMENGE {
            get {
                return ResourceManager.GetString("MINIMALEMENGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimaler Lagerstand unterschritten! ähnelt.
        /// </summary>
        public static string MINIMALER_LAGERSTAND_UNTERSCHRITTEN {
            get {
                return ResourceManager.GetString("MINIMALER_LAGERSTAND_UNTERSCHRITTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimaler Preis unterschritten! Möchten Sie Fortfahren? ähnelt.
        /// </summary>
        public static string MINIMALER_PREIS_UNTERSCHRITTEN_FORTFAHREN {
            get {
                return ResourceManager.GetString("MINIMALER_PREIS_UNTERSCHRITTEN_FORTFAHREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktivierung 3014 ähnelt.
        /// </summary>
        public static string MIRAGE_AKTIVIERUNG_3014 {
            get {
                return ResourceManager.GetString("MIRAGE_AKTIVIERUNG_3014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit dem Kauf der Lizenz haben Sie automatisch Zugriff auf den aktuellen Support, Weiterentwicklungen und automatische Updates. Team-lizenzierte Programme sind auch für die Verwendung in eine Netzwerk-Umgebung freigegeben. Für Einzel-Arbeitsplatz-Systeme können Sie die Verwendung im Netzwerk für bestimmte Module jederzeit im Menü Öffnen -&gt; Einstellungen ändern. Erfahren Sie hier mehr über Lizenzbedingungen.  Die Firma haftet nicht, wenn bei den ausgestellten Auswertungen Fehler auftreten und hierdurch Rechtsansprüche wie aus Produkthaftung usw. entstehen. Die Software entbindet nicht von der Prüf- und Organisationspflicht. ähnelt.
        /// </summary>
        public static string MIT_DEM_KAUF_DER_LIZENZ_HABEN_SIE_USW {
            get {
                return ResourceManager.GetString("MIT_DEM_KAUF_DER_LIZENZ_HABEN_SIE_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mitarbeiter ähnelt.
        /// </summary>
        public static string MITARBEITER {
            get {
                return ResourceManager.GetString("MITARBEITER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittagspause ähnelt.
        /// </summary>
        public static string MITTAGSPAUSE {
            get {
                return ResourceManager.GetString("MITTAGSPAUSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittig ähnelt.
        /// </summary>
        public static string MITTIG {
            get {
                return ResourceManager.GetString("MITTIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittwoch ähnelt.
        /// </summary>
        public static string MITTWOCH {
            get {
                return ResourceManager.GetString("MITTWOCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die mobil ähnelt.
        /// </summary>
        public static string MOBIL {
            get {
                return ResourceManager.GetString("MOBIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Module freischalten ähnelt.
        /// </summary>
        public static string MODULE_FREISCHALTEN {
            get {
                return ResourceManager.GetString("MODULE_FREISCHALTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Module testen ähnelt.
        /// </summary>
        public static string MODULE_TESTEN {
            get {
                return ResourceManager.GetString("MODULE_TESTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modus ähnelt.
        /// </summary>
        public static string MODUS {
            get {
                return ResourceManager.GetString("MODUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie den Mitarbeiter &lt;{0}&gt; wirklich löschen ähnelt.
        /// </summary>
        public static string MOECHTEN_SIE_DEN_MITARBEITER_X_WIRKLICH_LOESCHEN {
            get {
                return ResourceManager.GetString("MOECHTEN_SIE_DEN_MITARBEITER_X_WIRKLICH_LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie den Neustart nun durchführen? ähnelt.
        /// </summary>
        public static string MOECHTEN_SIE_DEN_NEUSTART_NUN_DURCHFUEHREN {
            get {
                return ResourceManager.GetString("MOECHTEN_SIE_DEN_NEUSTART_NUN_DURCHFUEHREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie den Newsletter folgender Einstellungen speichern? ähnelt.
        /// </summary>
        public static string MOECHTEN_SIE_DEN_NEWSLETTER_SPEICHERN {
            get {
                return ResourceManager.GetString("MOECHTEN_SIE_DEN_NEWSLETTER_SPEICHERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie die Datei löschen? ähnelt.
        /// </summary>
        public static string MOECHTEN_SIE_DIE_DATEI_LOESCHEN {
            get {
                return ResourceManager.GetString("MOECHTEN_SIE_DIE_DATEI_LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie die &lt;X&gt;-#{0}&lt;&gt; ausgestellt am &lt;Y&gt; für &lt;Z&gt; erzeugen? ähnelt.
        /// </summary>
        public static string MOECHTEN_SIE_DIE_X_AUSGESTELLT_AM_Y_FUER_Z {
            get {
                return ResourceManager.GetString("MOECHTEN_SIE_DIE_X_AUSGESTELLT_AM_Y_FUER_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie diese Rechnung wirklich nicht mehr mahnen? ähnelt.
        /// </summary>
        public static string MOECHTEN_SIE_DIESE_RECHNUNG_WIRKLICH_NICHT_MEHR_MAHNEN {
            get {
                return ResourceManager.GetString("MOECHTEN_SIE_DIESE_RECHNUNG_WIRKLICH_NICHT_MEHR_MAHNEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie Ihre Daten in &lt;{0}&gt; speichern? ähnelt.
        /// </summary>
        public static string MOECHTEN_SIE_IHRE_DATEN_SPEICHERN {
            get {
                return ResourceManager.GetString("MOECHTEN_SIE_IHRE_DATEN_SPEICHERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie wirklich &lt;{0}&gt; Einträge aus der Datenbank löschen? ähnelt.
        /// </summary>
        public static string MOECHTEN_SIE_WIRKLICH_X_EINTRAENGE_AUS_DER_DB_LOESCHEN {
            get {
                return ResourceManager.GetString("MOECHTEN_SIE_WIRKLICH_X_EINTRAENGE_AUS_DER_DB_LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monat ähnelt.
        /// </summary>
        public static string MONAT {
            get {
                return ResourceManager.GetString("MONAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monat auswählen ähnelt.
        /// </summary>
        public static string MONAT_AUSWAEHLEN {
            get {
                return ResourceManager.GetString("MONAT_AUSWAEHLEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monate ähnelt.
        /// </summary>
        public static string MONATE {
            get {
                return ResourceManager.GetString("MONATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die monatlich ähnelt.
        /// </summary>
        public static string MONATLICH {
            get {
                return ResourceManager.GetString("MONATLICH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monatsansicht ähnelt.
        /// </summary>
        public static string MONATSANSICHT {
            get {
                return ResourceManager.GetString("MONATSANSICHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monatsübersicht ähnelt.
        /// </summary>
        public static string MONATSUEBERSICHT {
            get {
                return ResourceManager.GetString("MONATSUEBERSICHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Montag ähnelt.
        /// </summary>
        public static string MONTAG {
            get {
                return ResourceManager.GetString("MONTAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} muss ausgewählt werden! (Es wurde nichts ausgewählt){crlf} Bitte öffnen Sie zunächst ein {1} ähnelt.
        /// </summary>
        public static string MUSS_AUSGEWAEHLT_WERDEN {
            get {
                return ResourceManager.GetString("MUSS_AUSGEWAEHLT_WERDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MwSt. ähnelt.
        /// </summary>
        public static string MWST_PROZENT_TEXT {
            get {
                return ResourceManager.GetString("MWST_PROZENT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie hier die MwSt-Sätze ein. Die Reihenfolge bestimmt die Auswahl im Rechnungsformular (Schreiben). Wählen Sie die MwSt-Sätze mit hohen Kommastellen wie z.B. 19.4005. Der hier eingegebene Hauptsatz wird auch für die modulinternen MwSt Sätze in Rechnungen und Angeboten verwendet. ähnelt.
        /// </summary>
        public static string MWST_SAETZE_KOMMASTELLEN_USW {
            get {
                return ResourceManager.GetString("MWST_SAETZE_KOMMASTELLEN_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard ähnelt.
        /// </summary>
        public static string MWST_SATZ_STANDARD {
            get {
                return ResourceManager.GetString("MWST_SATZ_STANDARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Satz 1 ähnelt.
        /// </summary>
        public static string MWST_SATZ1 {
            get {
                return ResourceManager.GetString("MWST_SATZ1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Satz 2 ähnelt.
        /// </summary>
        public static string MWST_SATZ2 {
            get {
                return ResourceManager.GetString("MWST_SATZ2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Satz 3 ähnelt.
        /// </summary>
        public static string MWST_SATZ3 {
            get {
                return ResourceManager.GetString("MWST_SATZ3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MwSt. ähnelt.
        /// </summary>
        public static string MWST_SUMME_TEXT {
            get {
                return ResourceManager.GetString("MWST_SUMME_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nach Datum filtern ähnelt.
        /// </summary>
        public static string NACH_DATUM_FILTERN {
            get {
                return ResourceManager.GetString("NACH_DATUM_FILTERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nach WelleNex ähnelt.
        /// </summary>
        public static string NACH_WELLENEX {
            get {
                return ResourceManager.GetString("NACH_WELLENEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nach Verrechnungsdatum filtern ähnelt.
        /// </summary>
        public static string NACH_VERRECHNUNGSDATUM_FILTERN {
            get {
                return ResourceManager.GetString("NACH_VERRECHNUNGSDATUM_FILTERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachbestellung ähnelt.
        /// </summary>
        public static string NACHBESTELLUNG {
            get {
                return ResourceManager.GetString("NACHBESTELLUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachher ähnelt.
        /// </summary>
        public static string NACHHER {
            get {
                return ResourceManager.GetString("NACHHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachkommastellen ähnelt.
        /// </summary>
        public static string NACHKOMMASTELLEN {
            get {
                return ResourceManager.GetString("NACHKOMMASTELLEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachname ähnelt.
        /// </summary>
        public static string NACHNAME {
            get {
                return ResourceManager.GetString("NACHNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht ähnelt.
        /// </summary>
        public static string NACHRICHT {
            get {
                return ResourceManager.GetString("NACHRICHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Buchung ähnelt.
        /// </summary>
        public static string NAECHSTE_BUCHUNG {
            get {
                return ResourceManager.GetString("NAECHSTE_BUCHUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Mahnung am ähnelt.
        /// </summary>
        public static string NAECHSTE_MAHNUNG_AM {
            get {
                return ResourceManager.GetString("NAECHSTE_MAHNUNG_AM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Nummer für Angebot ähnelt.
        /// </summary>
        public static string NAECHSTE_NUMMER_FUER_ANGEBOT {
            get {
                return ResourceManager.GetString("NAECHSTE_NUMMER_FUER_ANGEBOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Nummer für Auftrag ähnelt.
        /// </summary>
        public static string NAECHSTE_NUMMER_FUER_AUFTRAG {
            get {
                return ResourceManager.GetString("NAECHSTE_NUMMER_FUER_AUFTRAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Nummer für Bestellung ähnelt.
        /// </summary>
        public static string NAECHSTE_NUMMER_FUER_BESTELLUNG {
            get {
                return ResourceManager.GetString("NAECHSTE_NUMMER_FUER_BESTELLUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Nummer für Gutschrift ähnelt.
        /// </summary>
        public static string NAECHSTE_NUMMER_FUER_GUTSCHRIFT {
            get {
                return ResourceManager.GetString("NAECHSTE_NUMMER_FUER_GUTSCHRIFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Nummer für Lieferschein ähnelt.
        /// </summary>
        public static string NAECHSTE_NUMMER_FUER_LIEFERSCHEIN {
            get {
                return ResourceManager.GetString("NAECHSTE_NUMMER_FUER_LIEFERSCHEIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächste Nummer für Rechnung ähnelt.
        /// </summary>
        public static string NAECHSTE_NUMMER_FUER_RECHNUNG {
            get {
                return ResourceManager.GetString("NAECHSTE_NUMMER_FUER_RECHNUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string NAME {
            get {
                return ResourceManager.GetString("NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name des Bereiches ähnelt.
        /// </summary>
        public static string NAME_DES_BEREICHES {
            get {
                return ResourceManager.GetString("NAME_DES_BEREICHES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie den Namen des Textbausteines ein: ähnelt.
        /// </summary>
        public static string NAME_DES_TEXTBAUSTEINES {
            get {
                return ResourceManager.GetString("NAME_DES_TEXTBAUSTEINES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name des Textbausteins existiert bereits! ähnelt.
        /// </summary>
        public static string NAME_DES_TEXTBAUSTEINS_EXISTIERT_BEREITS {
            get {
                return ResourceManager.GetString("NAME_DES_TEXTBAUSTEINS_EXISTIERT_BEREITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name existiert bereits! ähnelt.
        /// </summary>
        public static string NAME_EXISTIERT_BEREITS {
            get {
                return ResourceManager.GetString("NAME_EXISTIERT_BEREITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name für Extratext Feld ähnelt.
        /// </summary>
        public static string NAME_FUER_EXTRATEXT_FELD {
            get {
                return ResourceManager.GetString("NAME_FUER_EXTRATEXT_FELD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Namen ändern ähnelt.
        /// </summary>
        public static string NAMEN_AENDERN {
            get {
                return ResourceManager.GetString("NAMEN_AENDERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string NEIN {
            get {
                return ResourceManager.GetString("NEIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die netto ähnelt.
        /// </summary>
        public static string NETTO {
            get {
                return ResourceManager.GetString("NETTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nettobetrag ähnelt.
        /// </summary>
        public static string NETTO_TEXT {
            get {
                return ResourceManager.GetString("NETTO_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nettosumme ähnelt.
        /// </summary>
        public static string NETTOSUMME {
            get {
                return ResourceManager.GetString("NETTOSUMME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk ähnelt.
        /// </summary>
        public static string NETZWERK {
            get {
                return ResourceManager.GetString("NETZWERK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk &lt;&gt; einrichten ähnelt.
        /// </summary>
        public static string NETZWERK_BR_EINRICHTEN {
            get {
                return ResourceManager.GetString("NETZWERK_BR_EINRICHTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk einrichten ähnelt.
        /// </summary>
        public static string NETZWERK_EINRICHTEN {
            get {
                return ResourceManager.GetString("NETZWERK_EINRICHTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk hat sich geändert ähnelt.
        /// </summary>
        public static string NETZWERK_HAT_SICH_GEAENDERT {
            get {
                return ResourceManager.GetString("NETZWERK_HAT_SICH_GEAENDERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk-Modus ähnelt.
        /// </summary>
        public static string NETZWERK_MODUS {
            get {
                return ResourceManager.GetString("NETZWERK_MODUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk-Modus eingeschaltet ähnelt.
        /// </summary>
        public static string NETZWERK_MODUS_AKTIV {
            get {
                return ResourceManager.GetString("NETZWERK_MODUS_AKTIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk (nur WelleNex 2014) ähnelt.
        /// </summary>
        public static string NETZWERK_NUR2014 {
            get {
                return ResourceManager.GetString("NETZWERK_NUR2014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerkordner suchen ähnelt.
        /// </summary>
        public static string NETZWERK_ORDNER_SUCHEN {
            get {
                return ResourceManager.GetString("NETZWERK_ORDNER_SUCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerkserver erfolgreich eingerichtet! ähnelt.
        /// </summary>
        public static string NETZWERK_SERVER_EINRICHTEN_ERFOLG {
            get {
                return ResourceManager.GetString("NETZWERK_SERVER_EINRICHTEN_ERFOLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk verwenden ähnelt.
        /// </summary>
        public static string NETZWERK_VERWENDEN {
            get {
                return ResourceManager.GetString("NETZWERK_VERWENDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Netzwerkpfad ist nicht vorhanden ähnelt.
        /// </summary>
        public static string NETZWERKPFAD_IST_NICHT_VORHANDEN {
            get {
                return ResourceManager.GetString("NETZWERKPFAD_IST_NICHT_VORHANDEN", resourceCulture);
            }
        }
    }
}
