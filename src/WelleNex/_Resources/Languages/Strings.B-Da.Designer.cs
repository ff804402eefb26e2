namespace WelleNex._Resources.Languages {
    public partial class Strings {
        
        public static string BEIM_LADEN_DER_ITEMS_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_LADEN_DER_ITEMS_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_LADEN_DER_LIEFERANTEN_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_LADEN_DER_LIEFERANTEN_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_LADEN_DES_PRODUKTES_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_LADEN_DES_PRODUKTES_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_LOESCHEN_DER_X_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_LOESCHEN_DER_X_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_LOESCHEN_X_Y_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_LOESCHEN_X_Y_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_MAHNEN_DER_RECHNUNG_SIND_FOLGENDE_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_MAHNEN_DER_RECHNUNG_SIND_FOLGENDE_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_SENDEN_DER_MAHNUNG_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_SENDEN_DER_MAHNUNG_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_SENDEN_TESTEMAIL_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_SENDEN_TESTEMAIL_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEIM_SPEICHERN_DER_DATEI_IST_EIN_BERECHTIGUNSFEHLER_AUFGETRETEN_ETC_AUF_X {
            get {
                return ResourceManager.GetString("BEIM_SPEICHERN_DER_DATEI_IST_EIN_BERECHTIGUNSFEHLER_AUFGETRETEN_ETC_AUF_X", resourceCulture);
            }
        }
        
        public static string BEIM_SPEICHERN_DES_PRODUKTES {
            get {
                return ResourceManager.GetString("BEIM_SPEICHERN_DES_PRODUKTES", resourceCulture);
            }
        }
        
        public static string BEIM_VERSENDEN_IST_EIN_FEHLER_AUFGETRETEN {
            get {
                return ResourceManager.GetString("BEIM_VERSENDEN_IST_EIN_FEHLER_AUFGETRETEN", resourceCulture);
            }
        }
        
        public static string BEISPIEL {
            get {
                return ResourceManager.GetString("BEISPIEL", resourceCulture);
            }
        }
        
        public static string BELEG_DRUCKEN {
            get {
                return ResourceManager.GetString("BELEG_DRUCKEN", resourceCulture);
            }
        }
        
        public static string BEMERKUNG {
            get {
                return ResourceManager.GetString("BEMERKUNG", resourceCulture);
            }
        }
        
        public static string BEMERKUNGEN {
            get {
                return ResourceManager.GetString("BEMERKUNGEN", resourceCulture);
            }
        }
        
        public static string BENOETIGEN_SIE_HILFE {
            get {
                return ResourceManager.GetString("BENOETIGEN_SIE_HILFE", resourceCulture);
            }
        }
        
        public static string BENUTZER {
            get {
                return ResourceManager.GetString("BENUTZER", resourceCulture);
            }
        }
        
        public static string BENUTZERNAME {
            get {
                return ResourceManager.GetString("BENUTZERNAME", resourceCulture);
            }
        }
        
        public static string BERECHNET_AUF_DEN_DECKUNGSBEITRAG_X_Y {
            get {
                return ResourceManager.GetString("BERECHNET_AUF_DEN_DECKUNGSBEITRAG_X_Y", resourceCulture);
            }
        }
        
        public static string BERECHNET_AUF_DIE_RECHNUNGSSUMME_X_Y {
            get {
                return ResourceManager.GetString("BERECHNET_AUF_DIE_RECHNUNGSSUMME_X_Y", resourceCulture);
            }
        }
        
        public static string BEREICH_WAEHLEN {
            get {
                return ResourceManager.GetString("BEREICH_WAEHLEN", resourceCulture);
            }
        }
        
        public static string BEREICH_ZUWEISEN {
            get {
                return ResourceManager.GetString("BEREICH_ZUWEISEN", resourceCulture);
            }
        }
        
        public static string BEREICHE {
            get {
                return ResourceManager.GetString("BEREICHE", resourceCulture);
            }
        }
        
        public static string BEREITS_VERRECHNETE_PROVISIONEN {
            get {
                return ResourceManager.GetString("BEREITS_VERRECHNETE_PROVISIONEN", resourceCulture);
            }
        }
        
        public static string BESCHREIBUNG {
            get {
                return ResourceManager.GetString("BESCHREIBUNG", resourceCulture);
            }
        }
        
        public static string BESCHREIBUNG_DER_BR_TAETIGKEIT {
            get {
                return ResourceManager.GetString("BESCHREIBUNG_DER_BR_TAETIGKEIT", resourceCulture);
            }
        }
        
        public static string BESTEHENDE_DATENBANK {
            get {
                return ResourceManager.GetString("BESTEHENDE_DATENBANK", resourceCulture);
            }
        }
        
        public static string BESTELLUNG {
            get {
                return ResourceManager.GetString("BESTELLUNG", resourceCulture);
            }
        }
        
        public static string BESTELLUNG_SUCHEN {
            get {
                return ResourceManager.GetString("BESTELLUNG_SUCHEN", resourceCulture);
            }
        }
        
        public static string BESTELLUNGEN {
            get {
                return ResourceManager.GetString("BESTELLUNGEN", resourceCulture);
            }
        }
        
        public static string BESTELLUNGSSUMME_BRUTTO_X {
            get {
                return ResourceManager.GetString("BESTELLUNGSSUMME_BRUTTO_X", resourceCulture);
            }
        }
        
        public static string BESTEN_ARTIKEL {
            get {
                return ResourceManager.GetString("BESTEN_ARTIKEL", resourceCulture);
            }
        }
        
        public static string BESTEN_KUNDEN {
            get {
                return ResourceManager.GetString("BESTEN_KUNDEN", resourceCulture);
            }
        }
        
        public static string BESTEUERUNGSART {
            get {
                return ResourceManager.GetString("BESTEUERUNGSART", resourceCulture);
            }
        }
        
        public static string BETRAG {
            get {
                return ResourceManager.GetString("BETRAG", resourceCulture);
            }
        }
        
        public static string BETRAG_ABZIEHEN {
            get {
                return ResourceManager.GetString("BETRAG_ABZIEHEN", resourceCulture);
            }
        }
        
        public static string BETRAG_DAZURECHNEN {
            get {
                return ResourceManager.GetString("BETRAG_DAZURECHNEN", resourceCulture);
            }
        }
        
        public static string BETREFF {
            get {
                return ResourceManager.GetString("BETREFF", resourceCulture);
            }
        }
        
        public static string BETREFF_TEXT_FUER_ANGEBOT {
            get {
                return ResourceManager.GetString("BETREFF_TEXT_FUER_ANGEBOT", resourceCulture);
            }
        }
        
        public static string BETREFF_TEXT_FUER_AUFTRAG {
            get {
                return ResourceManager.GetString("BETREFF_TEXT_FUER_AUFTRAG", resourceCulture);
            }
        }
        
        public static string BETREFF_TEXT_FUER_BESTELLUNG {
            get {
                return ResourceManager.GetString("BETREFF_TEXT_FUER_BESTELLUNG", resourceCulture);
            }
        }
        
        public static string BETREFF_TEXT_FUER_GUTSCHRIFT {
            get {
                return ResourceManager.GetString("BETREFF_TEXT_FUER_GUTSCHRIFT", resourceCulture);
            }
        }
        
        public static string BETREFF_TEXT_FUER_LIEFERSCHEIN {
            get {
                return ResourceManager.GetString("BETREFF_TEXT_FUER_LIEFERSCHEIN", resourceCulture);
            }
        }
        
        public static string BETREFF_TEXT_FUER_RECHNUNG {
            get {
                return ResourceManager.GetString("BETREFF_TEXT_FUER_RECHNUNG", resourceCulture);
            }
        }
        
        public static string BETREFF_TEXT_FUER_SAMMELRECHNUNG {
            get {
                return ResourceManager.GetString("BETREFF_TEXT_FUER_SAMMELRECHNUNG", resourceCulture);
            }
        }
        
        public static string BETREFF_TEXT_FUER_SCHLUSSRECHNUNG {
            get {
                return ResourceManager.GetString("BETREFF_TEXT_FUER_SCHLUSSRECHNUNG", resourceCulture);
            }
        }
        
        public static string BETRIFFT {
            get {
                return ResourceManager.GetString("BETRIFFT", resourceCulture);
            }
        }
        
        public static string BEVOR_EINE_LOESUNG_ERSTELLT_WERDEN_KANN_MUSS_USW {
            get {
                return ResourceManager.GetString("BEVOR_EINE_LOESUNG_ERSTELLT_WERDEN_KANN_MUSS_USW", resourceCulture);
            }
        }
        
        public static string BEVOR_SIE_DIESES_DOKUMENT_NUN_ENDGUELTIG_SPEICHERN_USW {
            get {
                return ResourceManager.GetString("BEVOR_SIE_DIESES_DOKUMENT_NUN_ENDGUELTIG_SPEICHERN_USW", resourceCulture);
            }
        }
        
        public static string BEVORZUGTER_SPEDITEUR {
            get {
                return ResourceManager.GetString("BEVORZUGTER_SPEDITEUR", resourceCulture);
            }
        }
        
        public static string BEZAHLT {
            get {
                return ResourceManager.GetString("BEZAHLT", resourceCulture);
            }
        }
        
        public static string BEZAHLT_BR_JA_NEIN {
            get {
                return ResourceManager.GetString("BEZAHLT_BR_JA_NEIN", resourceCulture);
            }
        }
        
        public static string BEZAHLT_SPEICHERN_UND_BR_NAECHSTE_BUCHUNG {
            get {
                return ResourceManager.GetString("BEZAHLT_SPEICHERN_UND_BR_NAECHSTE_BUCHUNG", resourceCulture);
            }
        }
        
        public static string BEZEICHNUNG {
            get {
                return ResourceManager.GetString("BEZEICHNUNG", resourceCulture);
            }
        }
        
        public static string BEZIEHUNGEN {
            get {
                return ResourceManager.GetString("BEZIEHUNGEN", resourceCulture);
            }
        }
        
        public static string BIC {
            get {
                return ResourceManager.GetString("BIC", resourceCulture);
            }
        }
        
        public static string BILD {
            get {
                return ResourceManager.GetString("BILD", resourceCulture);
            }
        }
        
        public static string BILDER {
            get {
                return ResourceManager.GetString("BILDER", resourceCulture);
            }
        }
        
        public static string BILDID {
            get {
                return ResourceManager.GetString("BILDID", resourceCulture);
            }
        }
        
        public static string BIS {
            get {
                return ResourceManager.GetString("BIS", resourceCulture);
            }
        }
        
        public static string BIS_ZU_20_ZEICHEN_DARF_DER_NAME_LANG_SEIN {
            get {
                return ResourceManager.GetString("BIS_ZU_20_ZEICHEN_DARF_DER_NAME_LANG_SEIN", resourceCulture);
            }
        }
        
        public static string BIS_ZUM {
            get {
                return ResourceManager.GetString("BIS_ZUM", resourceCulture);
            }
        }
        
        public static string BISHERIGE_BUCHUNGEN {
            get {
                return ResourceManager.GetString("BISHERIGE_BUCHUNGEN", resourceCulture);
            }
        }
        
        public static string BITTE_BEARBEITUNG_DOKUMENT_ABSCHLIESSEN {
            get {
                return ResourceManager.GetString("BITTE_BEARBEITUNG_DOKUMENT_ABSCHLIESSEN", resourceCulture);
            }
        }
        
        public static string BITTE_BETREFF {
            get {
                return ResourceManager.GetString("BITTE_BETREFF", resourceCulture);
            }
        }
        
        public static string BITTE_EINEN_GUELTIGEN_WERT_EINGEBEN {
            get {
                return ResourceManager.GetString("BITTE_EINEN_GUELTIGEN_WERT_EINGEBEN", resourceCulture);
            }
        }
        
        public static string BITTE_EINEN_NAMEN_EINGEBEN {
            get {
                return ResourceManager.GetString("BITTE_EINEN_NAMEN_EINGEBEN", resourceCulture);
            }
        }
        
        public static string BITTE_EMAIL {
            get {
                return ResourceManager.GetString("BITTE_EMAIL", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_DEN_ORT_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_DEN_ORT_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_DEN_RECHNUNGSSTELLER_UND_DAS_DATUM_DER_RECHNUNG_AN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_DEN_RECHNUNGSSTELLER_UND_DAS_DATUM_DER_RECHNUNG_AN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_DIE_BEZEICHNUNG_IHRES_UNTERNEHMENS_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_DIE_BEZEICHNUNG_IHRES_UNTERNEHMENS_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_DIE_HAUSNUMMER_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_DIE_HAUSNUMMER_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_DIE_PLZ_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_DIE_PLZ_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_DIE_STRASSE_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_DIE_STRASSE_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_EIN_DATUM_UND_EINE_ZAHLUNGSART_AN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_EIN_DATUM_UND_EINE_ZAHLUNGSART_AN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_EINE_GUELTIGE_ZAHL_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_EINE_GUELTIGE_ZAHL_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_EINE_SERIENNUMMER_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_EINE_SERIENNUMMER_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_EINEN_NAMEN_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_EINEN_NAMEN_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_IHR_LAND_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_IHR_LAND_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GEBEN_SIE_IHRE_TELEFONNUMMER_EIN {
            get {
                return ResourceManager.GetString("BITTE_GEBEN_SIE_IHRE_TELEFONNUMMER_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_GUELTIGE_EMAILADRESSE {
            get {
                return ResourceManager.GetString("BITTE_GUELTIGE_EMAILADRESSE", resourceCulture);
            }
        }
        
        public static string BITTE_HABEN_SIE_NOCH_GEDULD {
            get {
                return ResourceManager.GetString("BITTE_HABEN_SIE_NOCH_GEDULD", resourceCulture);
            }
        }
        
        public static string BITTE_INFORMIEREN_SIE_DAS_INKASSOBUERO_USW {
            get {
                return ResourceManager.GetString("BITTE_INFORMIEREN_SIE_DAS_INKASSOBUERO_USW", resourceCulture);
            }
        }
        
        public static string BITTE_KLICKEN_SIE_AUF_OK_UM_EMAILPROGRAMM_ZU_OEFFNEN {
            get {
                return ResourceManager.GetString("BITTE_KLICKEN_SIE_AUF_OK_UM_EMAILPROGRAMM_ZU_OEFFNEN", resourceCulture);
            }
        }
        
        public static string BITTE_KLICKEN_SIE_AUF_OK_UM_IHR_EMAIL_USW {
            get {
                return ResourceManager.GetString("BITTE_KLICKEN_SIE_AUF_OK_UM_IHR_EMAIL_USW", resourceCulture);
            }
        }
        
        public static string BITTE_SMTP_ZUGANGSDATEN {
            get {
                return ResourceManager.GetString("BITTE_SMTP_ZUGANGSDATEN", resourceCulture);
            }
        }
        
        public static string BITTE_TRAGEN_SIE_DIE_ZEILE_ZUM_IMPORTIEREN_HIER_EIN {
            get {
                return ResourceManager.GetString("BITTE_TRAGEN_SIE_DIE_ZEILE_ZUM_IMPORTIEREN_HIER_EIN", resourceCulture);
            }
        }
        
        public static string BITTE_UEBERPRUEFEN_SIE_DIE_EINGABE {
            get {
                return ResourceManager.GetString("BITTE_UEBERPRUEFEN_SIE_DIE_EINGABE", resourceCulture);
            }
        }
        
        public static string BITTE_UEBERPRUEFEN_SIE_DIE_EMAIL_ADRESSE {
            get {
                return ResourceManager.GetString("BITTE_UEBERPRUEFEN_SIE_DIE_EMAIL_ADRESSE", resourceCulture);
            }
        }
        
        public static string BITTE_UEBERPRUEFEN_SIE_OB_EINE_DATEI_MIT_DIESEM_USW {
            get {
                return ResourceManager.GetString("BITTE_UEBERPRUEFEN_SIE_OB_EINE_DATEI_MIT_DIESEM_USW", resourceCulture);
            }
        }
        
        public static string BITTE_VERVOLLSTAENDIGEN_SIE_IHRE_EMAIL_EINSTELLUNGEN {
            get {
                return ResourceManager.GetString("BITTE_VERVOLLSTAENDIGEN_SIE_IHRE_EMAIL_EINSTELLUNGEN", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_AUS_DER_LISTE_BR_JENE_RECHNUNGEN_USW {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_AUS_DER_LISTE_BR_JENE_RECHNUNGEN_USW", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_DEN_SPEICHERORT_DER_PDFS_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_DEN_SPEICHERORT_DER_PDFS_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_DIE_GEWUENSCHTE_OPTIONEN_WANN_SIE_DIESE_RECHNUNG_WIEDERHOLEN_USW {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_DIE_GEWUENSCHTE_OPTIONEN_WANN_SIE_DIESE_RECHNUNG_WIEDERHOLEN_USW", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EIN_PRODUKT_DAS_SIE_LOESCHEN_MOECHTEN {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EIN_PRODUKT_DAS_SIE_LOESCHEN_MOECHTEN", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINE_BESTELUNG_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINE_BESTELUNG_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINE_DATEI_FUER_DEN_IMPORT_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINE_DATEI_FUER_DEN_IMPORT_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINE_DATENBANK {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINE_DATENBANK", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_ANBIETER_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_ANBIETER_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_ANSPRECHPARTNER_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_ANSPRECHPARTNER_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_BUCHUNGSTEXT_FUER_VORLAGE {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_BUCHUNGSTEXT_FUER_VORLAGE", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_GUELTIGEN_ORDNER_KBNETZWERK {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_GUELTIGEN_ORDNER_KBNETZWERK", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_IMPORTTYP {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_IMPORTTYP", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_KUNDEN_ODER_LIEFERANTEN_USW {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_KUNDEN_ODER_LIEFERANTEN_USW", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_LIEFERANTEN_OD_KUNDEN_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_LIEFERANTEN_OD_KUNDEN_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_MITARBEITER_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_MITARBEITER_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_NAMEN_FUER_KASSENBUCH {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_NAMEN_FUER_KASSENBUCH", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_ODER_MEHRERE_EMPFAENGER_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_ODER_MEHRERE_EMPFAENGER_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_PREIS_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_PREIS_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_EINEN_SPEDITEUR {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_EINEN_SPEDITEUR", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_IHR_LAND {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_IHR_LAND", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_ZUERST_EINE_VORLAGE_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_ZUERST_EINE_VORLAGE_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_ZUERST_EINEN_KUNDEN_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_ZUERST_EINEN_KUNDEN_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAEHLEN_SIE_ZUERST_EINEN_MANDANTEN_AUS {
            get {
                return ResourceManager.GetString("BITTE_WAEHLEN_SIE_ZUERST_EINEN_MANDANTEN_AUS", resourceCulture);
            }
        }
        
        public static string BITTE_WAREN_AUSWAEHLEN {
            get {
                return ResourceManager.GetString("BITTE_WAREN_AUSWAEHLEN", resourceCulture);
            }
        }
        
        public static string BITTE_WARTEN {
            get {
                return ResourceManager.GetString("BITTE_WARTEN", resourceCulture);
            }
        }
        
        public static string BITTE_WARTEN_IHRE_DATEN_WERDEN_VERARBEITET_DOTDOTDOT {
            get {
                return ResourceManager.GetString("BITTE_WARTEN_IHRE_DATEN_WERDEN_VERARBEITET_DOTDOTDOT", resourceCulture);
            }
        }
        
        public static string BLINDE_KOPIE {
            get {
                return ResourceManager.GetString("BLINDE_KOPIE", resourceCulture);
            }
        }
        
        public static string BLZ {
            get {
                return ResourceManager.GetString("BLZ", resourceCulture);
            }
        }
        
        public static string BLZ_BIC {
            get {
                return ResourceManager.GetString("BLZ_BIC", resourceCulture);
            }
        }
        
        public static string BRAUCHEN_SIE_HILFE {
            get {
                return ResourceManager.GetString("BRAUCHEN_SIE_HILFE", resourceCulture);
            }
        }
        
        public static string BREITE {
            get {
                return ResourceManager.GetString("BREITE", resourceCulture);
            }
        }
        
        public static string BRIEF_SCHREIBEN {
            get {
                return ResourceManager.GetString("BRIEF_SCHREIBEN", resourceCulture);
            }
        }
        
        public static string BRUTTO {
            get {
                return ResourceManager.GetString("BRUTTO", resourceCulture);
            }
        }
        
        public static string BRUTTO_TEXT {
            get {
                return ResourceManager.GetString("BRUTTO_TEXT", resourceCulture);
            }
        }
        
        public static string BRUTTOSUMME {
            get {
                return ResourceManager.GetString("BRUTTOSUMME", resourceCulture);
            }
        }
        
        public static string BRUTTOSUMME_X {
            get {
                return ResourceManager.GetString("BRUTTOSUMME_X", resourceCulture);
            }
        }
        
        public static string BUCHUNG_LOESCHEN {
            get {
                return ResourceManager.GetString("BUCHUNG_LOESCHEN", resourceCulture);
            }
        }
        
        public static string BUCHUNGSBETRAG_MUSS_VORHANDEN_SEIN {
            get {
                return ResourceManager.GetString("BUCHUNGSBETRAG_MUSS_VORHANDEN_SEIN", resourceCulture);
            }
        }
        
        public static string BUCHUNGSGRUND {
            get {
                return ResourceManager.GetString("BUCHUNGSGRUND", resourceCulture);
            }
        }
        
        public static string BUCHUNGSNUMMER {
            get {
                return ResourceManager.GetString("BUCHUNGSNUMMER", resourceCulture);
            }
        }
        
        public static string BUCHUNGSTEXT {
            get {
                return ResourceManager.GetString("BUCHUNGSTEXT", resourceCulture);
            }
        }
        
        public static string CLIENTLIZENZ_ERWERBEN {
            get {
                return ResourceManager.GetString("CLIENTLIZENZ_ERWERBEN", resourceCulture);
            }
        }
        
        public static string CSV_ERSTELLUNG {
            get {
                return ResourceManager.GetString("CSV_ERSTELLUNG", resourceCulture);
            }
        }
        
        public static string CSV_UPLOAD {
            get {
                return ResourceManager.GetString("CSV_UPLOAD", resourceCulture);
            }
        }
        
        public static string DAMIT_EIN_NEUER_EINTRAG_GESPEICHERT_WERDEN_KANN_MUESSEN_USW {
            get {
                return ResourceManager.GetString("DAMIT_EIN_NEUER_EINTRAG_GESPEICHERT_WERDEN_KANN_MUESSEN_USW", resourceCulture);
            }
        }
        
        public static string DANACH_BRAUCHEN_SIE_EINE_SERIENNUMMER {
            get {
                return ResourceManager.GetString("DANACH_BRAUCHEN_SIE_EINE_SERIENNUMMER", resourceCulture);
            }
        }
        
        public static string DAS_ANGEBOT_KONNTE_NICHT_GELOESCHT_WERDEN {
            get {
                return ResourceManager.GetString("DAS_ANGEBOT_KONNTE_NICHT_GELOESCHT_WERDEN", resourceCulture);
            }
        }
        
        public static string DAS_BILD_DES_MITARBIETERS_MIT_DER_ID_X_KONNTE_NCIHT_GELADEN_WERDEN {
            get {
                return ResourceManager.GetString("DAS_BILD_DES_MITARBIETERS_MIT_DER_ID_X_KONNTE_NCIHT_GELADEN_WERDEN", resourceCulture);
            }
        }
        
        public static string DAS_DOKUMENT_X_WURDE_ERFOLGREICH_AN_Y_VERSENDET {
            get {
                return ResourceManager.GetString("DAS_DOKUMENT_X_WURDE_ERFOLGREICH_AN_Y_VERSENDET", resourceCulture);
            }
        }
        
        public static string DAS_ERGEBNISS_MAHNSPESEN_MINUS_SKONTO_USW {
            get {
                return ResourceManager.GetString("DAS_ERGEBNISS_MAHNSPESEN_MINUS_SKONTO_USW", resourceCulture);
            }
        }
        
        public static string DAS_EXPORT_PROGRAMM_KONNTE_NICHT_GESTARTET_WERDEN {
            get {
                return ResourceManager.GetString("DAS_EXPORT_PROGRAMM_KONNTE_NICHT_GESTARTET_WERDEN", resourceCulture);
            }
        }
        
        public static string DAS_HAETTE_NICHT_PASSIEREN_SOLLEN {
            get {
                return ResourceManager.GetString("DAS_HAETTE_NICHT_PASSIEREN_SOLLEN", resourceCulture);
            }
        }
    }
}
