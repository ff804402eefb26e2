namespace WelleNex._Resources.Languages {
    public partial class Strings {
        
        public static string ERINNERUNG_NICHTMEHR_ANZEIGEN {
            get {
                return ResourceManager.GetString("ERINNERUNG_NICHTMEHR_ANZEIGEN", resourceCulture);
            }
        }
        
        public static string ERINNERUNGEN {
            get {
                return ResourceManager.GetString("ERINNERUNGEN", resourceCulture);
            }
        }
        
        public static string ERINNERUNGEN_ANZEIGEN {
            get {
                return ResourceManager.GetString("ERINNERUNGEN_ANZEIGEN", resourceCulture);
            }
        }
        
        public static string ERLEDIGT {
            get {
                return ResourceManager.GetString("ERLEDIGT", resourceCulture);
            }
        }
        
        public static string ERLOES_AUS_EINKAUFSPREISEN_BEI_LIEFERANTEN {
            get {
                return ResourceManager.GetString("ERLOES_AUS_EINKAUFSPREISEN_BEI_LIEFERANTEN", resourceCulture);
            }
        }
        
        public static string ERSETZEN_DURCH {
            get {
                return ResourceManager.GetString("ERSETZEN_DURCH", resourceCulture);
            }
        }
        
        public static string ERSTE_WIEDERHOLUNG_AM {
            get {
                return ResourceManager.GetString("ERSTE_WIEDERHOLUNG_AM", resourceCulture);
            }
        }
        
        public static string ERSTELLEN {
            get {
                return ResourceManager.GetString("ERSTELLEN", resourceCulture);
            }
        }
        
        public static string ERSTELLEN_SIE_BEREICHE_ZUR_KATEGORISIERUNG {
            get {
                return ResourceManager.GetString("ERSTELLEN_SIE_BEREICHE_ZUR_KATEGORISIERUNG", resourceCulture);
            }
        }
        
        public static string ERWARTETE_PFAD_DATENBANK {
            get {
                return ResourceManager.GetString("ERWARTETE_PFAD_DATENBANK", resourceCulture);
            }
        }
        
        public static string ES_GIBT_BEREITS_EINE_VORLAGE_MIT_DIESEM_NAMEN {
            get {
                return ResourceManager.GetString("ES_GIBT_BEREITS_EINE_VORLAGE_MIT_DIESEM_NAMEN", resourceCulture);
            }
        }
        
        public static string ES_GIBT_KEINE_BEREICHE {
            get {
                return ResourceManager.GetString("ES_GIBT_KEINE_BEREICHE", resourceCulture);
            }
        }
        
        public static string ES_GIBT_NICHT_GESPEICHERTE_AENDERUNGEN {
            get {
                return ResourceManager.GetString("ES_GIBT_NICHT_GESPEICHERTE_AENDERUNGEN", resourceCulture);
            }
        }
        
        public static string ES_GIBT_NICHT_GESPEICHERTE_AENDERUNGEN_USW {
            get {
                return ResourceManager.GetString("ES_GIBT_NICHT_GESPEICHERTE_AENDERUNGEN_USW", resourceCulture);
            }
        }
        
        public static string ES_GIBT_NICHT_GESPEICHERTE_AENDERUNGEN_WOLLEN_SIE_USW {
            get {
                return ResourceManager.GetString("ES_GIBT_NICHT_GESPEICHERTE_AENDERUNGEN_WOLLEN_SIE_USW", resourceCulture);
            }
        }
        
        public static string ES_IST_EIN_FEHLER_BEIM_OEFFNEN_DES_LINKS_AUFGETRETEN {
            get {
                return ResourceManager.GetString("ES_IST_EIN_FEHLER_BEIM_OEFFNEN_DES_LINKS_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string ES_IST_LEIDER_EIN_FEHLER_AUFGETRETEN_USW {
            get {
                return ResourceManager.GetString("ES_IST_LEIDER_EIN_FEHLER_AUFGETRETEN_USW", resourceCulture);
            }
        }
        
        public static string ES_KOENNEN_NUR_GESPEICHERTE_DATENSAETE_GEDRUCKT_WERDEN {
            get {
                return ResourceManager.GetString("ES_KOENNEN_NUR_GESPEICHERTE_DATENSAETE_GEDRUCKT_WERDEN", resourceCulture);
            }
        }
        
        public static string ES_KONNTE_KEIN_NEUER_EINTRAG_ERSTELLT_WERDEN {
            get {
                return ResourceManager.GetString("ES_KONNTE_KEIN_NEUER_EINTRAG_ERSTELLT_WERDEN", resourceCulture);
            }
        }
        
        public static string ES_KONNTE_KEINE_AKTUALISIERUNG_VORGENOMMEN_WERDEN {
            get {
                return ResourceManager.GetString("ES_KONNTE_KEINE_AKTUALISIERUNG_VORGENOMMEN_WERDEN", resourceCulture);
            }
        }
        
        public static string ES_WIRD_KEINE_SCHLUSSRECHNUNG_ERSTELLT {
            get {
                return ResourceManager.GetString("ES_WIRD_KEINE_SCHLUSSRECHNUNG_ERSTELLT", resourceCulture);
            }
        }
        
        public static string ES_WURDE_EIN_FEHLER_BEIM_ERSTELLEN_EINES_ORDNERS_AUSGELOEST_USW {
            get {
                return ResourceManager.GetString("ES_WURDE_EIN_FEHLER_BEIM_ERSTELLEN_EINES_ORDNERS_AUSGELOEST_USW", resourceCulture);
            }
        }
        
        public static string ES_WURDE_FEHLER_X_BEI_UEBERPRUEFUNG_DER_DATENBANK_FESTGESTELLT {
            get {
                return ResourceManager.GetString("ES_WURDE_FEHLER_X_BEI_UEBERPRUEFUNG_DER_DATENBANK_FESTGESTELLT", resourceCulture);
            }
        }
        
        public static string ES_WURDE_FOLGENDER_FEHLER_BEI_DER_UEBERPRUEFUNG_DER_DATENBANK_FESTGESTELLT {
            get {
                return ResourceManager.GetString("ES_WURDE_FOLGENDER_FEHLER_BEI_DER_UEBERPRUEFUNG_DER_DATENBANK_FESTGESTELLT", resourceCulture);
            }
        }
        
        public static string ES_WURDE_FOLGENDER_FEHLER_BEI_DER_UEBERPRUEFUNG_DER_DATENBANK_FESTGESTELLT_X {
            get {
                return ResourceManager.GetString("ES_WURDE_FOLGENDER_FEHLER_BEI_DER_UEBERPRUEFUNG_DER_DATENBANK_FESTGESTELLT_X", resourceCulture);
            }
        }
        
        public static string ES_WURDE_KEIN_DATEINAME_EINGEGEBEN {
            get {
                return ResourceManager.GetString("ES_WURDE_KEIN_DATEINAME_EINGEGEBEN", resourceCulture);
            }
        }
        
        public static string ES_WURDE_KEIN_MITARBEITER_AUSGEWAEHLT {
            get {
                return ResourceManager.GetString("ES_WURDE_KEIN_MITARBEITER_AUSGEWAEHLT", resourceCulture);
            }
        }
        
        public static string ES_WURDE_KEINE_DATENBANK_AUSGEWAEHLT {
            get {
                return ResourceManager.GetString("ES_WURDE_KEINE_DATENBANK_AUSGEWAEHLT", resourceCulture);
            }
        }
        
        public static string ES_WURDE_KEINE_DATENBANK_GEWAEHLT {
            get {
                return ResourceManager.GetString("ES_WURDE_KEINE_DATENBANK_GEWAEHLT", resourceCulture);
            }
        }
        
        public static string ES_WURDE_KEINE_REPORTDATEI_GEWAEHLT {
            get {
                return ResourceManager.GetString("ES_WURDE_KEINE_REPORTDATEI_GEWAEHLT", resourceCulture);
            }
        }
        
        public static string ES_WURDE_KEINE_VORLAGE_AUSGEWAHELT {
            get {
                return ResourceManager.GetString("ES_WURDE_KEINE_VORLAGE_AUSGEWAHELT", resourceCulture);
            }
        }
        
        public static string ES_WURDEN {
            get {
                return ResourceManager.GetString("ES_WURDEN", resourceCulture);
            }
        }
        
        public static string ES_WURDEN_KEINE_EINTRAEGE_GEFUNDEN {
            get {
                return ResourceManager.GetString("ES_WURDEN_KEINE_EINTRAEGE_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string ES_WURDEN_X_DATENSAETZE_AUS_DER_DATENBANK_GELOESCHT {
            get {
                return ResourceManager.GetString("ES_WURDEN_X_DATENSAETZE_AUS_DER_DATENBANK_GELOESCHT", resourceCulture);
            }
        }
        
        public static string ES_WURDEN_X_KOPIEN_ERFOLGREICH_GEDRUCKT {
            get {
                return ResourceManager.GetString("ES_WURDEN_X_KOPIEN_ERFOLGREICH_GEDRUCKT", resourceCulture);
            }
        }
        
        public static string ES_WURDEN_X_RECHNUNGEN_FUER_DEN_MAHNLAUF_AUSGEWAEHLT_USW {
            get {
                return ResourceManager.GetString("ES_WURDEN_X_RECHNUNGEN_FUER_DEN_MAHNLAUF_AUSGEWAEHLT_USW", resourceCulture);
            }
        }
        
        public static string ETIKETT {
            get {
                return ResourceManager.GetString("ETIKETT", resourceCulture);
            }
        }
        
        public static string ETIKETT_DRUCKEN {
            get {
                return ResourceManager.GetString("ETIKETT_DRUCKEN", resourceCulture);
            }
        }
        
        public static string EXCEL {
            get {
                return ResourceManager.GetString("EXCEL", resourceCulture);
            }
        }
        
        public static string EXCEL_XLS {
            get {
                return ResourceManager.GetString("EXCEL_XLS", resourceCulture);
            }
        }
        
        public static string EXPERT_DESIGNER {
            get {
                return ResourceManager.GetString("EXPERT_DESIGNER", resourceCulture);
            }
        }
        
        public static string EXPORT {
            get {
                return ResourceManager.GetString("EXPORT", resourceCulture);
            }
        }
        
        public static string EXPORT_IN_BR_PDF_ODER_XLS {
            get {
                return ResourceManager.GetString("EXPORT_IN_BR_PDF_ODER_XLS", resourceCulture);
            }
        }
        
        public static string EXPORT_STARTEN {
            get {
                return ResourceManager.GetString("EXPORT_STARTEN", resourceCulture);
            }
        }
        
        public static string EXPORTART {
            get {
                return ResourceManager.GetString("EXPORTART", resourceCulture);
            }
        }
        
        public static string EXPORTIEREN {
            get {
                return ResourceManager.GetString("EXPORTIEREN", resourceCulture);
            }
        }
        
        public static string EXTRATEXT {
            get {
                return ResourceManager.GetString("EXTRATEXT", resourceCulture);
            }
        }
        
        public static string FAELLIG_AM {
            get {
                return ResourceManager.GetString("FAELLIG_AM", resourceCulture);
            }
        }
        
        public static string FAELLIG_NACH {
            get {
                return ResourceManager.GetString("FAELLIG_NACH", resourceCulture);
            }
        }
        
        public static string FAELLIGKEIT_ANZEIGEN {
            get {
                return ResourceManager.GetString("FAELLIGKEIT_ANZEIGEN", resourceCulture);
            }
        }
        
        public static string FAELLIGKEITSDATUM {
            get {
                return ResourceManager.GetString("FAELLIGKEITSDATUM", resourceCulture);
            }
        }
        
        public static string FAELLIGKEITSDATUM_ANZEIGEN {
            get {
                return ResourceManager.GetString("FAELLIGKEITSDATUM_ANZEIGEN", resourceCulture);
            }
        }
        
        public static string FALLS_DIES_MARKIERT_IST_TEILRECHNUNGEN {
            get {
                return ResourceManager.GetString("FALLS_DIES_MARKIERT_IST_TEILRECHNUNGEN", resourceCulture);
            }
        }
        
        public static string FALLS_SIE_DIE_GESAMTKOSTEN_VERRECHNEN_WOLLEN_USW {
            get {
                return ResourceManager.GetString("FALLS_SIE_DIE_GESAMTKOSTEN_VERRECHNEN_WOLLEN_USW", resourceCulture);
            }
        }
        
        public static string FALSCHE_MODULLISTE_IN_DER_LIZENZDATEI {
            get {
                return ResourceManager.GetString("FALSCHE_MODULLISTE_IN_DER_LIZENZDATEI", resourceCulture);
            }
        }
        
        public static string FARBAUSWAHL {
            get {
                return ResourceManager.GetString("FARBAUSWAHL", resourceCulture);
            }
        }
        
        public static string FARBVERLAUF_ANFANG {
            get {
                return ResourceManager.GetString("FARBVERLAUF_ANFANG", resourceCulture);
            }
        }
        
        public static string FARBVERLAUF_ENDE {
            get {
                return ResourceManager.GetString("FARBVERLAUF_ENDE", resourceCulture);
            }
        }
        
        public static string FAX {
            get {
                return ResourceManager.GetString("FAX", resourceCulture);
            }
        }
        
        public static string FEBRUAR {
            get {
                return ResourceManager.GetString("FEBRUAR", resourceCulture);
            }
        }
        
        public static string FEHLER {
            get {
                return ResourceManager.GetString("FEHLER", resourceCulture);
            }
        }
        
        public static string FEHLER_BEI_DER_ERSTELLUNG_DER_ANZAHLUNGSOBJEKTE {
            get {
                return ResourceManager.GetString("FEHLER_BEI_DER_ERSTELLUNG_DER_ANZAHLUNGSOBJEKTE", resourceCulture);
            }
        }
        
        public static string FEHLER_BEI_DER_MIGRATION {
            get {
                return ResourceManager.GetString("FEHLER_BEI_DER_MIGRATION", resourceCulture);
            }
        }
        
        public static string FEHLER_BEI_EINEM_DATENBANKUPDATE {
            get {
                return ResourceManager.GetString("FEHLER_BEI_EINEM_DATENBANKUPDATE", resourceCulture);
            }
        }
        
        public static string FEHLER_BEIM_ABRUFEN_ALLER_SPEDITEURE {
            get {
                return ResourceManager.GetString("FEHLER_BEIM_ABRUFEN_ALLER_SPEDITEURE", resourceCulture);
            }
        }
        
        public static string FEHLER_BEIM_EXPORT {
            get {
                return ResourceManager.GetString("FEHLER_BEIM_EXPORT", resourceCulture);
            }
        }
        
        public static string FEHLER_BEIM_OEFFNEN_DES_LINKS {
            get {
                return ResourceManager.GetString("FEHLER_BEIM_OEFFNEN_DES_LINKS", resourceCulture);
            }
        }
        
        public static string FEHLER_BEIM_SPEICHERN {
            get {
                return ResourceManager.GetString("FEHLER_BEIM_SPEICHERN", resourceCulture);
            }
        }
        
        public static string FEHLER_EMAILPROGRAMM_STARTEN {
            get {
                return ResourceManager.GetString("FEHLER_EMAILPROGRAMM_STARTEN", resourceCulture);
            }
        }
        
        public static string FEHLERBERICHT_BR_SENDEN {
            get {
                return ResourceManager.GetString("FEHLERBERICHT_BR_SENDEN", resourceCulture);
            }
        }
        
        public static string FEHLERCODE {
            get {
                return ResourceManager.GetString("FEHLERCODE", resourceCulture);
            }
        }
        
        public static string FEHLERNACHRICHT_VOM_SERVER {
            get {
                return ResourceManager.GetString("FEHLERNACHRICHT_VOM_SERVER", resourceCulture);
            }
        }
        
        public static string FEIERTAG_AKTUALISIEREN {
            get {
                return ResourceManager.GetString("FEIERTAG_AKTUALISIEREN", resourceCulture);
            }
        }
        
        public static string FEIERTAGE {
            get {
                return ResourceManager.GetString("FEIERTAGE", resourceCulture);
            }
        }
        
        public static string FELD_HINZUFUEGEN {
            get {
                return ResourceManager.GetString("FELD_HINZUFUEGEN", resourceCulture);
            }
        }
        
        public static string FELDER {
            get {
                return ResourceManager.GetString("FELDER", resourceCulture);
            }
        }
        
        public static string FELDER_ZUWEISEN {
            get {
                return ResourceManager.GetString("FELDER_ZUWEISEN", resourceCulture);
            }
        }
        
        public static string FERNWARTUNG {
            get {
                return ResourceManager.GetString("FERNWARTUNG", resourceCulture);
            }
        }
        
        public static string FERTIG {
            get {
                return ResourceManager.GetString("FERTIG", resourceCulture);
            }
        }
        
        public static string FERTIG_STELLEN_UND_BR_VORSCHAU_AKTUALISIEREN {
            get {
                return ResourceManager.GetString("FERTIG_STELLEN_UND_BR_VORSCHAU_AKTUALISIEREN", resourceCulture);
            }
        }
        
        public static string FERTIGSTELLEN {
            get {
                return ResourceManager.GetString("FERTIGSTELLEN", resourceCulture);
            }
        }
        
        public static string FERTIGSTELLEN_UND_BR_VORSCHAU_AKTUALISIEREN {
            get {
                return ResourceManager.GetString("FERTIGSTELLEN_UND_BR_VORSCHAU_AKTUALISIEREN", resourceCulture);
            }
        }
        
        public static string FETT {
            get {
                return ResourceManager.GetString("FETT", resourceCulture);
            }
        }
        
        public static string FILTER {
            get {
                return ResourceManager.GetString("FILTER", resourceCulture);
            }
        }
        
        public static string FILTER_BEARBEITER {
            get {
                return ResourceManager.GetString("FILTER_BEARBEITER", resourceCulture);
            }
        }
        
        public static string FILTER_DATUM {
            get {
                return ResourceManager.GetString("FILTER_DATUM", resourceCulture);
            }
        }
        
        public static string FILTER_NACH_WIEDERHOLUNGEN {
            get {
                return ResourceManager.GetString("FILTER_NACH_WIEDERHOLUNGEN", resourceCulture);
            }
        }
        
        public static string FILTER_PROVISIONEN {
            get {
                return ResourceManager.GetString("FILTER_PROVISIONEN", resourceCulture);
            }
        }
        
        public static string FILTER_RECHNUNGEN {
            get {
                return ResourceManager.GetString("FILTER_RECHNUNGEN", resourceCulture);
            }
        }
        
        public static string FILTER_STATUS {
            get {
                return ResourceManager.GetString("FILTER_STATUS", resourceCulture);
            }
        }
        
        public static string FINANZAMT {
            get {
                return ResourceManager.GetString("FINANZAMT", resourceCulture);
            }
        }
        
        public static string FINANZEN {
            get {
                return ResourceManager.GetString("FINANZEN", resourceCulture);
            }
        }
        
        public static string FIRMA {
            get {
                return ResourceManager.GetString("FIRMA", resourceCulture);
            }
        }
        
        public static string FIRMENBUCHNR {
            get {
                return ResourceManager.GetString("FIRMENBUCHNR", resourceCulture);
            }
        }
        
        public static string FIRMENDATEN {
            get {
                return ResourceManager.GetString("FIRMENDATEN", resourceCulture);
            }
        }
        
        public static string FIRMENNAME {
            get {
                return ResourceManager.GetString("FIRMENNAME", resourceCulture);
            }
        }
        
        public static string FOLGENDE_EINGABEN_SIND_UNVOLLSTAENDIG {
            get {
                return ResourceManager.GetString("FOLGENDE_EINGABEN_SIND_UNVOLLSTAENDIG", resourceCulture);
            }
        }
        
        public static string FORTLAUFENDE_NUMMER {
            get {
                return ResourceManager.GetString("FORTLAUFENDE_NUMMER", resourceCulture);
            }
        }
        
        public static string FORTLAUFENDE_NUMMER_NICHT_EDITIERBAR {
            get {
                return ResourceManager.GetString("FORTLAUFENDE_NUMMER_NICHT_EDITIERBAR", resourceCulture);
            }
        }
        
        public static string FORTSCHRITT {
            get {
                return ResourceManager.GetString("FORTSCHRITT", resourceCulture);
            }
        }
        
        public static string FORTSCHRITT_X_PROZ {
            get {
                return ResourceManager.GetString("FORTSCHRITT_X_PROZ", resourceCulture);
            }
        }
        
        public static string FORTSETZEN {
            get {
                return ResourceManager.GetString("FORTSETZEN", resourceCulture);
            }
        }
        
        public static string FOTO {
            get {
                return ResourceManager.GetString("FOTO", resourceCulture);
            }
        }
        
        public static string FRACHTBRIEF_DRUCKEN {
            get {
                return ResourceManager.GetString("FRACHTBRIEF_DRUCKEN", resourceCulture);
            }
        }
        
        public static string FRAGE {
            get {
                return ResourceManager.GetString("FRAGE", resourceCulture);
            }
        }
        
        public static string FRAGEZEICHEN {
            get {
                return ResourceManager.GetString("FRAGEZEICHEN", resourceCulture);
            }
        }
        
        public static string FRAU {
            get {
                return ResourceManager.GetString("FRAU", resourceCulture);
            }
        }
        
        public static string FREE_VERSION_STARTEN {
            get {
                return ResourceManager.GetString("FREE_VERSION_STARTEN", resourceCulture);
            }
        }
        
        public static string FREI_HAUS_LIEFERUNG {
            get {
                return ResourceManager.GetString("FREI_HAUS_LIEFERUNG", resourceCulture);
            }
        }
        
        public static string FREITAG {
            get {
                return ResourceManager.GetString("FREITAG", resourceCulture);
            }
        }
        
        public static string FUER_DIE_AUSWAHL_KONNTEN_KEINE_SOLLZEITEN_GEHOLT_WERDEN {
            get {
                return ResourceManager.GetString("FUER_DIE_AUSWAHL_KONNTEN_KEINE_SOLLZEITEN_GEHOLT_WERDEN", resourceCulture);
            }
        }
        
        public static string FUER_DIE_VON_IHNEN_GEWAEHLTE_KOMBINATION_AUS_FILTERN_USW {
            get {
                return ResourceManager.GetString("FUER_DIE_VON_IHNEN_GEWAEHLTE_KOMBINATION_AUS_FILTERN_USW", resourceCulture);
            }
        }
        
        public static string FUER_DIESE_RECHNUNG_PROVISONEN_DENNOCH_STORNIEREN {
            get {
                return ResourceManager.GetString("FUER_DIESE_RECHNUNG_PROVISONEN_DENNOCH_STORNIEREN", resourceCulture);
            }
        }
        
        public static string FUER_JEDEN_LIEFERANTEN_STEHEN_IHNEN_5_ZUSAETZLICHE_USW {
            get {
                return ResourceManager.GetString("FUER_JEDEN_LIEFERANTEN_STEHEN_IHNEN_5_ZUSAETZLICHE_USW", resourceCulture);
            }
        }
        
        public static string FUER_JEDEN_LIEFERANTEN_STEHEN_IHNEN_USW {
            get {
                return ResourceManager.GetString("FUER_JEDEN_LIEFERANTEN_STEHEN_IHNEN_USW", resourceCulture);
            }
        }
        
        public static string FUNKTION {
            get {
                return ResourceManager.GetString("FUNKTION", resourceCulture);
            }
        }
        
        public static string GANZTAEGIG {
            get {
                return ResourceManager.GetString("GANZTAEGIG", resourceCulture);
            }
        }
        
        public static string GEBEN_SIE_EINE_SERIENNUMMER_EIN_UM_USW {
            get {
                return ResourceManager.GetString("GEBEN_SIE_EINE_SERIENNUMMER_EIN_UM_USW", resourceCulture);
            }
        }
        
        public static string GEBEN_SIE_HIER_DIE_BESCHREIBUNG_DER_OBERSTEN_POSITION_USW {
            get {
                return ResourceManager.GetString("GEBEN_SIE_HIER_DIE_BESCHREIBUNG_DER_OBERSTEN_POSITION_USW", resourceCulture);
            }
        }
        
        public static string GEBEN_SIE_HIER_EINEN_BETRAG_EIN {
            get {
                return ResourceManager.GetString("GEBEN_SIE_HIER_EINEN_BETRAG_EIN", resourceCulture);
            }
        }
        
        public static string GEBEN_SIE_NAMEN_FUER_MANDANTEN_EIN {
            get {
                return ResourceManager.GetString("GEBEN_SIE_NAMEN_FUER_MANDANTEN_EIN", resourceCulture);
            }
        }
        
        public static string GEBURTSDATUM {
            get {
                return ResourceManager.GetString("GEBURTSDATUM", resourceCulture);
            }
        }
        
        public static string GELDVERKEHR {
            get {
                return ResourceManager.GetString("GELDVERKEHR", resourceCulture);
            }
        }
        
        public static string GELOESCHT_WERDEN {
            get {
                return ResourceManager.GetString("GELOESCHT_WERDEN", resourceCulture);
            }
        }
        
        public static string GENEHMIGEN {
            get {
                return ResourceManager.GetString("GENEHMIGEN", resourceCulture);
            }
        }
        
        public static string GES_SUMME_BRUTTO {
            get {
                return ResourceManager.GetString("GES_SUMME_BRUTTO", resourceCulture);
            }
        }
        
        public static string GES_SUMME_NETTO {
            get {
                return ResourceManager.GetString("GES_SUMME_NETTO", resourceCulture);
            }
        }
        
        public static string GESAMTE_MENGE_ABZIEHEN {
            get {
                return ResourceManager.GetString("GESAMTE_MENGE_ABZIEHEN", resourceCulture);
            }
        }
        
        public static string GESAMTE_RECHNUNG_BEZAHLT {
            get {
                return ResourceManager.GetString("GESAMTE_RECHNUNG_BEZAHLT", resourceCulture);
            }
        }
        
        public static string GESAMTKOSTEN {
            get {
                return ResourceManager.GetString("GESAMTKOSTEN", resourceCulture);
            }
        }
        
        public static string GESAMTKOSTEN_VERRECHNEN {
            get {
                return ResourceManager.GetString("GESAMTKOSTEN_VERRECHNEN", resourceCulture);
            }
        }
        
        public static string GESAMTRECHNUNG {
            get {
                return ResourceManager.GetString("GESAMTRECHNUNG", resourceCulture);
            }
        }
        
        public static string GESAMTSTUNDEN {
            get {
                return ResourceManager.GetString("GESAMTSTUNDEN", resourceCulture);
            }
        }
        
        public static string GESAMTSTUNDEN_PLUS_MINUS_X_STUNDEN {
            get {
                return ResourceManager.GetString("GESAMTSTUNDEN_PLUS_MINUS_X_STUNDEN", resourceCulture);
            }
        }
        
        public static string GESAMTSTUNDEN_X_STUNDEN {
            get {
                return ResourceManager.GetString("GESAMTSTUNDEN_X_STUNDEN", resourceCulture);
            }
        }
        
        public static string GESAMTSTUNDEN_X_UEBERSTUNDEN {
            get {
                return ResourceManager.GetString("GESAMTSTUNDEN_X_UEBERSTUNDEN", resourceCulture);
            }
        }
        
        public static string GESCHLOSSEN {
            get {
                return ResourceManager.GetString("GESCHLOSSEN", resourceCulture);
            }
        }
        
        public static string GEWAEHLTE_VERZEICHNIS_GIBT_BEREITS_WELLENEX {
            get {
                return ResourceManager.GetString("GEWAEHLTE_VERZEICHNIS_GIBT_BEREITS_WELLENEX", resourceCulture);
            }
        }
        
        public static string GEWICHT {
            get {
                return ResourceManager.GetString("GEWICHT", resourceCulture);
            }
        }
        
        public static string GEWINN {
            get {
                return ResourceManager.GetString("GEWINN", resourceCulture);
            }
        }
        
        public static string GRUND {
            get {
                return ResourceManager.GetString("GRUND", resourceCulture);
            }
        }
        
        public static string GRUND_MUSS_ANGEGEBEN_WERDEN {
            get {
                return ResourceManager.GetString("GRUND_MUSS_ANGEGEBEN_WERDEN", resourceCulture);
            }
        }
        
        public static string GRUPPE {
            get {
                return ResourceManager.GetString("GRUPPE", resourceCulture);
            }
        }
        
        public static string GRUPPE_FILTERN {
            get {
                return ResourceManager.GetString("GRUPPE_FILTERN", resourceCulture);
            }
        }
        
        public static string GRUPPEN {
            get {
                return ResourceManager.GetString("GRUPPEN", resourceCulture);
            }
        }
        
        public static string GUELTIGE_ORDNER_NETZWERKEINSTELLUNGEN {
            get {
                return ResourceManager.GetString("GUELTIGE_ORDNER_NETZWERKEINSTELLUNGEN", resourceCulture);
            }
        }
        
        public static string GUTSCHRIFT {
            get {
                return ResourceManager.GetString("GUTSCHRIFT", resourceCulture);
            }
        }
        
        public static string GUTSCHRIFT_SUCHEN {
            get {
                return ResourceManager.GetString("GUTSCHRIFT_SUCHEN", resourceCulture);
            }
        }
        
        public static string GUTSCHRIFTEN {
            get {
                return ResourceManager.GetString("GUTSCHRIFTEN", resourceCulture);
            }
        }
        
        public static string HANDBUCH {
            get {
                return ResourceManager.GetString("HANDBUCH", resourceCulture);
            }
        }
        
        public static string HANDBUCH_BR_OEFFNEN {
            get {
                return ResourceManager.GetString("HANDBUCH_BR_OEFFNEN", resourceCulture);
            }
        }
        
        public static string HANDBUCH_OEFFNEN {
            get {
                return ResourceManager.GetString("HANDBUCH_OEFFNEN", resourceCulture);
            }
        }
        
        public static string HAUPTDATENBANK_DUPLIZIEREN {
            get {
                return ResourceManager.GetString("HAUPTDATENBANK_DUPLIZIEREN", resourceCulture);
            }
        }
        
        public static string HAUPTVERSION {
            get {
                return ResourceManager.GetString("HAUPTVERSION", resourceCulture);
            }
        }
        
        public static string HAUSNUMMER {
            get {
                return ResourceManager.GetString("HAUSNUMMER", resourceCulture);
            }
        }
        
        public static string HEADER {
            get {
                return ResourceManager.GetString("HEADER", resourceCulture);
            }
        }
        
        public static string HELP_OPEN {
            get {
                return ResourceManager.GetString("HELP_OPEN", resourceCulture);
            }
        }
        
        public static string HERR {
            get {
                return ResourceManager.GetString("HERR", resourceCulture);
            }
        }
        
        public static string HERZLICH_WILLKOMMEN {
            get {
                return ResourceManager.GetString("HERZLICH_WILLKOMMEN", resourceCulture);
            }
        }
        
        public static string HERZLICH_WILLKOMMEN_BEI_WELLENEX_LAND_USW {
            get {
                return ResourceManager.GetString("HERZLICH_WILLKOMMEN_BEI_WELLENEX_LAND_USW", resourceCulture);
            }
        }
        
        public static string HEUTE {
            get {
                return ResourceManager.GetString("HEUTE", resourceCulture);
            }
        }
        
        public static string HIER_DEN_FEHLERCODE_AUSWERFEN {
            get {
                return ResourceManager.GetString("HIER_DEN_FEHLERCODE_AUSWERFEN", resourceCulture);
            }
        }
        
        public static string HIER_EINGEGEBENE_DATEN_SIND_AUF_ALLEN_DRUCKVORLAGEN_GLEICH_USW {
            get {
                return ResourceManager.GetString("HIER_EINGEGEBENE_DATEN_SIND_AUF_ALLEN_DRUCKVORLAGEN_GLEICH_USW", resourceCulture);
            }
        }
        
        public static string HIER_KOENNEN_SIE_DIE_REIHENFOLGE_DER_BEREITS_USW {
            get {
                return ResourceManager.GetString("HIER_KOENNEN_SIE_DIE_REIHENFOLGE_DER_BEREITS_USW", resourceCulture);
            }
        }
        
        public static string HIER_KOENNEN_SIE_OPTINALE_MODULE_BESTELLEN_STAT {
            get {
                return ResourceManager.GetString("HIER_KOENNEN_SIE_OPTINALE_MODULE_BESTELLEN_STAT", resourceCulture);
            }
        }
        
        public static string HIER_MUSS_EINE_DEZIMALZAHL_EINGEGEBEN_WERDEN {
            get {
                return ResourceManager.GetString("HIER_MUSS_EINE_DEZIMALZAHL_EINGEGEBEN_WERDEN", resourceCulture);
            }
        }
    }
}
