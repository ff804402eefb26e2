namespace WelleNex._Resources.Languages {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse, um lokalisierte Zeichenfolgen usw. nachzuschlagen.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse automatisch generiert
    // über ein Tool wie ResGen oder Visual Studio.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public partial class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WelleNex._Resources.Languages.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AB_ODER_ZUSCHLAG {
            get {
                return ResourceManager.GetString("AB_ODER_ZUSCHLAG", resourceCulture);
            }
        }
        
        public static string ABBRECHEN {
            get {
                return ResourceManager.GetString("ABBRECHEN", resourceCulture);
            }
        }
        
        public static string ABBRECHEN_BR_UND_SCHLIESSEN {
            get {
                return ResourceManager.GetString("ABBRECHEN_BR_UND_SCHLIESSEN", resourceCulture);
            }
        }
        
        public static string ABBRECHEN_BR_UND_ZURUECK {
            get {
                return ResourceManager.GetString("ABBRECHEN_BR_UND_ZURUECK", resourceCulture);
            }
        }
        
        public static string ABFALLEND {
            get {
                return ResourceManager.GetString("ABFALLEND", resourceCulture);
            }
        }
        
        public static string ABGESCHLOSSEN {
            get {
                return ResourceManager.GetString("ABGESCHLOSSEN", resourceCulture);
            }
        }
        
        public static string ABSCHLAG {
            get {
                return ResourceManager.GetString("ABSCHLAG", resourceCulture);
            }
        }
        
        public static string ABSCHLIESSENDE_ARBEITEN {
            get {
                return ResourceManager.GetString("ABSCHLIESSENDE_ARBEITEN", resourceCulture);
            }
        }
        
        public static string ABSENDER {
            get {
                return ResourceManager.GetString("ABSENDER", resourceCulture);
            }
        }
        
        public static string ABTEILUNG {
            get {
                return ResourceManager.GetString("ABTEILUNG", resourceCulture);
            }
        }
        
        public static string ABTEILUNGEN {
            get {
                return ResourceManager.GetString("ABTEILUNGEN", resourceCulture);
            }
        }
        
        public static string ACHTUNG {
            get {
                return ResourceManager.GetString("ACHTUNG", resourceCulture);
            }
        }
        
        public static string ACHTUNG_DIE_WELLENEX_DATENBANK_WURDE_NICHT_GEFUNDEN {
            get {
                return ResourceManager.GetString("ACHTUNG_DIE_WELLENEX_DATENBANK_WURDE_NICHT_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string ACHTUNG_DIESE_RECHNUNG_WURDE_NOCH_IMMER_NICHT_BEZAHLT_USW {
            get {
                return ResourceManager.GetString("ACHTUNG_DIESE_RECHNUNG_WURDE_NOCH_IMMER_NICHT_BEZAHLT_USW", resourceCulture);
            }
        }
        
        public static string ACHTUNG_DIESE_RECHNUNG_WURDE_NOCH_NICHT_BEZAHLT_INKASSO {
            get {
                return ResourceManager.GetString("ACHTUNG_DIESE_RECHNUNG_WURDE_NOCH_NICHT_BEZAHLT_INKASSO", resourceCulture);
            }
        }
        
        public static string ACHTUNG_ES_IST_EIN_FEHLER_AUFGETRAETEN_EINE_GENAUERE_BESCHREIBUNG_USW {
            get {
                return ResourceManager.GetString("ACHTUNG_ES_IST_EIN_FEHLER_AUFGETRAETEN_EINE_GENAUERE_BESCHREIBUNG_USW", resourceCulture);
            }
        }
        
        public static string ACHTUNG_ES_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("ACHTUNG_ES_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string ACHTUNG_ES_IST_EIN_FEHLER_BEIM_SPEICHERN_AUFGETRETEN {
            get {
                return ResourceManager.GetString("ACHTUNG_ES_IST_EIN_FEHLER_BEIM_SPEICHERN_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string ACHTUNG_WENN_SIE_DIESES_KASSENBUCH_LOESCHEN_USW {
            get {
                return ResourceManager.GetString("ACHTUNG_WENN_SIE_DIESES_KASSENBUCH_LOESCHEN_USW", resourceCulture);
            }
        }
        
        public static string ADOBE_PDF {
            get {
                return ResourceManager.GetString("ADOBE_PDF", resourceCulture);
            }
        }
        
        public static string ADRESSE {
            get {
                return ResourceManager.GetString("ADRESSE", resourceCulture);
            }
        }
        
        public static string ADRESSEN {
            get {
                return ResourceManager.GetString("ADRESSEN", resourceCulture);
            }
        }
        
        public static string AENDERN_NICHT_MOEGLICH {
            get {
                return ResourceManager.GetString("AENDERN_NICHT_MOEGLICH", resourceCulture);
            }
        }
        
        public static string AKT_WIRD_HOCHGELADEN {
            get {
                return ResourceManager.GetString("AKT_WIRD_HOCHGELADEN", resourceCulture);
            }
        }
        
        public static string AKTIONEN {
            get {
                return ResourceManager.GetString("AKTIONEN", resourceCulture);
            }
        }
        
        public static string AKTIV {
            get {
                return ResourceManager.GetString("AKTIV", resourceCulture);
            }
        }
        
        public static string AKTIVIERE_CLEARTYPE {
            get {
                return ResourceManager.GetString("AKTIVIERE_CLEARTYPE", resourceCulture);
            }
        }
        
        public static string AKTIVIERE_ECP {
            get {
                return ResourceManager.GetString("AKTIVIERE_ECP", resourceCulture);
            }
        }
        
        public static string AKTIVIERE_ERECHNUNGEN {
            get {
                return ResourceManager.GetString("AKTIVIERE_ERECHNUNGEN", resourceCulture);
            }
        }
        
        public static string AKTIVIEREN {
            get {
                return ResourceManager.GetString("AKTIVIEREN", resourceCulture);
            }
        }
        
        public static string AKTIVIERUNG_ERFOLGREICH {
            get {
                return ResourceManager.GetString("AKTIVIERUNG_ERFOLGREICH", resourceCulture);
            }
        }
        
        public static string AKTIVIERUNG_FEHLGESCHLAGEN {
            get {
                return ResourceManager.GetString("AKTIVIERUNG_FEHLGESCHLAGEN", resourceCulture);
            }
        }
        
        public static string AKTIVIERUNGSSCHLUESSEL {
            get {
                return ResourceManager.GetString("AKTIVIERUNGSSCHLUESSEL", resourceCulture);
            }
        }
        
        public static string AKTUALISIEREN {
            get {
                return ResourceManager.GetString("AKTUALISIEREN", resourceCulture);
            }
        }
        
        public static string AKTUELLE_BUCHUNGSNUMMER_X {
            get {
                return ResourceManager.GetString("AKTUELLE_BUCHUNGSNUMMER_X", resourceCulture);
            }
        }
        
        public static string AKTUELLER_MAHNSTATUS {
            get {
                return ResourceManager.GetString("AKTUELLER_MAHNSTATUS", resourceCulture);
            }
        }
        
        public static string AKTUELLES_DATUM {
            get {
                return ResourceManager.GetString("AKTUELLES_DATUM", resourceCulture);
            }
        }
        
        public static string AKTUELLES_WIEDEROLUNGSDATUM {
            get {
                return ResourceManager.GetString("AKTUELLES_WIEDEROLUNGSDATUM", resourceCulture);
            }
        }
        
        public static string ALLE {
            get {
                return ResourceManager.GetString("ALLE", resourceCulture);
            }
        }
        
        public static string ALLE_AUSGABEN_BR_FUER_DOPPELTE {
            get {
                return ResourceManager.GetString("ALLE_AUSGABEN_BR_FUER_DOPPELTE", resourceCulture);
            }
        }
        
        public static string ALLE_AUSWAEHLEN {
            get {
                return ResourceManager.GetString("ALLE_AUSWAEHLEN", resourceCulture);
            }
        }
        
        public static string ALLE_GRUPPEN {
            get {
                return ResourceManager.GetString("ALLE_GRUPPEN", resourceCulture);
            }
        }
        
        public static string ALLE_RECHNUNGEN {
            get {
                return ResourceManager.GetString("ALLE_RECHNUNGEN", resourceCulture);
            }
        }
        
        public static string ALLE_RECHNUNGEN_WURDEN_ERFOLGREICH_GEMAHNT {
            get {
                return ResourceManager.GetString("ALLE_RECHNUNGEN_WURDEN_ERFOLGREICH_GEMAHNT", resourceCulture);
            }
        }
        
        public static string ALLE_SPALTEN {
            get {
                return ResourceManager.GetString("ALLE_SPALTEN", resourceCulture);
            }
        }
        
        public static string ALLE_VERRECHNEN {
            get {
                return ResourceManager.GetString("ALLE_VERRECHNEN", resourceCulture);
            }
        }
        
        public static string ALLES_AUSWAEHLEN {
            get {
                return ResourceManager.GetString("ALLES_AUSWAEHLEN", resourceCulture);
            }
        }
        
        public static string ALLES_OK {
            get {
                return ResourceManager.GetString("ALLES_OK", resourceCulture);
            }
        }
        
        public static string ALS_ADRESSE_UEBERNEHMEN {
            get {
                return ResourceManager.GetString("ALS_ADRESSE_UEBERNEHMEN", resourceCulture);
            }
        }
        
        public static string ALS_NEUE_VORLAGE_SPEICHERN {
            get {
                return ResourceManager.GetString("ALS_NEUE_VORLAGE_SPEICHERN", resourceCulture);
            }
        }
        
        public static string ALS_PDF_SPEICHERN {
            get {
                return ResourceManager.GetString("ALS_PDF_SPEICHERN", resourceCulture);
            }
        }
        
        public static string ALS_STANDARD {
            get {
                return ResourceManager.GetString("ALS_STANDARD", resourceCulture);
            }
        }
        
        public static string ALS_STANDARD_SETZEN_FUER {
            get {
                return ResourceManager.GetString("ALS_STANDARD_SETZEN_FUER", resourceCulture);
            }
        }
        
        public static string ALS_STANDARDVORLAGE_VERWENDEN {
            get {
                return ResourceManager.GetString("ALS_STANDARDVORLAGE_VERWENDEN", resourceCulture);
            }
        }
        
        public static string Alte_Mandanten_migrieren {
            get {
                return ResourceManager.GetString("Alte_Mandanten_migrieren", resourceCulture);
            }
        }
        
        public static string Alte_Mandanten_vorhanden_USW {
            get {
                return ResourceManager.GetString("Alte_Mandanten_vorhanden_USW", resourceCulture);
            }
        }
        
        public static string ALTERNATIVPOSITION {
            get {
                return ResourceManager.GetString("ALTERNATIVPOSITION", resourceCulture);
            }
        }
        
        public static string ALTES_KENNWORT {
            get {
                return ResourceManager.GetString("ALTES_KENNWORT", resourceCulture);
            }
        }
        
        public static string ALTES_WIEDERHOLUNGSDATUM {
            get {
                return ResourceManager.GetString("ALTES_WIEDERHOLUNGSDATUM", resourceCulture);
            }
        }
        
        public static string AM {
            get {
                return ResourceManager.GetString("AM", resourceCulture);
            }
        }
        
        public static string AN_INKASSO_BR_BUERO_SENDEN {
            get {
                return ResourceManager.GetString("AN_INKASSO_BR_BUERO_SENDEN", resourceCulture);
            }
        }
        
        public static string AN_INKASSOBUERO_SENDEN {
            get {
                return ResourceManager.GetString("AN_INKASSOBUERO_SENDEN", resourceCulture);
            }
        }
        
        public static string AN_TESTSERVER_SENDEN {
            get {
                return ResourceManager.GetString("AN_TESTSERVER_SENDEN", resourceCulture);
            }
        }
        
        public static string ANBIETER {
            get {
                return ResourceManager.GetString("ANBIETER", resourceCulture);
            }
        }
        
        public static string ANDERE {
            get {
                return ResourceManager.GetString("ANDERE", resourceCulture);
            }
        }
        
        public static string ANDERES_LAND {
            get {
                return ResourceManager.GetString("ANDERES_LAND", resourceCulture);
            }
        }
        
        public static string ANFANGSSALDO {
            get {
                return ResourceManager.GetString("ANFANGSSALDO", resourceCulture);
            }
        }
        
        public static string ANGEBOT {
            get {
                return ResourceManager.GetString("ANGEBOT", resourceCulture);
            }
        }
        
        public static string ANGEBOT_SUCHEN {
            get {
                return ResourceManager.GetString("ANGEBOT_SUCHEN", resourceCulture);
            }
        }
        
        public static string ANGEBOTE {
            get {
                return ResourceManager.GetString("ANGEBOTE", resourceCulture);
            }
        }
        
        public static string ANGEBOTSSUMME_BRUTTO_X {
            get {
                return ResourceManager.GetString("ANGEBOTSSUMME_BRUTTO_X", resourceCulture);
            }
        }
        
        public static string ANGEHAENGTE_DATEIEN {
            get {
                return ResourceManager.GetString("ANGEHAENGTE_DATEIEN", resourceCulture);
            }
        }
        
        public static string ANGESTELLTE {
            get {
                return ResourceManager.GetString("ANGESTELLTE", resourceCulture);
            }
        }
        
        public static string ANGESTELLTER {
            get {
                return ResourceManager.GetString("ANGESTELLTER", resourceCulture);
            }
        }
        
        public static string ANGEZEIGT_WERDEN_NUR_DIE_ARTIKEL_DIE_IN_DER_ARTIKELLISTE_USW {
            get {
                return ResourceManager.GetString("ANGEZEIGT_WERDEN_NUR_DIE_ARTIKEL_DIE_IN_DER_ARTIKELLISTE_USW", resourceCulture);
            }
        }
        
        public static string ANHANG {
            get {
                return ResourceManager.GetString("ANHANG", resourceCulture);
            }
        }
        
        public static string ANREDE {
            get {
                return ResourceManager.GetString("ANREDE", resourceCulture);
            }
        }
        
        public static string ANREDEN {
            get {
                return ResourceManager.GetString("ANREDEN", resourceCulture);
            }
        }
        
        public static string ANSICHT {
            get {
                return ResourceManager.GetString("ANSICHT", resourceCulture);
            }
        }
        
        public static string ANSPRECHPARTNER {
            get {
                return ResourceManager.GetString("ANSPRECHPARTNER", resourceCulture);
            }
        }
        
        public static string ANWENDUNGSFEHLER {
            get {
                return ResourceManager.GetString("ANWENDUNGSFEHLER", resourceCulture);
            }
        }
        
        public static string ANWESENHEIT {
            get {
                return ResourceManager.GetString("ANWESENHEIT", resourceCulture);
            }
        }
        
        public static string ANWESENHEITSLISTE {
            get {
                return ResourceManager.GetString("ANWESENHEITSLISTE", resourceCulture);
            }
        }
        
        public static string ANZAHL {
            get {
                return ResourceManager.GetString("ANZAHL", resourceCulture);
            }
        }
        
        public static string ANZAHL_EMPFAENGER_X {
            get {
                return ResourceManager.GetString("ANZAHL_EMPFAENGER_X", resourceCulture);
            }
        }
        
        public static string ANZAHL_PAKETE {
            get {
                return ResourceManager.GetString("ANZAHL_PAKETE", resourceCulture);
            }
        }
        
        public static string ANZAHLUNG {
            get {
                return ResourceManager.GetString("ANZAHLUNG", resourceCulture);
            }
        }
        
        public static string ANZAHLUNG_BUCHEN {
            get {
                return ResourceManager.GetString("ANZAHLUNG_BUCHEN", resourceCulture);
            }
        }
        
        public static string ANZEIGEN {
            get {
                return ResourceManager.GetString("ANZEIGEN", resourceCulture);
            }
        }
        
        public static string APRIL {
            get {
                return ResourceManager.GetString("APRIL", resourceCulture);
            }
        }
        
        public static string ARBEIT {
            get {
                return ResourceManager.GetString("ARBEIT", resourceCulture);
            }
        }
        
        public static string ARBEITSBEGINN {
            get {
                return ResourceManager.GetString("ARBEITSBEGINN", resourceCulture);
            }
        }
        
        public static string ARBEITSENDE {
            get {
                return ResourceManager.GetString("ARBEITSENDE", resourceCulture);
            }
        }
        
        public static string ARTIKEL {
            get {
                return ResourceManager.GetString("ARTIKEL", resourceCulture);
            }
        }
        
        public static string ARTIKEL_BEARBEITEN {
            get {
                return ResourceManager.GetString("ARTIKEL_BEARBEITEN", resourceCulture);
            }
        }
        
        public static string ARTIKEL_BR_BEARBEITEN {
            get {
                return ResourceManager.GetString("ARTIKEL_BR_BEARBEITEN", resourceCulture);
            }
        }
        
        public static string ARTIKEL_EDITOR {
            get {
                return ResourceManager.GetString("ARTIKEL_EDITOR", resourceCulture);
            }
        }
        
        public static string ARTIKEL_LOESCHEN {
            get {
                return ResourceManager.GetString("ARTIKEL_LOESCHEN", resourceCulture);
            }
        }
        
        public static string ARTIKEL_NACHBESTELLEN {
            get {
                return ResourceManager.GetString("ARTIKEL_NACHBESTELLEN", resourceCulture);
            }
        }
        
        public static string ARTIKEL_PRO_GRUPPE {
            get {
                return ResourceManager.GetString("ARTIKEL_PRO_GRUPPE", resourceCulture);
            }
        }
        
        public static string ARTIKEL_PRO_KUNDE {
            get {
                return ResourceManager.GetString("ARTIKEL_PRO_KUNDE", resourceCulture);
            }
        }
        
        public static string ARTIKELBESCHREIBUNG {
            get {
                return ResourceManager.GetString("ARTIKELBESCHREIBUNG", resourceCulture);
            }
        }
        
        public static string ARTIKELBILD {
            get {
                return ResourceManager.GetString("ARTIKELBILD", resourceCulture);
            }
        }
        
        public static string ARTIKELBILD_KLICKEN_AUSWAEHLEN {
            get {
                return ResourceManager.GetString("ARTIKELBILD_KLICKEN_AUSWAEHLEN", resourceCulture);
            }
        }
        
        public static string ARTIKELDATEN_BEARBEITEN {
            get {
                return ResourceManager.GetString("ARTIKELDATEN_BEARBEITEN", resourceCulture);
            }
        }
        
        public static string ARTIKELDATEN_LEEREN {
            get {
                return ResourceManager.GetString("ARTIKELDATEN_LEEREN", resourceCulture);
            }
        }
        
        public static string ARTIKELDATENETIKETTEN_BR_DRUCKEN {
            get {
                return ResourceManager.GetString("ARTIKELDATENETIKETTEN_BR_DRUCKEN", resourceCulture);
            }
        }
        
        public static string ARTIKELGRUPPE_KAPITELNAME {
            get {
                return ResourceManager.GetString("ARTIKELGRUPPE_KAPITELNAME", resourceCulture);
            }
        }
        
        public static string ARTIKELGRUPPE_SUMMIERT {
            get {
                return ResourceManager.GetString("ARTIKELGRUPPE_SUMMIERT", resourceCulture);
            }
        }
        
        public static string ARTIKELGRUPPE_WAEHLEN {
            get {
                return ResourceManager.GetString("ARTIKELGRUPPE_WAEHLEN", resourceCulture);
            }
        }
        
        public static string ARTIKELGRUPPEN {
            get {
                return ResourceManager.GetString("ARTIKELGRUPPEN", resourceCulture);
            }
        }
        
        public static string ARTIKELLISTE {
            get {
                return ResourceManager.GetString("ARTIKELLISTE", resourceCulture);
            }
        }
        
        public static string ARTIKELNAME {
            get {
                return ResourceManager.GetString("ARTIKELNAME", resourceCulture);
            }
        }
        
        public static string ARTIKELNUMMER {
            get {
                return ResourceManager.GetString("ARTIKELNUMMER", resourceCulture);
            }
        }
        
        public static string ARTIKELNUMMER_BEI_LIEFERANT {
            get {
                return ResourceManager.GetString("ARTIKELNUMMER_BEI_LIEFERANT", resourceCulture);
            }
        }
        
        public static string ARTIKELTYP {
            get {
                return ResourceManager.GetString("ARTIKELTYP", resourceCulture);
            }
        }
        
        public static string ARTIKELVERWALTUNG {
            get {
                return ResourceManager.GetString("ARTIKELVERWALTUNG", resourceCulture);
            }
        }
        
        public static string ARTNUMMER_DES_LIEFERANTEN {
            get {
                return ResourceManager.GetString("ARTNUMMER_DES_LIEFERANTEN", resourceCulture);
            }
        }
        
        public static string AUF_DER_SUCHE_NACH_EINEM_NEUEN_LOGO {
            get {
                return ResourceManager.GetString("AUF_DER_SUCHE_NACH_EINEM_NEUEN_LOGO", resourceCulture);
            }
        }
        
        public static string AUF_DIE_DATEI_X_KONNTE_NICHT_ZUGEGRIFFEN_WERDEN {
            get {
                return ResourceManager.GetString("AUF_DIE_DATEI_X_KONNTE_NICHT_ZUGEGRIFFEN_WERDEN", resourceCulture);
            }
        }
        
        public static string AUFGENOMMEN_AM {
            get {
                return ResourceManager.GetString("AUFGENOMMEN_AM", resourceCulture);
            }
        }
        
        public static string AUFGETRETENE_FEHLER {
            get {
                return ResourceManager.GetString("AUFGETRETENE_FEHLER", resourceCulture);
            }
        }
        
        public static string AUFHEBEN {
            get {
                return ResourceManager.GetString("AUFHEBEN", resourceCulture);
            }
        }
        
        public static string AUFSTEIGEND {
            get {
                return ResourceManager.GetString("AUFSTEIGEND", resourceCulture);
            }
        }
        
        public static string AUFTRAEGE {
            get {
                return ResourceManager.GetString("AUFTRAEGE", resourceCulture);
            }
        }
        
        public static string AUFTRAG {
            get {
                return ResourceManager.GetString("AUFTRAG", resourceCulture);
            }
        }
        
        public static string AUFTRAG_SUCHEN {
            get {
                return ResourceManager.GetString("AUFTRAG_SUCHEN", resourceCulture);
            }
        }
        
        public static string AUFTRAGSSUMME_BRUTTO_X {
            get {
                return ResourceManager.GetString("AUFTRAGSSUMME_BRUTTO_X", resourceCulture);
            }
        }
        
        public static string AUFZEAHLUNGSZEICHEN {
            get {
                return ResourceManager.GetString("AUFZEAHLUNGSZEICHEN", resourceCulture);
            }
        }
        
        public static string AUGUST {
            get {
                return ResourceManager.GetString("AUGUST", resourceCulture);
            }
        }
        
        public static string AUS_DER_DATENBANK_ENDGUELTIG_ALS_STORNIERT_EINTRAGEN {
            get {
                return ResourceManager.GetString("AUS_DER_DATENBANK_ENDGUELTIG_ALS_STORNIERT_EINTRAGEN", resourceCulture);
            }
        }
        
        public static string AUSBLENDEN {
            get {
                return ResourceManager.GetString("AUSBLENDEN", resourceCulture);
            }
        }
        
        public static string AUSFUEHREN {
            get {
                return ResourceManager.GetString("AUSFUEHREN", resourceCulture);
            }
        }
        
        public static string AUSGABEN {
            get {
                return ResourceManager.GetString("AUSGABEN", resourceCulture);
            }
        }
        
        public static string AUSGABEN_DRUCKEN {
            get {
                return ResourceManager.GetString("AUSGABEN_DRUCKEN", resourceCulture);
            }
        }
        
        public static string AUSGABEN_KASSENBUCH_PREFIX {
            get {
                return ResourceManager.GetString("AUSGABEN_KASSENBUCH_PREFIX", resourceCulture);
            }
        }
        
        public static string AUSGABENRECHNUNGSARTEN {
            get {
                return ResourceManager.GetString("AUSGABENRECHNUNGSARTEN", resourceCulture);
            }
        }
        
        public static string AUSGABENSID {
            get {
                return ResourceManager.GetString("AUSGABENSID", resourceCulture);
            }
        }
        
        public static string AUSGAENGE {
            get {
                return ResourceManager.GetString("AUSGAENGE", resourceCulture);
            }
        }
        
        public static string AUSGANG {
            get {
                return ResourceManager.GetString("AUSGANG", resourceCulture);
            }
        }
        
        public static string AUSGANGSRECHNUNGEN {
            get {
                return ResourceManager.GetString("AUSGANGSRECHNUNGEN", resourceCulture);
            }
        }
        
        public static string AUSGETRETEN {
            get {
                return ResourceManager.GetString("AUSGETRETEN", resourceCulture);
            }
        }
        
        public static string AUSGETRETEN_AM {
            get {
                return ResourceManager.GetString("AUSGETRETEN_AM", resourceCulture);
            }
        }
        
        public static string AUSGEWAEHLTE_FELDER {
            get {
                return ResourceManager.GetString("AUSGEWAEHLTE_FELDER", resourceCulture);
            }
        }
        
        public static string AUSWAEHLEN {
            get {
                return ResourceManager.GetString("AUSWAEHLEN", resourceCulture);
            }
        }
        
        public static string AUSWAHL_FUER_EINE_NEUE_BR_SAMMELRECHNUNG {
            get {
                return ResourceManager.GetString("AUSWAHL_FUER_EINE_NEUE_BR_SAMMELRECHNUNG", resourceCulture);
            }
        }
        
        public static string AUSWAHL_FUER_EINE_NEUE_BR_SCHLUSSRECHNUNG {
            get {
                return ResourceManager.GetString("AUSWAHL_FUER_EINE_NEUE_BR_SCHLUSSRECHNUNG", resourceCulture);
            }
        }
        
        public static string AUSWAHL_FUER_ZU_DRUCKENDE_BR_DOKUMENTE {
            get {
                return ResourceManager.GetString("AUSWAHL_FUER_ZU_DRUCKENDE_BR_DOKUMENTE", resourceCulture);
            }
        }
        
        public static string AUSWERTEN {
            get {
                return ResourceManager.GetString("AUSWERTEN", resourceCulture);
            }
        }
        
        public static string AUTOR {
            get {
                return ResourceManager.GetString("AUTOR", resourceCulture);
            }
        }
        
        public static string AUTOR_WAEHLEN {
            get {
                return ResourceManager.GetString("AUTOR_WAEHLEN", resourceCulture);
            }
        }
        
        public static string BANKDATEN {
            get {
                return ResourceManager.GetString("BANKDATEN", resourceCulture);
            }
        }
        
        public static string BANKNAME {
            get {
                return ResourceManager.GetString("BANKNAME", resourceCulture);
            }
        }
        
        public static string BANKVERBINDUNG {
            get {
                return ResourceManager.GetString("BANKVERBINDUNG", resourceCulture);
            }
        }
        
        public static string BARCODE {
            get {
                return ResourceManager.GetString("BARCODE", resourceCulture);
            }
        }
        
        public static string BARCODE_EAN {
            get {
                return ResourceManager.GetString("BARCODE_EAN", resourceCulture);
            }
        }
        
        public static string BASISVERSION_TESTEN {
            get {
                return ResourceManager.GetString("BASISVERSION_TESTEN", resourceCulture);
            }
        }
        
        public static string BEACHTEN_SIE_BITTE_BR_NICHT_ALLE_EMAIL_PROGRAMME_USW {
            get {
                return ResourceManager.GetString("BEACHTEN_SIE_BITTE_BR_NICHT_ALLE_EMAIL_PROGRAMME_USW", resourceCulture);
            }
        }
        
        public static string BEACHTEN_SIE_BITTE_DASS_DIESES_DOKUMENT_NUN_USW {
            get {
                return ResourceManager.GetString("BEACHTEN_SIE_BITTE_DASS_DIESES_DOKUMENT_NUN_USW", resourceCulture);
            }
        }
        
        public static string BEARBEITEN {
            get {
                return ResourceManager.GetString("BEARBEITEN", resourceCulture);
            }
        }
        
        public static string BEARBEITER {
            get {
                return ResourceManager.GetString("BEARBEITER", resourceCulture);
            }
        }
        
        public static string BEENDEN {
            get {
                return ResourceManager.GetString("BEENDEN", resourceCulture);
            }
        }
        
        public static string BEGINN_DER_BERECHNUNG {
            get {
                return ResourceManager.GetString("BEGINN_DER_BERECHNUNG", resourceCulture);
            }
        }
        
        public static string BEI {
            get {
                return ResourceManager.GetString("BEI", resourceCulture);
            }
        }
        
        public static string BEI_DER_AENDERUNG_SIND_X_KONFLIKTE_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEI_DER_AENDERUNG_SIND_X_KONFLIKTE_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEI_DER_AUSWAHL_EINER_DATEI_WURDE_EIN_FEHLER_AUSGELOEST {
            get {
                return ResourceManager.GetString("BEI_DER_AUSWAHL_EINER_DATEI_WURDE_EIN_FEHLER_AUSGELOEST", resourceCulture);
            }
        }
        
        public static string BEI_DER_ERSTELLEN_DER_ANZAHLUNG_IST_EIN_FEHLER_AUFGERTRETEN {
            get {
                return ResourceManager.GetString("BEI_DER_ERSTELLEN_DER_ANZAHLUNG_IST_EIN_FEHLER_AUFGERTRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_ERSTELLEN_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_ERSTELLEN_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_HINZUFUEGEN_DER_DATEI_X_WURDE_EIN_FEHLER_AUSGELOEST {
            get {
                return ResourceManager.GetString("BEIM_HINZUFUEGEN_DER_DATEI_X_WURDE_EIN_FEHLER_AUSGELOEST", resourceCulture);
            }
        }
        
        public static string BEIM_HOCHLADEN_FEHLER {
            get {
                return ResourceManager.GetString("BEIM_HOCHLADEN_FEHLER", resourceCulture);
            }
        }
        
        public static string BEIM_KOPIEREN_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_KOPIEREN_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_LADEN_DER_BEREICHE_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_LADEN_DER_BEREICHE_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_LADEN_DER_BESTELLUNG_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_LADEN_DER_BESTELLUNG_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_LADEN_DER_COMMUNITYS_FUR_USW {
            get {
                return ResourceManager.GetString("BEIM_LADEN_DER_COMMUNITYS_FUR_USW", resourceCulture);
            }
        }
        
        public static string BEIM_LADEN_DER_EINTRAEGE_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_LADEN_DER_EINTRAEGE_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string SERIENNUMMER_WURDE_GESPERRT {
            get {
                return ResourceManager.GetString("SERIENNUMMER_WURDE_GESPERRT", resourceCulture);
            }
        }
        
        public static string SERIENNUMMER_WURDE_ZU_OFT_AKTIVIERT {
            get {
                return ResourceManager.GetString("SERIENNUMMER_WURDE_ZU_OFT_AKTIVIERT", resourceCulture);
            }
        }
        
        public static string SIE_HABEN_VERSUCHT_ZEICHEN_IN_EIN_ZAHLENFELD_EINZUGEBEN {
            get {
                return ResourceManager.GetString("SIE_HABEN_VERSUCHT_ZEICHEN_IN_EIN_ZAHLENFELD_EINZUGEBEN", resourceCulture);
            }
        }
        
        public static string SIE_KOENNEN_DIESE_RECHNUNG_NICHT_MAHNEN {
            get {
                return ResourceManager.GetString("SIE_KOENNEN_DIESE_RECHNUNG_NICHT_MAHNEN", resourceCulture);
            }
        }
        
        public static string SIE_KOENNEN_STORNIERTE_RECHNUNGEN_NICHT_ENTSTORNIEREN {
            get {
                return ResourceManager.GetString("SIE_KOENNEN_STORNIERTE_RECHNUNGEN_NICHT_ENTSTORNIEREN", resourceCulture);
            }
        }
        
        public static string SPEDITEURE {
            get {
                return ResourceManager.GetString("SPEDITEURE", resourceCulture);
            }
        }
        
        public static string SPEDITEUR_BEARBEITEN {
            get {
                return ResourceManager.GetString("SPEDITEUR_BEARBEITEN", resourceCulture);
            }
        }
        
        public static string STORNIERT {
            get {
                return ResourceManager.GetString("STORNIERT", resourceCulture);
            }
        }
        
        public static string TEILRECHNUNGEN {
            get {
                return ResourceManager.GetString("TEILRECHNUNGEN", resourceCulture);
            }
        }
        
        public static string WURDE_NICHT_GEFUNDEN {
            get {
                return ResourceManager.GetString("WURDE_NICHT_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string X_NICHT_GEFUNDEN {
            get {
                return ResourceManager.GetString("X_NICHT_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string X_vom_Y {
            get {
                return ResourceManager.GetString("X_vom_Y", resourceCulture);
            }
        }
        
        public static string ZAHLUNG_AM {
            get {
                return ResourceManager.GetString("ZAHLUNG_AM", resourceCulture);
            }
        }
        
        public static string ZUSCHLAG {
            get {
                return ResourceManager.GetString("ZUSCHLAG", resourceCulture);
            }
        }
    }
}
