namespace WelleNex._Resources.Languages {
    public partial class Strings {
        
        public static string HIER_ONLINE_DATENBANK_HERUNTERLADEN {
            get {
                return ResourceManager.GetString("HIER_ONLINE_DATENBANK_HERUNTERLADEN", resourceCulture);
            }
        }
        
        public static string HILFE {
            get {
                return ResourceManager.GetString("HILFE", resourceCulture);
            }
        }
        
        public static string HINWEIS {
            get {
                return ResourceManager.GetString("HINWEIS", resourceCulture);
            }
        }
        
        public static string HINZUFUEGEN {
            get {
                return ResourceManager.GetString("HINZUFUEGEN", resourceCulture);
            }
        }
        
        public static string HINZUGEFUEGT {
            get {
                return ResourceManager.GetString("HINZUGEFUEGT", resourceCulture);
            }
        }
        
        public static string HOCHZAEHLSYSTEM_DOKUMENTE_WARNING {
            get {
                return ResourceManager.GetString("HOCHZAEHLSYSTEM_DOKUMENTE_WARNING", resourceCulture);
            }
        }
        
        public static string HOEHE {
            get {
                return ResourceManager.GetString("HOEHE", resourceCulture);
            }
        }
        
        public static string HOMEPAGE {
            get {
                return ResourceManager.GetString("HOMEPAGE", resourceCulture);
            }
        }
        
        public static string HOMEPAGE_BESUCHEN {
            get {
                return ResourceManager.GetString("HOMEPAGE_BESUCHEN", resourceCulture);
            }
        }
        
        public static string HOMEPAGE_WELLENEX_AT {
            get {
                return ResourceManager.GetString("HOMEPAGE_WELLENEX_AT", resourceCulture);
            }
        }
        
        public static string HOMEPAGE_WELLENEX_ch {
            get {
                return ResourceManager.GetString("HOMEPAGE_WELLENEX_ch", resourceCulture);
            }
        }
        
        public static string HOMEPAGE_WELLENEX_DE {
            get {
                return ResourceManager.GetString("HOMEPAGE_WELLENEX_DE", resourceCulture);
            }
        }
        
        public static string HOST {
            get {
                return ResourceManager.GetString("HOST", resourceCulture);
            }
        }
        
        public static string HTML_EMAIL {
            get {
                return ResourceManager.GetString("HTML_EMAIL", resourceCulture);
            }
        }
        
        public static string IBAN {
            get {
                return ResourceManager.GetString("IBAN", resourceCulture);
            }
        }
        
        public static string ICH_ERHALTE_DEN_BETRAG {
            get {
                return ResourceManager.GetString("ICH_ERHALTE_DEN_BETRAG", resourceCulture);
            }
        }
        
        public static string ICH_HABE_EINE_SERIENNUMMER_UND_MOECHTE_AKTIVIEREN {
            get {
                return ResourceManager.GetString("ICH_HABE_EINE_SERIENNUMMER_UND_MOECHTE_AKTIVIEREN", resourceCulture);
            }
        }
        
        public static string ICH_MOCHTE_NEUE_UND_BESTEHENDE_DATEN_IMPORTIEREN_AKTUALISIEREN {
            get {
                return ResourceManager.GetString("ICH_MOCHTE_NEUE_UND_BESTEHENDE_DATEN_IMPORTIEREN_AKTUALISIEREN", resourceCulture);
            }
        }
        
        public static string ICH_MOECHTE_BESTEHENDE_DATEN_AKTUALISIEREN {
            get {
                return ResourceManager.GetString("ICH_MOECHTE_BESTEHENDE_DATEN_AKTUALISIEREN", resourceCulture);
            }
        }
        
        public static string ICH_MOECHTE_WELLENEX_TESTEN {
            get {
                return ResourceManager.GetString("ICH_MOECHTE_WELLENEX_TESTEN", resourceCulture);
            }
        }
        
        public static string ICH_MOECHTE_NEUE_DATEN_IMPORTIEREN {
            get {
                return ResourceManager.GetString("ICH_MOECHTE_NEUE_DATEN_IMPORTIEREN", resourceCulture);
            }
        }
        
        public static string ICH_ZAHLE_DEN_BETRAG {
            get {
                return ResourceManager.GetString("ICH_ZAHLE_DEN_BETRAG", resourceCulture);
            }
        }
        
        public static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        public static string IHR_FEIERTAG_KONNTE_NICHT_AKTUALISIERT_WERDEN {
            get {
                return ResourceManager.GetString("IHR_FEIERTAG_KONNTE_NICHT_AKTUALISIERT_WERDEN", resourceCulture);
            }
        }
        
        public static string IHR_FEIERTAG_KONNTE_NICHT_ANGELEGT_WERDEN {
            get {
                return ResourceManager.GetString("IHR_FEIERTAG_KONNTE_NICHT_ANGELEGT_WERDEN", resourceCulture);
            }
        }
        
        public static string IHR_NAME {
            get {
                return ResourceManager.GetString("IHR_NAME", resourceCulture);
            }
        }
        
        public static string IHRE_AENDERUNGEN_KONNTEN_NICHT_UEBERNOMMEN_WERDEN {
            get {
                return ResourceManager.GetString("IHRE_AENDERUNGEN_KONNTEN_NICHT_UEBERNOMMEN_WERDEN", resourceCulture);
            }
        }
        
        public static string IHRE_AUSWAHL_HAT_EINEN_UNBEKANNTEN_FEHLER_AUSGELOEST {
            get {
                return ResourceManager.GetString("IHRE_AUSWAHL_HAT_EINEN_UNBEKANNTEN_FEHLER_AUSGELOEST", resourceCulture);
            }
        }
        
        public static string IHRE_EMAILADRESSE {
            get {
                return ResourceManager.GetString("IHRE_EMAILADRESSE", resourceCulture);
            }
        }
        
        public static string IHRE_MAHNUNG_WURDE_ERFOLGREICH_VERSENDET_USW {
            get {
                return ResourceManager.GetString("IHRE_MAHNUNG_WURDE_ERFOLGREICH_VERSENDET_USW", resourceCulture);
            }
        }
        
        public static string IM_ERHALTENEN_BETRAG_SIND_INKLUDIERT {
            get {
                return ResourceManager.GetString("IM_ERHALTENEN_BETRAG_SIND_INKLUDIERT", resourceCulture);
            }
        }
        
        public static string IM_HINTERGRUND_WERDEN_NOCH_DATEN_VERARBEITET {
            get {
                return ResourceManager.GetString("IM_HINTERGRUND_WERDEN_NOCH_DATEN_VERARBEITET", resourceCulture);
            }
        }
        
        public static string IM_NACHRICHTENTEXT_KOENNEN_VERSCHIEDENE_USW {
            get {
                return ResourceManager.GetString("IM_NACHRICHTENTEXT_KOENNEN_VERSCHIEDENE_USW", resourceCulture);
            }
        }
        
        public static string IMPORT {
            get {
                return ResourceManager.GetString("IMPORT", resourceCulture);
            }
        }
        
        public static string IN_DER_SPALTE {
            get {
                return ResourceManager.GetString("IN_DER_SPALTE", resourceCulture);
            }
        }
        
        public static string INFO {
            get {
                return ResourceManager.GetString("INFO", resourceCulture);
            }
        }
        
        public static string INFO_DATEI_LOESCHEN {
            get {
                return ResourceManager.GetString("INFO_DATEI_LOESCHEN", resourceCulture);
            }
        }
        
        public static string INFORMATION {
            get {
                return ResourceManager.GetString("INFORMATION", resourceCulture);
            }
        }
        
        public static string ING {
            get {
                return ResourceManager.GetString("ING", resourceCulture);
            }
        }
        
        public static string INHABER {
            get {
                return ResourceManager.GetString("INHABER", resourceCulture);
            }
        }
        
        public static string INHALT {
            get {
                return ResourceManager.GetString("INHALT", resourceCulture);
            }
        }
        
        public static string INKASSO_BUERO {
            get {
                return ResourceManager.GetString("INKASSO_BUERO", resourceCulture);
            }
        }
        
        public static string INSGESAMT {
            get {
                return ResourceManager.GetString("INSGESAMT", resourceCulture);
            }
        }
        
        public static string INSTALLATION {
            get {
                return ResourceManager.GetString("INSTALLATION", resourceCulture);
            }
        }
        
        public static string INSTALLATION_NETZWERK {
            get {
                return ResourceManager.GetString("INSTALLATION_NETZWERK", resourceCulture);
            }
        }
        
        public static string INTERNET_BROWSER {
            get {
                return ResourceManager.GetString("INTERNET_BROWSER", resourceCulture);
            }
        }
        
        public static string INVENTURLISTE {
            get {
                return ResourceManager.GetString("INVENTURLISTE", resourceCulture);
            }
        }
        
        public static string IST {
            get {
                return ResourceManager.GetString("IST", resourceCulture);
            }
        }
        
        public static string IST_BEREITS_4_MAL_GEMHNT_WORDEN {
            get {
                return ResourceManager.GetString("IST_BEREITS_4_MAL_GEMHNT_WORDEN", resourceCulture);
            }
        }
        
        public static string IST_EIN_FEHLER_AUFGERTETEN {
            get {
                return ResourceManager.GetString("IST_EIN_FEHLER_AUFGERTETEN", resourceCulture);
            }
        }
        
        public static string IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string IST_NICHT_VORHANDEN {
            get {
                return ResourceManager.GetString("IST_NICHT_VORHANDEN", resourceCulture);
            }
        }
        
        public static string IST_SCHREIBGESCHUETZT_BITTE_ENTFERNEN_USW {
            get {
                return ResourceManager.GetString("IST_SCHREIBGESCHUETZT_BITTE_ENTFERNEN_USW", resourceCulture);
            }
        }
        
        public static string IST_VON_ANDEREM_COMPUTER {
            get {
                return ResourceManager.GetString("IST_VON_ANDEREM_COMPUTER", resourceCulture);
            }
        }
        
        public static string JA {
            get {
                return ResourceManager.GetString("JA", resourceCulture);
            }
        }
        
        public static string JAEHRLICH {
            get {
                return ResourceManager.GetString("JAEHRLICH", resourceCulture);
            }
        }
        
        public static string JAHR {
            get {
                return ResourceManager.GetString("JAHR", resourceCulture);
            }
        }
        
        public static string JAHRE {
            get {
                return ResourceManager.GetString("JAHRE", resourceCulture);
            }
        }
        
        public static string JAHRENSÜBERBLICK {
            get {
                return ResourceManager.GetString("JAHRENSÜBERBLICK", resourceCulture);
            }
        }
        
        public static string JAHRESUEBERSICHT {
            get {
                return ResourceManager.GetString("JAHRESUEBERSICHT", resourceCulture);
            }
        }
        
        public static string JANUAR {
            get {
                return ResourceManager.GetString("JANUAR", resourceCulture);
            }
        }
        
        public static string JETZT_DRUCKEN {
            get {
                return ResourceManager.GetString("JETZT_DRUCKEN", resourceCulture);
            }
        }
        
        public static string JETZT_KAUFEN {
            get {
                return ResourceManager.GetString("JETZT_KAUFEN", resourceCulture);
            }
        }
        
        public static string JETZT_MAHNEN {
            get {
                return ResourceManager.GetString("JETZT_MAHNEN", resourceCulture);
            }
        }
        
        public static string JETZT_VERRECHNEN {
            get {
                return ResourceManager.GetString("JETZT_VERRECHNEN", resourceCulture);
            }
        }
        
        public static string JULI {
            get {
                return ResourceManager.GetString("JULI", resourceCulture);
            }
        }
        
        public static string JUNI {
            get {
                return ResourceManager.GetString("JUNI", resourceCulture);
            }
        }
        
        public static string KALKULATION {
            get {
                return ResourceManager.GetString("KALKULATION", resourceCulture);
            }
        }
        
        public static string KAPITEL_ANZEIGEN {
            get {
                return ResourceManager.GetString("KAPITEL_ANZEIGEN", resourceCulture);
            }
        }
        
        public static string KAPITELNAME {
            get {
                return ResourceManager.GetString("KAPITELNAME", resourceCulture);
            }
        }
        
        public static string KASSEN_BEARBEITEN {
            get {
                return ResourceManager.GetString("KASSEN_BEARBEITEN", resourceCulture);
            }
        }
        
        public static string KASSENBUCH {
            get {
                return ResourceManager.GetString("KASSENBUCH", resourceCulture);
            }
        }
        
        public static string KASSENBUCH_AUSGABEN_BUCHUNGS_TEXT {
            get {
                return ResourceManager.GetString("KASSENBUCH_AUSGABEN_BUCHUNGS_TEXT", resourceCulture);
            }
        }
        
        public static string KASSENBUCH_BUCHUNG_KONNTE_NICHT_DURCHGEFUEHRT_WERDEN_AUFGRUND_KEINE_MWST {
            get {
                return ResourceManager.GetString("KASSENBUCH_BUCHUNG_KONNTE_NICHT_DURCHGEFUEHRT_WERDEN_AUFGRUND_KEINE_MWST", resourceCulture);
            }
        }
        
        public static string KASSENBUCH_BUCHUNG_KONNTE_NICHT_DURCHGEFUEHRT_WERDEN_AUFGRUND_MWST {
            get {
                return ResourceManager.GetString("KASSENBUCH_BUCHUNG_KONNTE_NICHT_DURCHGEFUEHRT_WERDEN_AUFGRUND_MWST", resourceCulture);
            }
        }
        
        public static string KASSENBUCHEINTRAGID {
            get {
                return ResourceManager.GetString("KASSENBUCHEINTRAGID", resourceCulture);
            }
        }
        
        public static string KASSENNAME {
            get {
                return ResourceManager.GetString("KASSENNAME", resourceCulture);
            }
        }
        
        public static string KASSENSTAND {
            get {
                return ResourceManager.GetString("KASSENSTAND", resourceCulture);
            }
        }
        
        public static string KASSENSTAND_X {
            get {
                return ResourceManager.GetString("KASSENSTAND_X", resourceCulture);
            }
        }
        
        public static string KASSENTAND_X {
            get {
                return ResourceManager.GetString("KASSENTAND_X", resourceCulture);
            }
        }
        
        public static string KATEGORIE {
            get {
                return ResourceManager.GetString("KATEGORIE", resourceCulture);
            }
        }
        
        public static string KAUFEN {
            get {
                return ResourceManager.GetString("KAUFEN", resourceCulture);
            }
        }
        
        public static string KB_KANN_NUN_IM_NETZWERK_BETRIEBEN_WERDEN {
            get {
                return ResourceManager.GetString("KB_KANN_NUN_IM_NETZWERK_BETRIEBEN_WERDEN", resourceCulture);
            }
        }
        
        public static string KBO_KANN_IHRE_EMAILS_DIREKT_USW {
            get {
                return ResourceManager.GetString("KBO_KANN_IHRE_EMAILS_DIREKT_USW", resourceCulture);
            }
        }
        
        public static string KBO_NOCH_X_TAGE_TESTEN {
            get {
                return ResourceManager.GetString("KBO_NOCH_X_TAGE_TESTEN", resourceCulture);
            }
        }
        
        public static string KEIN_DATUM {
            get {
                return ResourceManager.GetString("KEIN_DATUM", resourceCulture);
            }
        }
        
        public static string KEIN_GELDVERKEHR {
            get {
                return ResourceManager.GetString("KEIN_GELDVERKEHR", resourceCulture);
            }
        }
        
        public static string KEIN_GRUPPENFILTER {
            get {
                return ResourceManager.GetString("KEIN_GRUPPENFILTER", resourceCulture);
            }
        }
        
        public static string KEIN_GUELTIGES_KB2014_BACKUP {
            get {
                return ResourceManager.GetString("KEIN_GUELTIGES_KB2014_BACKUP", resourceCulture);
            }
        }
        
        public static string KEIN_JAHRESFILTER {
            get {
                return ResourceManager.GetString("KEIN_JAHRESFILTER", resourceCulture);
            }
        }
        
        public static string KEIN_NAME_ZUGEWIESEN {
            get {
                return ResourceManager.GetString("KEIN_NAME_ZUGEWIESEN", resourceCulture);
            }
        }
        
        public static string KEIN_STATUS {
            get {
                return ResourceManager.GetString("KEIN_STATUS", resourceCulture);
            }
        }
        
        public static string KEIN_TEXT {
            get {
                return ResourceManager.GetString("KEIN_TEXT", resourceCulture);
            }
        }
        
        public static string KEINE_DUBLETTEN_GEFUNDEN {
            get {
                return ResourceManager.GetString("KEINE_DUBLETTEN_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string KEINE_EINTRAEGE_GEFUNDEN {
            get {
                return ResourceManager.GetString("KEINE_EINTRAEGE_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string KEINE_EINTRAEGE_ZUM_LOESCHEN_VORHANDEN {
            get {
                return ResourceManager.GetString("KEINE_EINTRAEGE_ZUM_LOESCHEN_VORHANDEN", resourceCulture);
            }
        }
        
        public static string KEINE_FARBE {
            get {
                return ResourceManager.GetString("KEINE_FARBE", resourceCulture);
            }
        }
        
        public static string KEINE_KUNDENSPEZIFISCHEN_BR_PREISE_UEBERNEHMEN {
            get {
                return ResourceManager.GetString("KEINE_KUNDENSPEZIFISCHEN_BR_PREISE_UEBERNEHMEN", resourceCulture);
            }
        }
        
        public static string KEINE_MAHNUNG {
            get {
                return ResourceManager.GetString("KEINE_MAHNUNG", resourceCulture);
            }
        }
        
        public static string KEINE_MWST {
            get {
                return ResourceManager.GetString("KEINE_MWST", resourceCulture);
            }
        }
        
        public static string KEINE_OFFENE_RECHNUNG {
            get {
                return ResourceManager.GetString("KEINE_OFFENE_RECHNUNG", resourceCulture);
            }
        }
        
        public static string KEINE_RECHNUNG_ZU_MAHNEN {
            get {
                return ResourceManager.GetString("KEINE_RECHNUNG_ZU_MAHNEN", resourceCulture);
            }
        }
        
        public static string KEINE_SCHREIBERECHTE {
            get {
                return ResourceManager.GetString("KEINE_SCHREIBERECHTE", resourceCulture);
            }
        }
        
        public static string KEINE_SCHREIBERECHTE_IM_AUSGEWAEHLTEN_ORDNER_DATENBANK {
            get {
                return ResourceManager.GetString("KEINE_SCHREIBERECHTE_IM_AUSGEWAEHLTEN_ORDNER_DATENBANK", resourceCulture);
            }
        }
        
        public static string KEINE_SCHREIBRECHTE_AUF_X {
            get {
                return ResourceManager.GetString("KEINE_SCHREIBRECHTE_AUF_X", resourceCulture);
            }
        }
        
        public static string KEINE_TAETIGKEIT_DURCHFUEHREN {
            get {
                return ResourceManager.GetString("KEINE_TAETIGKEIT_DURCHFUEHREN", resourceCulture);
            }
        }
        
        public static string KEINE_VAT {
            get {
                return ResourceManager.GetString("KEINE_VAT", resourceCulture);
            }
        }
        
        public static string KEINE_VERBINDUNG_ZU_AKTIVIERUNGSSERVER {
            get {
                return ResourceManager.GetString("KEINE_VERBINDUNG_ZU_AKTIVIERUNGSSERVER", resourceCulture);
            }
        }
        
        public static string KEINE_ZEIT_ZUM_EINRICHTEN_DER_DRUCKVORLAGE {
            get {
                return ResourceManager.GetString("KEINE_ZEIT_ZUM_EINRICHTEN_DER_DRUCKVORLAGE", resourceCulture);
            }
        }
        
        public static string KENNWORT {
            get {
                return ResourceManager.GetString("KENNWORT", resourceCulture);
            }
        }
        
        public static string KENNWORT_AENDERN {
            get {
                return ResourceManager.GetString("KENNWORT_AENDERN", resourceCulture);
            }
        }
        
        public static string KG {
            get {
                return ResourceManager.GetString("KG", resourceCulture);
            }
        }
        
        public static string WELLENEX {
            get {
                return ResourceManager.GetString("WELLENEX", resourceCulture);
            }
        }
        
        public static string WELLENEX_AKTIVIERUNG {
            get {
                return ResourceManager.GetString("WELLENEX_AKTIVIERUNG", resourceCulture);
            }
        }
        
        public static string WELLENEX_BR_ERWEITERN {
            get {
                return ResourceManager.GetString("WELLENEX_BR_ERWEITERN", resourceCulture);
            }
        }
        
        public static string WELLENEX_DOKUMENT {
            get {
                return ResourceManager.GetString("WELLENEX_DOKUMENT", resourceCulture);
            }
        }
        
        public static string WELLENEX_ERWEITERN {
            get {
                return ResourceManager.GetString("WELLENEX_ERWEITERN", resourceCulture);
            }
        }
        
        public static string WELLENEX_KAUFEN {
            get {
                return ResourceManager.GetString("WELLENEX_KAUFEN", resourceCulture);
            }
        }
        
        public static string WELLENEX_ONLINE {
            get {
                return ResourceManager.GetString("WELLENEX_ONLINE", resourceCulture);
            }
        }
        
        public static string WELLENEX_PREMIUM {
            get {
                return ResourceManager.GetString("WELLENEX_PREMIUM", resourceCulture);
            }
        }
        
        public static string WELLENEX_WIRD_GESTARTET {
            get {
                return ResourceManager.GetString("WELLENEX_WIRD_GESTARTET", resourceCulture);
            }
        }
        
        public static string WELLENEX_X_AKTIVIEREN {
            get {
                return ResourceManager.GetString("WELLENEX_X_AKTIVIEREN", resourceCulture);
            }
        }
        
        public static string WELLENEX_X_TESTEN {
            get {
                return ResourceManager.GetString("WELLENEX_X_TESTEN", resourceCulture);
            }
        }
        
        public static string WELLENEXFARBE1 {
            get {
                return ResourceManager.GetString("WELLENEXFARBE1", resourceCulture);
            }
        }
        
        public static string WELLENEXFARBE2 {
            get {
                return ResourceManager.GetString("WELLENEXFARBE2", resourceCulture);
            }
        }
        
        public static string KINGNOTES_DATEN_AUCH_SPEICHERN {
            get {
                return ResourceManager.GetString("KINGNOTES_DATEN_AUCH_SPEICHERN", resourceCulture);
            }
        }
        
        public static string KLEINSTUNTERNEHMEN_KEINE_VAT {
            get {
                return ResourceManager.GetString("KLEINSTUNTERNEHMEN_KEINE_VAT", resourceCulture);
            }
        }
        
        public static string KLEINSTUNTERNEHMER_REGELUNG {
            get {
                return ResourceManager.GetString("KLEINSTUNTERNEHMER_REGELUNG", resourceCulture);
            }
        }
        
        public static string KLICKEN_SIE_HIER_WENN_SIE_ALLE_ARTIKELDATEN_LOESCHEN_WOLLEN {
            get {
                return ResourceManager.GetString("KLICKEN_SIE_HIER_WENN_SIE_ALLE_ARTIKELDATEN_LOESCHEN_WOLLEN", resourceCulture);
            }
        }
        
        public static string KLICKEN_SIE_HIER_WENN_SIE_ALLE_KUNDENDATEN_LOESCHEN_WOLLEN {
            get {
                return ResourceManager.GetString("KLICKEN_SIE_HIER_WENN_SIE_ALLE_KUNDENDATEN_LOESCHEN_WOLLEN", resourceCulture);
            }
        }
        
        public static string KOMMA {
            get {
                return ResourceManager.GetString("KOMMA", resourceCulture);
            }
        }
        
        public static string KOMMENTAR {
            get {
                return ResourceManager.GetString("KOMMENTAR", resourceCulture);
            }
        }
        
        public static string KOMMENTAR_ALS_BR_ARTIKELBESCHREIBUNG {
            get {
                return ResourceManager.GetString("KOMMENTAR_ALS_BR_ARTIKELBESCHREIBUNG", resourceCulture);
            }
        }
        
        public static string KOMMENTAR_BR_AENDERN {
            get {
                return ResourceManager.GetString("KOMMENTAR_BR_AENDERN", resourceCulture);
            }
        }
        
        public static string KOMMENTAR_BR_ERSTELLEN {
            get {
                return ResourceManager.GetString("KOMMENTAR_BR_ERSTELLEN", resourceCulture);
            }
        }
        
        public static string KOMMENTAR_ZUR_BUCHUNG {
            get {
                return ResourceManager.GetString("KOMMENTAR_ZUR_BUCHUNG", resourceCulture);
            }
        }
        
        public static string KONNTE_DATUM_DER_RECHNUNG_NICHT_ERMITTELN {
            get {
                return ResourceManager.GetString("KONNTE_DATUM_DER_RECHNUNG_NICHT_ERMITTELN", resourceCulture);
            }
        }
        
        public static string KONNTE_NICHT_AKTUALISIERT_WERDEN {
            get {
                return ResourceManager.GetString("KONNTE_NICHT_AKTUALISIERT_WERDEN", resourceCulture);
            }
        }
        
        public static string KONNTE_NICHT_EINGELESEN_WERDEN {
            get {
                return ResourceManager.GetString("KONNTE_NICHT_EINGELESEN_WERDEN", resourceCulture);
            }
        }
        
        public static string KONNTE_NICHT_GEFUNDEN_WERDEN {
            get {
                return ResourceManager.GetString("KONNTE_NICHT_GEFUNDEN_WERDEN", resourceCulture);
            }
        }
        
        public static string KONNTE_NICHT_GESPEICHERT_WERDEN {
            get {
                return ResourceManager.GetString("KONNTE_NICHT_GESPEICHERT_WERDEN", resourceCulture);
            }
        }
        
        public static string KONNTE_UPDATER_NICHT_STARTEN_UEBERPRUEFEN_ETC_AUF_X {
            get {
                return ResourceManager.GetString("KONNTE_UPDATER_NICHT_STARTEN_UEBERPRUEFEN_ETC_AUF_X", resourceCulture);
            }
        }
        
        public static string KONNTE_X_NICHT_NACH_Y_VERSCHIEBEN {
            get {
                return ResourceManager.GetString("KONNTE_X_NICHT_NACH_Y_VERSCHIEBEN", resourceCulture);
            }
        }
        
        public static string KONTAKTPERSON {
            get {
                return ResourceManager.GetString("KONTAKTPERSON", resourceCulture);
            }
        }
        
        public static string KONTO_IBAN {
            get {
                return ResourceManager.GetString("KONTO_IBAN", resourceCulture);
            }
        }
        
        public static string KONTONUMMER {
            get {
                return ResourceManager.GetString("KONTONUMMER", resourceCulture);
            }
        }
        
        public static string KONTROLLIEREN_SIE_BITTE_IHRE_LAGESTAENDE {
            get {
                return ResourceManager.GetString("KONTROLLIEREN_SIE_BITTE_IHRE_LAGESTAENDE", resourceCulture);
            }
        }
        
        public static string KOPIE_AN {
            get {
                return ResourceManager.GetString("KOPIE_AN", resourceCulture);
            }
        }
        
        public static string KOPIE_AN_MICH {
            get {
                return ResourceManager.GetString("KOPIE_AN_MICH", resourceCulture);
            }
        }
        
        public static string KOPIEN_BR_DRUCKEN {
            get {
                return ResourceManager.GetString("KOPIEN_BR_DRUCKEN", resourceCulture);
            }
        }
        
        public static string KOPIEN_ERFOLGREICH_GEDRUCKT {
            get {
                return ResourceManager.GetString("KOPIEN_ERFOLGREICH_GEDRUCKT", resourceCulture);
            }
        }
        
        public static string KOPIERE_AUSGABEN {
            get {
                return ResourceManager.GetString("KOPIERE_AUSGABEN", resourceCulture);
            }
        }
        
        public static string KopiereArtikelBilder {
            get {
                return ResourceManager.GetString("KopiereArtikelBilder", resourceCulture);
            }
        }
        
        public static string KopiereDruckvorlage {
            get {
                return ResourceManager.GetString("KopiereDruckvorlage", resourceCulture);
            }
        }
        
        public static string KopiereMainLeer {
            get {
                return ResourceManager.GetString("KopiereMainLeer", resourceCulture);
            }
        }
        
        public static string KopiereMandantenSettingsDatei {
            get {
                return ResourceManager.GetString("KopiereMandantenSettingsDatei", resourceCulture);
            }
        }
        
        public static string KOPIEREN {
            get {
                return ResourceManager.GetString("KOPIEREN", resourceCulture);
            }
        }
        
        public static string Kopieren_Abgeschlossen {
            get {
                return ResourceManager.GetString("Kopieren_Abgeschlossen", resourceCulture);
            }
        }
        
        public static string KOPIEREN_IN {
            get {
                return ResourceManager.GetString("KOPIEREN_IN", resourceCulture);
            }
        }
        
        public static string KOPIEREN_IN_BR_NEUE_POSITION {
            get {
                return ResourceManager.GetString("KOPIEREN_IN_BR_NEUE_POSITION", resourceCulture);
            }
        }
        
        public static string KOPIEREN_IN_EINE_NEUE_BR_SAMMELRECHNUNG {
            get {
                return ResourceManager.GetString("KOPIEREN_IN_EINE_NEUE_BR_SAMMELRECHNUNG", resourceCulture);
            }
        }
        
        public static string KOPIEREN_IN_EINE_NEUE_BR_SCHLUSSRECHNUNG {
            get {
                return ResourceManager.GetString("KOPIEREN_IN_EINE_NEUE_BR_SCHLUSSRECHNUNG", resourceCulture);
            }
        }
        
        public static string KOPIEREN_IN_X {
            get {
                return ResourceManager.GetString("KOPIEREN_IN_X", resourceCulture);
            }
        }
        
        public static string KopiereNewsletterOrdner {
            get {
                return ResourceManager.GetString("KopiereNewsletterOrdner", resourceCulture);
            }
        }
        
        public static string KopiereProdukteOrdner {
            get {
                return ResourceManager.GetString("KopiereProdukteOrdner", resourceCulture);
            }
        }
        
        public static string KopiereSettingsdatei {
            get {
                return ResourceManager.GetString("KopiereSettingsdatei", resourceCulture);
            }
        }
        
        public static string KopiereTeamworkOrdner {
            get {
                return ResourceManager.GetString("KopiereTeamworkOrdner", resourceCulture);
            }
        }
        
        public static string KOSTEN {
            get {
                return ResourceManager.GetString("KOSTEN", resourceCulture);
            }
        }
        
        public static string KOSTEN_NETZWERK {
            get {
                return ResourceManager.GetString("KOSTEN_NETZWERK", resourceCulture);
            }
        }
        
        public static string KRANKENSTAND {
            get {
                return ResourceManager.GetString("KRANKENSTAND", resourceCulture);
            }
        }
        
        public static string KUERZLICH_VERWENDETE_FARBEN {
            get {
                return ResourceManager.GetString("KUERZLICH_VERWENDETE_FARBEN", resourceCulture);
            }
        }
        
        public static string KUNDE {
            get {
                return ResourceManager.GetString("KUNDE", resourceCulture);
            }
        }
        
        public static string KUNDE_ARTIKEL_ZUWEISEN {
            get {
                return ResourceManager.GetString("KUNDE_ARTIKEL_ZUWEISEN", resourceCulture);
            }
        }
        
        public static string KUNDE_BEARBEITEN {
            get {
                return ResourceManager.GetString("KUNDE_BEARBEITEN", resourceCulture);
            }
        }
        
        public static string KUNDEN {
            get {
                return ResourceManager.GetString("KUNDEN", resourceCulture);
            }
        }
        
        public static string KUNDEN_EDITOR {
            get {
                return ResourceManager.GetString("KUNDEN_EDITOR", resourceCulture);
            }
        }
        
        public static string KUNDENDATEN_AUS_DATENBANK_LADEN {
            get {
                return ResourceManager.GetString("KUNDENDATEN_AUS_DATENBANK_LADEN", resourceCulture);
            }
        }
        
        public static string KUNDENDATEN_AUS_DOKUMENT_KOPIEREN {
            get {
                return ResourceManager.GetString("KUNDENDATEN_AUS_DOKUMENT_KOPIEREN", resourceCulture);
            }
        }
        
        public static string KUNDENDATEN_LEEREN {
            get {
                return ResourceManager.GetString("KUNDENDATEN_LEEREN", resourceCulture);
            }
        }
    }
}
