namespace WelleNex._Resources.Languages {
    public partial class Strings {
        
        public static string DIE_DATEI_X_KONNTE_NICHT_GELOESCHT_WERDEN {
            get {
                return ResourceManager.GetString("DIE_DATEI_X_KONNTE_NICHT_GELOESCHT_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_DATEI_X_KONNTE_NICHT_GESPEICHERT_WERDEN {
            get {
                return ResourceManager.GetString("DIE_DATEI_X_KONNTE_NICHT_GESPEICHERT_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_DATEN_SIND_FEHLERHAFT_ODER_UNVOLLSTAENDIG {
            get {
                return ResourceManager.GetString("DIE_DATEN_SIND_FEHLERHAFT_ODER_UNVOLLSTAENDIG", resourceCulture);
            }
        }
        
        public static string DIE_DATEN_WERDEN_AUFBEREITET {
            get {
                return ResourceManager.GetString("DIE_DATEN_WERDEN_AUFBEREITET", resourceCulture);
            }
        }
        
        public static string DIE_DATENBANK_KONNTE_NICHT_KOPIERT_WERDEN {
            get {
                return ResourceManager.GetString("DIE_DATENBANK_KONNTE_NICHT_KOPIERT_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_DATENBANK_WURDE_NICHT_GEFUNDEN_NETZWERK_USW {
            get {
                return ResourceManager.GetString("DIE_DATENBANK_WURDE_NICHT_GEFUNDEN_NETZWERK_USW", resourceCulture);
            }
        }
        
        public static string DIE_EINGEGEBENE_SERIENNUMMER_IST_NICHT_KORREKT {
            get {
                return ResourceManager.GetString("DIE_EINGEGEBENE_SERIENNUMMER_IST_NICHT_KORREKT", resourceCulture);
            }
        }
        
        public static string DIE_ERECHNUNG_WURDE_ERFOLGREICH_ERSTELLT {
            get {
                return ResourceManager.GetString("DIE_ERECHNUNG_WURDE_ERFOLGREICH_ERSTELLT", resourceCulture);
            }
        }
        
        public static string DIE_FUNKTION_ZUM_VERSENDEN_USW {
            get {
                return ResourceManager.GetString("DIE_FUNKTION_ZUM_VERSENDEN_USW", resourceCulture);
            }
        }
        
        public static string DIE_GEWAEHLTE_ARTNUMMER_IST_VERGEBEN {
            get {
                return ResourceManager.GetString("DIE_GEWAEHLTE_ARTNUMMER_IST_VERGEBEN", resourceCulture);
            }
        }
        
        public static string DIE_GEWAEHLTE_NUMMER_IST_GROESSER_ALS_DIE_FORTLAUFENDE_NUMMER {
            get {
                return ResourceManager.GetString("DIE_GEWAEHLTE_NUMMER_IST_GROESSER_ALS_DIE_FORTLAUFENDE_NUMMER", resourceCulture);
            }
        }
        
        public static string DIE_GEWAEHLTE_SERIENNUMMER_WURDE_BEREITS_EINGETRAGEN {
            get {
                return ResourceManager.GetString("DIE_GEWAEHLTE_SERIENNUMMER_WURDE_BEREITS_EINGETRAGEN", resourceCulture);
            }
        }
        
        public static string DIE_GUTSCHRIFT_KONNTE_NICHT_GELOESCHT_WERDEN {
            get {
                return ResourceManager.GetString("DIE_GUTSCHRIFT_KONNTE_NICHT_GELOESCHT_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_HAUPTVERSION_KANN_NICHT_GELOESCHT_WERDEN {
            get {
                return ResourceManager.GetString("DIE_HAUPTVERSION_KANN_NICHT_GELOESCHT_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_IMPORT_DATENBANK_WURDE_NICHT_GEFUNDEN {
            get {
                return ResourceManager.GetString("DIE_IMPORT_DATENBANK_WURDE_NICHT_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string DIE_WELLENEX_DATENBANK_WURDE_NICHT_GEFUNDE {
            get {
                return ResourceManager.GetString("DIE_WELLENEX_DATENBANK_WURDE_NICHT_GEFUNDE", resourceCulture);
            }
        }
        
        public static string DIE_KUNDENDATEN_SIND_FEHLERHAFT_ODER_UNVOLLSTAENDIG {
            get {
                return ResourceManager.GetString("DIE_KUNDENDATEN_SIND_FEHLERHAFT_ODER_UNVOLLSTAENDIG", resourceCulture);
            }
        }
        
        public static string DIE_LOKALE_DATENBANK_KONNTE_NICHT_GEFUNDEN_WERDEN_USW {
            get {
                return ResourceManager.GetString("DIE_LOKALE_DATENBANK_KONNTE_NICHT_GEFUNDEN_WERDEN_USW", resourceCulture);
            }
        }
        
        public static string DIE_MAHNUNG_DER_RECHNUNG {
            get {
                return ResourceManager.GetString("DIE_MAHNUNG_DER_RECHNUNG", resourceCulture);
            }
        }
        
        public static string DIE_MAHNUNG_KONNTE_NICHT_GESPEICHERT_WERDEN {
            get {
                return ResourceManager.GetString("DIE_MAHNUNG_KONNTE_NICHT_GESPEICHERT_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_NACHRICHT_WURDE_ERFOLGREICH_VERSENDET {
            get {
                return ResourceManager.GetString("DIE_NACHRICHT_WURDE_ERFOLGREICH_VERSENDET", resourceCulture);
            }
        }
        
        public static string DIE_NUMMER_WURDE_BEREITS_VERGEBEN {
            get {
                return ResourceManager.GetString("DIE_NUMMER_WURDE_BEREITS_VERGEBEN", resourceCulture);
            }
        }
        
        public static string DIE_RECHNUNG_IST_BEREITS_ALS_STORNIERT_USW {
            get {
                return ResourceManager.GetString("DIE_RECHNUNG_IST_BEREITS_ALS_STORNIERT_USW", resourceCulture);
            }
        }
        
        public static string DIE_RECHNUNG_KONNTE_NICHT_GELOESCHT_WERDEN {
            get {
                return ResourceManager.GetString("DIE_RECHNUNG_KONNTE_NICHT_GELOESCHT_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_RESOURCE_MIT_DER_ID_X_HAT_EINEN_FEHLER_AUSGELOEST {
            get {
                return ResourceManager.GetString("DIE_RESOURCE_MIT_DER_ID_X_HAT_EINEN_FEHLER_AUSGELOEST", resourceCulture);
            }
        }
        
        public static string DIE_SCHRIFTGROESSE_WURDE_NICHT_ERKANNT {
            get {
                return ResourceManager.GetString("DIE_SCHRIFTGROESSE_WURDE_NICHT_ERKANNT", resourceCulture);
            }
        }
        
        public static string DIE_SOFTWARE_WELLENEX_MOECHTE_SIE_KENNENLERNEN {
            get {
                return ResourceManager.GetString("DIE_SOFTWARE_WELLENEX_MOECHTE_SIE_KENNENLERNEN", resourceCulture);
            }
        }
        
        public static string DIE_STANDARDVORLAGE_MIT_DER_NUMMER_1_KANN_NICHT_GELOESCHT_WERDEN {
            get {
                return ResourceManager.GetString("DIE_STANDARDVORLAGE_MIT_DER_NUMMER_1_KANN_NICHT_GELOESCHT_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_SUMME_ALLER_BUCHUNGEN_DIESER_RECHNUNG_KONNTE_NICHT_ERFASST_WERDEN {
            get {
                return ResourceManager.GetString("DIE_SUMME_ALLER_BUCHUNGEN_DIESER_RECHNUNG_KONNTE_NICHT_ERFASST_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_TAENGLICHE_DATENSICHERUNG_WURDE_GESTARTET_USW {
            get {
                return ResourceManager.GetString("DIE_TAENGLICHE_DATENSICHERUNG_WURDE_GESTARTET_USW", resourceCulture);
            }
        }
        
        public static string DIE_UEBERTRAGUNG_WAR_ERFOLGREICH {
            get {
                return ResourceManager.GetString("DIE_UEBERTRAGUNG_WAR_ERFOLGREICH", resourceCulture);
            }
        }
        
        public static string DIE_VORLAGE {
            get {
                return ResourceManager.GetString("DIE_VORLAGE", resourceCulture);
            }
        }
        
        public static string DIE_VORLAGE_WURDE_ERFOLGREICH_GESPEICHERT {
            get {
                return ResourceManager.GetString("DIE_VORLAGE_WURDE_ERFOLGREICH_GESPEICHERT", resourceCulture);
            }
        }
        
        public static string DIE_VORLAGE_WURDE_GESPEICHERT_SKONTI_ZAHLUNGEN_USW {
            get {
                return ResourceManager.GetString("DIE_VORLAGE_WURDE_GESPEICHERT_SKONTI_ZAHLUNGEN_USW", resourceCulture);
            }
        }
        
        public static string DIE_VORSCHAU_KANN_NICHT_DARGESTELLT_WERDEN {
            get {
                return ResourceManager.GetString("DIE_VORSCHAU_KANN_NICHT_DARGESTELLT_WERDEN", resourceCulture);
            }
        }
        
        public static string DIE_ZEITEN_KONNTEN_FUER_DIESEN_MITARBEITER_NICHT_ABGERUFEN_WERDEN {
            get {
                return ResourceManager.GetString("DIE_ZEITEN_KONNTEN_FUER_DIESEN_MITARBEITER_NICHT_ABGERUFEN_WERDEN", resourceCulture);
            }
        }
        
        public static string DIENSTAG {
            get {
                return ResourceManager.GetString("DIENSTAG", resourceCulture);
            }
        }
        
        public static string DIES_IST_KEINE_SERIENNUMMER_FUER_KBX {
            get {
                return ResourceManager.GetString("DIES_IST_KEINE_SERIENNUMMER_FUER_KBX", resourceCulture);
            }
        }
        
        public static string DIESE_BUCHUNGSNUMMER_WURDE_IN_DIESEM_JAHR_USW {
            get {
                return ResourceManager.GetString("DIESE_BUCHUNGSNUMMER_WURDE_IN_DIESEM_JAHR_USW", resourceCulture);
            }
        }
        
        public static string DIESE_ERINNERUNG_BR_NICHT_MEHR_ANZEIGEN {
            get {
                return ResourceManager.GetString("DIESE_ERINNERUNG_BR_NICHT_MEHR_ANZEIGEN", resourceCulture);
            }
        }
        
        public static string DIESE_FUNKTION_IST_NUR_IN_DEN_USW {
            get {
                return ResourceManager.GetString("DIESE_FUNKTION_IST_NUR_IN_DEN_USW", resourceCulture);
            }
        }
        
        public static string DIESE_FUNKTION_IST_NUR_IN_DEN_VERSIONEN_PREMIUM_UND_ONLINE_VERFUEGBAR {
            get {
                return ResourceManager.GetString("DIESE_FUNKTION_IST_NUR_IN_DEN_VERSIONEN_PREMIUM_UND_ONLINE_VERFUEGBAR", resourceCulture);
            }
        }
        
        public static string DIESE_RECHNUNG_BEREITS_AN_INKASSOBUERO_UEBERMITTELT_USW {
            get {
                return ResourceManager.GetString("DIESE_RECHNUNG_BEREITS_AN_INKASSOBUERO_UEBERMITTELT_USW", resourceCulture);
            }
        }
        
        public static string DIESEN_MITARBEITER_LOESCHEN {
            get {
                return ResourceManager.GetString("DIESEN_MITARBEITER_LOESCHEN", resourceCulture);
            }
        }
        
        public static string DIESER_EINTRAG_KANN_NICHT_GEAENDERT_WERDEN_DA_BEREITS_VERRECHNET {
            get {
                return ResourceManager.GetString("DIESER_EINTRAG_KANN_NICHT_GEAENDERT_WERDEN_DA_BEREITS_VERRECHNET", resourceCulture);
            }
        }
        
        public static string DIESES_VERZEICHNIS_EXISTIERT_NICHT {
            get {
                return ResourceManager.GetString("DIESES_VERZEICHNIS_EXISTIERT_NICHT", resourceCulture);
            }
        }
        
        public static string DIFF {
            get {
                return ResourceManager.GetString("DIFF", resourceCulture);
            }
        }
        
        public static string DISTRIBUTOR__ID {
            get {
                return ResourceManager.GetString("DISTRIBUTOR__ID", resourceCulture);
            }
        }
        
        public static string DISTRIBUTORS {
            get {
                return ResourceManager.GetString("DISTRIBUTORS", resourceCulture);
            }
        }
        
        public static string DOKUMENT_BEARBEITEN {
            get {
                return ResourceManager.GetString("DOKUMENT_BEARBEITEN", resourceCulture);
            }
        }
        
        public static string DOKUMENT_PER_EMAIL_VERSENDEN {
            get {
                return ResourceManager.GetString("DOKUMENT_PER_EMAIL_VERSENDEN", resourceCulture);
            }
        }
        
        public static string DOKUMENT_RUECKVERFOLGUNG {
            get {
                return ResourceManager.GetString("DOKUMENT_RUECKVERFOLGUNG", resourceCulture);
            }
        }
        
        public static string DOKUMENT_SPEICHERN {
            get {
                return ResourceManager.GetString("DOKUMENT_SPEICHERN", resourceCulture);
            }
        }
        
        public static string DOKUMENT_SPEICHERN_FRAGE {
            get {
                return ResourceManager.GetString("DOKUMENT_SPEICHERN_FRAGE", resourceCulture);
            }
        }
        
        public static string DOKUMENT_SPEICHERN_UND_EINTRAEGE_ALS_VERRECHNET_MARKIEREN {
            get {
                return ResourceManager.GetString("DOKUMENT_SPEICHERN_UND_EINTRAEGE_ALS_VERRECHNET_MARKIEREN", resourceCulture);
            }
        }
        
        public static string DOKUMENT_STATUS {
            get {
                return ResourceManager.GetString("DOKUMENT_STATUS", resourceCulture);
            }
        }
        
        public static string DOKUMENTE {
            get {
                return ResourceManager.GetString("DOKUMENTE", resourceCulture);
            }
        }
        
        public static string DOKUMENTE_KOPIEREN {
            get {
                return ResourceManager.GetString("DOKUMENTE_KOPIEREN", resourceCulture);
            }
        }
        
        public static string DOKUMENTE_STATUS {
            get {
                return ResourceManager.GetString("DOKUMENTE_STATUS", resourceCulture);
            }
        }
        
        public static string DONNERSTAG {
            get {
                return ResourceManager.GetString("DONNERSTAG", resourceCulture);
            }
        }
        
        public static string DOPPELTE_NUMMER {
            get {
                return ResourceManager.GetString("DOPPELTE_NUMMER", resourceCulture);
            }
        }
        
        public static string DR {
            get {
                return ResourceManager.GetString("DR", resourceCulture);
            }
        }
        
        public static string DREI {
            get {
                return ResourceManager.GetString("DREI", resourceCulture);
            }
        }
        
        public static string DREI_ARTIKEL {
            get {
                return ResourceManager.GetString("DREI_ARTIKEL", resourceCulture);
            }
        }
        
        public static string DREI_FERTIGSTELLEN {
            get {
                return ResourceManager.GetString("DREI_FERTIGSTELLEN", resourceCulture);
            }
        }
        
        public static string DRINGEND {
            get {
                return ResourceManager.GetString("DRINGEND", resourceCulture);
            }
        }
        
        public static string DRINGEND_JA_NEIN {
            get {
                return ResourceManager.GetString("DRINGEND_JA_NEIN", resourceCulture);
            }
        }
        
        public static string DROPDOWN_ITEMS_KANN_NUR_USW {
            get {
                return ResourceManager.GetString("DROPDOWN_ITEMS_KANN_NUR_USW", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_1_B {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_1_B", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_1_D {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_1_D", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_1_F {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_1_F", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_2_B {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_2_B", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_2_D {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_2_D", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_2_F {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_2_F", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_3_B {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_3_B", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_3_D {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_3_D", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_3_F {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_3_F", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_4_B {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_4_B", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_4_D {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_4_D", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_4_F {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_4_F", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_5_B {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_5_B", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_5_D {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_5_D", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIE_NR_5_F {
            get {
                return ResourceManager.GetString("DRUCK_KOPIE_NR_5_F", resourceCulture);
            }
        }
        
        public static string DRUCK_KOPIEN {
            get {
                return ResourceManager.GetString("DRUCK_KOPIEN", resourceCulture);
            }
        }
        
        public static string DRUCKEN {
            get {
                return ResourceManager.GetString("DRUCKEN", resourceCulture);
            }
        }
        
        public static string DRUCKERNAME {
            get {
                return ResourceManager.GetString("DRUCKERNAME", resourceCulture);
            }
        }
        
        public static string DRUCKVORLAGE {
            get {
                return ResourceManager.GetString("DRUCKVORLAGE", resourceCulture);
            }
        }
        
        public static string DRUCKVORLAGE_BEARBEITEN {
            get {
                return ResourceManager.GetString("DRUCKVORLAGE_BEARBEITEN", resourceCulture);
            }
        }
        
        public static string DRUCKVORLAGE_BR_GESTALTEN {
            get {
                return ResourceManager.GetString("DRUCKVORLAGE_BR_GESTALTEN", resourceCulture);
            }
        }
        
        public static string DRUCKVORLAGE_HERUNTERLADEN {
            get {
                return ResourceManager.GetString("DRUCKVORLAGE_HERUNTERLADEN", resourceCulture);
            }
        }
        
        public static string DRUCKVORLAGE_HOCHLADEN {
            get {
                return ResourceManager.GetString("DRUCKVORLAGE_HOCHLADEN", resourceCulture);
            }
        }
        
        public static string DRUCKVORLAGEN {
            get {
                return ResourceManager.GetString("DRUCKVORLAGEN", resourceCulture);
            }
        }
        
        public static string DRUCKVORLAGEN_INFORMATION {
            get {
                return ResourceManager.GetString("DRUCKVORLAGEN_INFORMATION", resourceCulture);
            }
        }
        
        public static string EAN {
            get {
                return ResourceManager.GetString("EAN", resourceCulture);
            }
        }
        
        public static string EDIT {
            get {
                return ResourceManager.GetString("EDIT", resourceCulture);
            }
        }
        
        public static string EIGENE_ART_NUMMER {
            get {
                return ResourceManager.GetString("EIGENE_ART_NUMMER", resourceCulture);
            }
        }
        
        public static string EIGENE_DATENBANK_BR_WAEHLEN_UND_HOCHLADEN {
            get {
                return ResourceManager.GetString("EIGENE_DATENBANK_BR_WAEHLEN_UND_HOCHLADEN", resourceCulture);
            }
        }
        
        public static string EIN_NEUES_ANGEBOT {
            get {
                return ResourceManager.GetString("EIN_NEUES_ANGEBOT", resourceCulture);
            }
        }
        
        public static string EINE_NEUE_BESTELLUNG {
            get {
                return ResourceManager.GetString("EINE_NEUE_BESTELLUNG", resourceCulture);
            }
        }
        
        public static string EINE_NEUE_GUTSCHRIFT {
            get {
                return ResourceManager.GetString("EINE_NEUE_GUTSCHRIFT", resourceCulture);
            }
        }
        
        public static string EINE_NEUE_RECHNUNG {
            get {
                return ResourceManager.GetString("EINE_NEUE_RECHNUNG", resourceCulture);
            }
        }
        
        public static string EINE_OFFENE_RECHNUNG {
            get {
                return ResourceManager.GetString("EINE_OFFENE_RECHNUNG", resourceCulture);
            }
        }
        
        public static string EINE_RECHNUNG_ZU_MAHNEN {
            get {
                return ResourceManager.GetString("EINE_RECHNUNG_ZU_MAHNEN", resourceCulture);
            }
        }
        
        public static string EINEN_EINTRAG_GEFUNDEN {
            get {
                return ResourceManager.GetString("EINEN_EINTRAG_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string EINEN_KUNDEN_IMPORTIEREN {
            get {
                return ResourceManager.GetString("EINEN_KUNDEN_IMPORTIEREN", resourceCulture);
            }
        }
        
        public static string EINEN_NEUEN_AUFTRAG {
            get {
                return ResourceManager.GetString("EINEN_NEUEN_AUFTRAG", resourceCulture);
            }
        }
        
        public static string EINEN_NEUEN_LIEFERSCHEIN {
            get {
                return ResourceManager.GetString("EINEN_NEUEN_LIEFERSCHEIN", resourceCulture);
            }
        }
        
        public static string EINEN_ORDNER_NACH_OBEN {
            get {
                return ResourceManager.GetString("EINEN_ORDNER_NACH_OBEN", resourceCulture);
            }
        }
        
        public static string EINFUEGEN_DER_ZEILE_GESCHEITERT {
            get {
                return ResourceManager.GetString("EINFUEGEN_DER_ZEILE_GESCHEITERT", resourceCulture);
            }
        }
        
        public static string EINFUHRUMSATZSTEUER_BETREFFEND_083 {
            get {
                return ResourceManager.GetString("EINFUHRUMSATZSTEUER_BETREFFEND_083", resourceCulture);
            }
        }
        
        public static string EINGAENGE {
            get {
                return ResourceManager.GetString("EINGAENGE", resourceCulture);
            }
        }
        
        public static string EINGAENGE_BR_EXPORTIEREN {
            get {
                return ResourceManager.GetString("EINGAENGE_BR_EXPORTIEREN", resourceCulture);
            }
        }
        
        public static string EINGANG {
            get {
                return ResourceManager.GetString("EINGANG", resourceCulture);
            }
        }
        
        public static string EINGANG_BR_BUCHEN {
            get {
                return ResourceManager.GetString("EINGANG_BR_BUCHEN", resourceCulture);
            }
        }
        
        public static string EINGANG_BUCHEN {
            get {
                return ResourceManager.GetString("EINGANG_BUCHEN", resourceCulture);
            }
        }
        
        public static string EINGANGS {
            get {
                return ResourceManager.GetString("EINGANGS", resourceCulture);
            }
        }
        
        public static string EINGETRAGEN {
            get {
                return ResourceManager.GetString("EINGETRAGEN", resourceCulture);
            }
        }
        
        public static string EINHEIT {
            get {
                return ResourceManager.GetString("EINHEIT", resourceCulture);
            }
        }
        
        public static string EINHEITEN {
            get {
                return ResourceManager.GetString("EINHEITEN", resourceCulture);
            }
        }
        
        public static string EINNAHMEN {
            get {
                return ResourceManager.GetString("EINNAHMEN", resourceCulture);
            }
        }
        
        public static string EINS {
            get {
                return ResourceManager.GetString("EINS", resourceCulture);
            }
        }
        
        public static string EINS_ALLGEMEIN {
            get {
                return ResourceManager.GetString("EINS_ALLGEMEIN", resourceCulture);
            }
        }
        
        public static string EINS_INHALT {
            get {
                return ResourceManager.GetString("EINS_INHALT", resourceCulture);
            }
        }
        
        public static string EINSTELLUNGEN {
            get {
                return ResourceManager.GetString("EINSTELLUNGEN", resourceCulture);
            }
        }
        
        public static string EINSTELLUNGEN_AENDERN {
            get {
                return ResourceManager.GetString("EINSTELLUNGEN_AENDERN", resourceCulture);
            }
        }
        
        public static string EINSTELLUNGEN_KATEGORIE_ERWEITERT {
            get {
                return ResourceManager.GetString("EINSTELLUNGEN_KATEGORIE_ERWEITERT", resourceCulture);
            }
        }
        
        public static string EINSTELLUNGEN_ZUSATZFELDER {
            get {
                return ResourceManager.GetString("EINSTELLUNGEN_ZUSATZFELDER", resourceCulture);
            }
        }
        
        public static string EINTRAEGE_GEFUNDEN {
            get {
                return ResourceManager.GetString("EINTRAEGE_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string EINTRAG {
            get {
                return ResourceManager.GetString("EINTRAG", resourceCulture);
            }
        }
        
        public static string EINTRAG_AKTUALISIEREN {
            get {
                return ResourceManager.GetString("EINTRAG_AKTUALISIEREN", resourceCulture);
            }
        }
        
        public static string EINTRAG_BEARBEITEN {
            get {
                return ResourceManager.GetString("EINTRAG_BEARBEITEN", resourceCulture);
            }
        }
        
        public static string EINTRAG_ERSTELLEN {
            get {
                return ResourceManager.GetString("EINTRAG_ERSTELLEN", resourceCulture);
            }
        }
        
        public static string EINTRAG_LOESCHEN {
            get {
                return ResourceManager.GetString("EINTRAG_LOESCHEN", resourceCulture);
            }
        }
        
        public static string EINTRAG_NUMMER_X {
            get {
                return ResourceManager.GetString("EINTRAG_NUMMER_X", resourceCulture);
            }
        }
        
        public static string EINTRITTSDATUM {
            get {
                return ResourceManager.GetString("EINTRITTSDATUM", resourceCulture);
            }
        }
        
        public static string EINZELNE_KUNDE {
            get {
                return ResourceManager.GetString("EINZELNE_KUNDE", resourceCulture);
            }
        }
        
        public static string EINZELNER_ARTIKEL {
            get {
                return ResourceManager.GetString("EINZELNER_ARTIKEL", resourceCulture);
            }
        }
        
        public static string EINZELNER_ARTIKEL_TAG {
            get {
                return ResourceManager.GetString("EINZELNER_ARTIKEL_TAG", resourceCulture);
            }
        }
        
        public static string EINZELPREIS {
            get {
                return ResourceManager.GetString("EINZELPREIS", resourceCulture);
            }
        }
        
        public static string EINZELPREISE_SIND {
            get {
                return ResourceManager.GetString("EINZELPREISE_SIND", resourceCulture);
            }
        }
        
        public static string EINZUG_VERGROESSERN {
            get {
                return ResourceManager.GetString("EINZUG_VERGROESSERN", resourceCulture);
            }
        }
        
        public static string EINZUG_VERKLEINERN {
            get {
                return ResourceManager.GetString("EINZUG_VERKLEINERN", resourceCulture);
            }
        }
        
        public static string EK {
            get {
                return ResourceManager.GetString("EK", resourceCulture);
            }
        }
        
        public static string EMAIL {
            get {
                return ResourceManager.GetString("EMAIL", resourceCulture);
            }
        }
        
        public static string EMAIL_ADRESSE {
            get {
                return ResourceManager.GetString("EMAIL_ADRESSE", resourceCulture);
            }
        }
        
        public static string EMAIL_BUERO {
            get {
                return ResourceManager.GetString("EMAIL_BUERO", resourceCulture);
            }
        }
        
        public static string EMAIL_EINSTELLUNGEN {
            get {
                return ResourceManager.GetString("EMAIL_EINSTELLUNGEN", resourceCulture);
            }
        }
        
        public static string EMAIL_PRIVAT {
            get {
                return ResourceManager.GetString("EMAIL_PRIVAT", resourceCulture);
            }
        }
        
        public static string EMAIL_PROGRAMM_STARTEN {
            get {
                return ResourceManager.GetString("EMAIL_PROGRAMM_STARTEN", resourceCulture);
            }
        }
        
        public static string EMAIL_VERSAND {
            get {
                return ResourceManager.GetString("EMAIL_VERSAND", resourceCulture);
            }
        }
        
        public static string EMAIL_ZUGANGSDATEN_EINGEBEN {
            get {
                return ResourceManager.GetString("EMAIL_ZUGANGSDATEN_EINGEBEN", resourceCulture);
            }
        }
        
        public static string EMAILS_VERSENDEN {
            get {
                return ResourceManager.GetString("EMAILS_VERSENDEN", resourceCulture);
            }
        }
        
        public static string EMPFAENGER {
            get {
                return ResourceManager.GetString("EMPFAENGER", resourceCulture);
            }
        }
        
        public static string ENDE {
            get {
                return ResourceManager.GetString("ENDE", resourceCulture);
            }
        }
        
        public static string ENDGUELTIG_BEZAHLT {
            get {
                return ResourceManager.GetString("ENDGUELTIG_BEZAHLT", resourceCulture);
            }
        }
        
        public static string ENTFERNEN {
            get {
                return ResourceManager.GetString("ENTFERNEN", resourceCulture);
            }
        }
        
        public static string EP_SIND {
            get {
                return ResourceManager.GetString("EP_SIND", resourceCulture);
            }
        }
        
        public static string ERECHNUNG {
            get {
                return ResourceManager.GetString("ERECHNUNG", resourceCulture);
            }
        }
        
        public static string ERECHNUNG_SPEICHERN {
            get {
                return ResourceManager.GetString("ERECHNUNG_SPEICHERN", resourceCulture);
            }
        }
        
        public static string ERFOLGREICH_EXPORTIERT {
            get {
                return ResourceManager.GetString("ERFOLGREICH_EXPORTIERT", resourceCulture);
            }
        }
        
        public static string ERFORDERLICHEN_FIRMENDATEN_WURDEN_NICHT_EINGEGEBEN_UW {
            get {
                return ResourceManager.GetString("ERFORDERLICHEN_FIRMENDATEN_WURDEN_NICHT_EINGEGEBEN_UW", resourceCulture);
            }
        }
        
        public static string ERHALTENE_ZAHLUNG {
            get {
                return ResourceManager.GetString("ERHALTENE_ZAHLUNG", resourceCulture);
            }
        }
        
        public static string ERHALTENER_BETRAG {
            get {
                return ResourceManager.GetString("ERHALTENER_BETRAG", resourceCulture);
            }
        }
        
        public static string ERINNERUNG_AM {
            get {
                return ResourceManager.GetString("ERINNERUNG_AM", resourceCulture);
            }
        }
    }
}
