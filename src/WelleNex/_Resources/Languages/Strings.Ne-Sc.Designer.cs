namespace WelleNex._Resources.Languages {
    public partial class Strings {
        
        public static string NETZWERKPFAD_NICHT_VORHANDEN_DATENBANK {
            get {
                return ResourceManager.GetString("NETZWERKPFAD_NICHT_VORHANDEN_DATENBANK", resourceCulture);
            }
        }
        
        public static string NEU {
            get {
                return ResourceManager.GetString("NEU", resourceCulture);
            }
        }
        
        public static string NEU_ERSTELLEN {
            get {
                return ResourceManager.GetString("NEU_ERSTELLEN", resourceCulture);
            }
        }
        
        public static string NEUE {
            get {
                return ResourceManager.GetString("NEUE", resourceCulture);
            }
        }
        
        public static string NEUE_AUFTRAGSBESTAETIGUNG {
            get {
                return ResourceManager.GetString("NEUE_AUFTRAGSBESTAETIGUNG", resourceCulture);
            }
        }
        
        public static string NEUE_BESTELLUNG {
            get {
                return ResourceManager.GetString("NEUE_BESTELLUNG", resourceCulture);
            }
        }
        
        public static string NEUE_BEZIEHUNG {
            get {
                return ResourceManager.GetString("NEUE_BEZIEHUNG", resourceCulture);
            }
        }
        
        public static string NEUE_BR_BESTELLUNG {
            get {
                return ResourceManager.GetString("NEUE_BR_BESTELLUNG", resourceCulture);
            }
        }
        
        public static string NEUE_BR_BUCHUNG {
            get {
                return ResourceManager.GetString("NEUE_BR_BUCHUNG", resourceCulture);
            }
        }
        
        public static string NEUE_BR_LAGERBEWEGUNG {
            get {
                return ResourceManager.GetString("NEUE_BR_LAGERBEWEGUNG", resourceCulture);
            }
        }
        
        public static string NEUE_BR_VORLAGE {
            get {
                return ResourceManager.GetString("NEUE_BR_VORLAGE", resourceCulture);
            }
        }
        
        public static string NEUE_BR_ZAHLUNG {
            get {
                return ResourceManager.GetString("NEUE_BR_ZAHLUNG", resourceCulture);
            }
        }
        
        public static string NEUE_BUCHUNG {
            get {
                return ResourceManager.GetString("NEUE_BUCHUNG", resourceCulture);
            }
        }
        
        public static string NEUE_GUTSCHRIFT {
            get {
                return ResourceManager.GetString("NEUE_GUTSCHRIFT", resourceCulture);
            }
        }
        
        public static string NEUE_RECHNUNG {
            get {
                return ResourceManager.GetString("NEUE_RECHNUNG", resourceCulture);
            }
        }
        
        public static string NEUE_SAMMELRECHNUNG {
            get {
                return ResourceManager.GetString("NEUE_SAMMELRECHNUNG", resourceCulture);
            }
        }
        
        public static string NEUE_SCHLUSSRECHNUNG {
            get {
                return ResourceManager.GetString("NEUE_SCHLUSSRECHNUNG", resourceCulture);
            }
        }
        
        public static string NEUEN_EINGANG_BR_BUCHEN {
            get {
                return ResourceManager.GetString("NEUEN_EINGANG_BR_BUCHEN", resourceCulture);
            }
        }
        
        public static string NEUEN_EINTRAG_SPEICHERN {
            get {
                return ResourceManager.GetString("NEUEN_EINTRAG_SPEICHERN", resourceCulture);
            }
        }
        
        public static string NEUEN_EMPFAENGER_ANLEGEN {
            get {
                return ResourceManager.GetString("NEUEN_EMPFAENGER_ANLEGEN", resourceCulture);
            }
        }
        
        public static string NEUEN_FEIERTAG_BR_HINZUFUEGEN {
            get {
                return ResourceManager.GetString("NEUEN_FEIERTAG_BR_HINZUFUEGEN", resourceCulture);
            }
        }
        
        public static string NEUER {
            get {
                return ResourceManager.GetString("NEUER", resourceCulture);
            }
        }
        
        public static string NEUER_ARTIKEL {
            get {
                return ResourceManager.GetString("NEUER_ARTIKEL", resourceCulture);
            }
        }
        
        public static string NEUER_AUFTRAG {
            get {
                return ResourceManager.GetString("NEUER_AUFTRAG", resourceCulture);
            }
        }
        
        public static string NEUER_BR_ANSPRECHPARTNER {
            get {
                return ResourceManager.GetString("NEUER_BR_ANSPRECHPARTNER", resourceCulture);
            }
        }
        
        public static string NEUER_EINTRAG {
            get {
                return ResourceManager.GetString("NEUER_EINTRAG", resourceCulture);
            }
        }
        
        public static string NEUER_KUNDE {
            get {
                return ResourceManager.GetString("NEUER_KUNDE", resourceCulture);
            }
        }
        
        public static string NEUER_LIEFERSCHEIN {
            get {
                return ResourceManager.GetString("NEUER_LIEFERSCHEIN", resourceCulture);
            }
        }
        
        public static string NEUES_ANGEBOT {
            get {
                return ResourceManager.GetString("NEUES_ANGEBOT", resourceCulture);
            }
        }
        
        public static string NEUES_DATUM {
            get {
                return ResourceManager.GetString("NEUES_DATUM", resourceCulture);
            }
        }
        
        public static string NEUES_KENNWORT {
            get {
                return ResourceManager.GetString("NEUES_KENNWORT", resourceCulture);
            }
        }
        
        public static string NEUSTART_ERFORDERLICH {
            get {
                return ResourceManager.GetString("NEUSTART_ERFORDERLICH", resourceCulture);
            }
        }
        
        public static string NICHT_BEKANNTER_MAHNSTATUS {
            get {
                return ResourceManager.GetString("NICHT_BEKANNTER_MAHNSTATUS", resourceCulture);
            }
        }
        
        public static string NICHT_FILTERN {
            get {
                return ResourceManager.GetString("NICHT_FILTERN", resourceCulture);
            }
        }
        
        public static string NICHT_GEFUNDEN {
            get {
                return ResourceManager.GetString("NICHT_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string NICHT_GEFUNDEN_RUF {
            get {
                return ResourceManager.GetString("NICHT_GEFUNDEN_RUF", resourceCulture);
            }
        }
        
        public static string NICHT_MAHNEN {
            get {
                return ResourceManager.GetString("NICHT_MAHNEN", resourceCulture);
            }
        }
        
        public static string NICHT_MEHR_BR_MAHNEN {
            get {
                return ResourceManager.GetString("NICHT_MEHR_BR_MAHNEN", resourceCulture);
            }
        }
        
        public static string NICHT_MEHR_MAHNEN {
            get {
                return ResourceManager.GetString("NICHT_MEHR_MAHNEN", resourceCulture);
            }
        }
        
        public static string NICHT_MEHR_VERFUEGBAR {
            get {
                return ResourceManager.GetString("NICHT_MEHR_VERFUEGBAR", resourceCulture);
            }
        }
        
        public static string NICHT_RABATTFAEHIG {
            get {
                return ResourceManager.GetString("NICHT_RABATTFAEHIG", resourceCulture);
            }
        }
        
        public static string NICHT_VERFUEGBAR {
            get {
                return ResourceManager.GetString("NICHT_VERFUEGBAR", resourceCulture);
            }
        }
        
        public static string NICHT_VERFUEGBAR_SEIT {
            get {
                return ResourceManager.GetString("NICHT_VERFUEGBAR_SEIT", resourceCulture);
            }
        }
        
        public static string NICHT_WIEDERHOLEN {
            get {
                return ResourceManager.GetString("NICHT_WIEDERHOLEN", resourceCulture);
            }
        }
        
        public static string NICHTS {
            get {
                return ResourceManager.GetString("NICHTS", resourceCulture);
            }
        }
        
        public static string NICHTS_UEBERNEHMEN {
            get {
                return ResourceManager.GetString("NICHTS_UEBERNEHMEN", resourceCulture);
            }
        }
        
        public static string NIE {
            get {
                return ResourceManager.GetString("NIE", resourceCulture);
            }
        }
        
        public static string NOCH_KEINE_PROVISIONEN_EINGETRAGEN {
            get {
                return ResourceManager.GetString("NOCH_KEINE_PROVISIONEN_EINGETRAGEN", resourceCulture);
            }
        }
        
        public static string NOCH_NICHT_GEMAHNT {
            get {
                return ResourceManager.GetString("NOCH_NICHT_GEMAHNT", resourceCulture);
            }
        }
        
        public static string NOCH_OFFENE_PROVISIONEN {
            get {
                return ResourceManager.GetString("NOCH_OFFENE_PROVISIONEN", resourceCulture);
            }
        }
        
        public static string NOCH_X_URLAUBSTAGE_UEBRIG_IN_DIESEM_JAHR {
            get {
                return ResourceManager.GetString("NOCH_X_URLAUBSTAGE_UEBRIG_IN_DIESEM_JAHR", resourceCulture);
            }
        }
        
        public static string NORMALER_KOMMENTAR_OHNE_ERINNERUNG {
            get {
                return ResourceManager.GetString("NORMALER_KOMMENTAR_OHNE_ERINNERUNG", resourceCulture);
            }
        }
        
        public static string NOVEMBER {
            get {
                return ResourceManager.GetString("NOVEMBER", resourceCulture);
            }
        }
        
        public static string NR {
            get {
                return ResourceManager.GetString("NR", resourceCulture);
            }
        }
        
        public static string NULL_ARTIKEL_NACHBESTELLEN {
            get {
                return ResourceManager.GetString("NULL_ARTIKEL_NACHBESTELLEN", resourceCulture);
            }
        }
        
        public static string NUMMER {
            get {
                return ResourceManager.GetString("NUMMER", resourceCulture);
            }
        }
        
        public static string NUMMER_BEREITS_VORHANDEN {
            get {
                return ResourceManager.GetString("NUMMER_BEREITS_VORHANDEN", resourceCulture);
            }
        }
        
        public static string NUMMER_DES_LIEFERANTEN {
            get {
                return ResourceManager.GetString("NUMMER_DES_LIEFERANTEN", resourceCulture);
            }
        }
        
        public static string NUMMER_EXISTIERT_BEREITS {
            get {
                return ResourceManager.GetString("NUMMER_EXISTIERT_BEREITS", resourceCulture);
            }
        }
        
        public static string NUMMER_EXISTIERT_BEREITS_FEHLER {
            get {
                return ResourceManager.GetString("NUMMER_EXISTIERT_BEREITS_FEHLER", resourceCulture);
            }
        }
        
        public static string NUMMER_ZURUECKSETZEN {
            get {
                return ResourceManager.GetString("NUMMER_ZURUECKSETZEN", resourceCulture);
            }
        }
        
        public static string NUMMERIERUNG {
            get {
                return ResourceManager.GetString("NUMMERIERUNG", resourceCulture);
            }
        }
        
        public static string NUMMERNAENDERUNG_MIT_DREI_BEISPIELEN {
            get {
                return ResourceManager.GetString("NUMMERNAENDERUNG_MIT_DREI_BEISPIELEN", resourceCulture);
            }
        }
        
        public static string NUMMERNSYSTEM_HAT_SICH_GEAENDERT {
            get {
                return ResourceManager.GetString("NUMMERNSYSTEM_HAT_SICH_GEAENDERT", resourceCulture);
            }
        }
        
        public static string NUMMERNVERGABE {
            get {
                return ResourceManager.GetString("NUMMERNVERGABE", resourceCulture);
            }
        }
        
        public static string NUR_AKTIVE_MITARBEITER {
            get {
                return ResourceManager.GetString("NUR_AKTIVE_MITARBEITER", resourceCulture);
            }
        }
        
        public static string NUR_AUSGEWAEHLTE_GRUPPEN_HOCHLADEN {
            get {
                return ResourceManager.GetString("NUR_AUSGEWAEHLTE_GRUPPEN_HOCHLADEN", resourceCulture);
            }
        }
        
        public static string NUR_BEZAHLTE {
            get {
                return ResourceManager.GetString("NUR_BEZAHLTE", resourceCulture);
            }
        }
        
        public static string NUR_CSV_HOCHLADEN {
            get {
                return ResourceManager.GetString("NUR_CSV_HOCHLADEN", resourceCulture);
            }
        }
        
        public static string NUR_EINEN_KUNDEN_AUSWERTEN {
            get {
                return ResourceManager.GetString("NUR_EINEN_KUNDEN_AUSWERTEN", resourceCulture);
            }
        }
        
        public static string NUR_EINEN_RECHNUNGSSTELLER_AUSWAERTEN {
            get {
                return ResourceManager.GetString("NUR_EINEN_RECHNUNGSSTELLER_AUSWAERTEN", resourceCulture);
            }
        }
        
        public static string NUR_GEAENDERTE_BILDER {
            get {
                return ResourceManager.GetString("NUR_GEAENDERTE_BILDER", resourceCulture);
            }
        }
        
        public static string NUR_GEAENDERTE_DATEN {
            get {
                return ResourceManager.GetString("NUR_GEAENDERTE_DATEN", resourceCulture);
            }
        }
        
        public static string NUR_NEUE_BILDER_HOCHLADEN {
            get {
                return ResourceManager.GetString("NUR_NEUE_BILDER_HOCHLADEN", resourceCulture);
            }
        }
        
        public static string NUR_OFFENE {
            get {
                return ResourceManager.GetString("NUR_OFFENE", resourceCulture);
            }
        }
        
        public static string NUR_OFFENE_BR_FUER_UEBERWEISUNGSLISTEN {
            get {
                return ResourceManager.GetString("NUR_OFFENE_BR_FUER_UEBERWEISUNGSLISTEN", resourceCulture);
            }
        }
        
        public static string NUR_TEXT {
            get {
                return ResourceManager.GetString("NUR_TEXT", resourceCulture);
            }
        }
        
        public static string NUR_UVA {
            get {
                return ResourceManager.GetString("NUR_UVA", resourceCulture);
            }
        }
        
        public static string NUR_VERRECHNETE {
            get {
                return ResourceManager.GetString("NUR_VERRECHNETE", resourceCulture);
            }
        }
        
        public static string ODER {
            get {
                return ResourceManager.GetString("ODER", resourceCulture);
            }
        }
        
        public static string OEFFNEN {
            get {
                return ResourceManager.GetString("OEFFNEN", resourceCulture);
            }
        }
        
        public static string OEFFNUNGSZEITEN {
            get {
                return ResourceManager.GetString("OEFFNUNGSZEITEN", resourceCulture);
            }
        }
        
        public static string OESTERREICH {
            get {
                return ResourceManager.GetString("OESTERREICH", resourceCulture);
            }
        }
        
        public static string OFFEN {
            get {
                return ResourceManager.GetString("OFFEN", resourceCulture);
            }
        }
        
        public static string OFFENE_POSTEN {
            get {
                return ResourceManager.GetString("OFFENE_POSTEN", resourceCulture);
            }
        }
        
        public static string OFFENE_POSTEN_BR_EXPORTIEREN {
            get {
                return ResourceManager.GetString("OFFENE_POSTEN_BR_EXPORTIEREN", resourceCulture);
            }
        }
        
        public static string OFFENE_POSTEN_NEUE_BUCHUNG {
            get {
                return ResourceManager.GetString("OFFENE_POSTEN_NEUE_BUCHUNG", resourceCulture);
            }
        }
        
        public static string OFFENER_BETRAG {
            get {
                return ResourceManager.GetString("OFFENER_BETRAG", resourceCulture);
            }
        }
        
        public static string OFFICEFAX {
            get {
                return ResourceManager.GetString("OFFICEFAX", resourceCulture);
            }
        }
        
        public static string OFFICEMAIL {
            get {
                return ResourceManager.GetString("OFFICEMAIL", resourceCulture);
            }
        }
        
        public static string OFFICETELEFON {
            get {
                return ResourceManager.GetString("OFFICETELEFON", resourceCulture);
            }
        }
        
        public static string OHNE_SPEICHERN_SCHLIESSEN_FRAGE {
            get {
                return ResourceManager.GetString("OHNE_SPEICHERN_SCHLIESSEN_FRAGE", resourceCulture);
            }
        }
        
        public static string OKTOBER {
            get {
                return ResourceManager.GetString("OKTOBER", resourceCulture);
            }
        }
        
        public static string ONLINE {
            get {
                return ResourceManager.GetString("ONLINE", resourceCulture);
            }
        }
        
        public static string ONLINE_AKTIVIERUNG {
            get {
                return ResourceManager.GetString("ONLINE_AKTIVIERUNG", resourceCulture);
            }
        }
        
        public static string ONLINE_AKTIVIERUNG_GEHT_NCIHT {
            get {
                return ResourceManager.GetString("ONLINE_AKTIVIERUNG_GEHT_NCIHT", resourceCulture);
            }
        }
        
        public static string ONLINE_DATENBANK_HERUNTERLADEN {
            get {
                return ResourceManager.GetString("ONLINE_DATENBANK_HERUNTERLADEN", resourceCulture);
            }
        }
        
        public static string ONLINE_HILFE_AUFRUFEN {
            get {
                return ResourceManager.GetString("ONLINE_HILFE_AUFRUFEN", resourceCulture);
            }
        }
        
        public static string ONLINE_SUPPORT {
            get {
                return ResourceManager.GetString("ONLINE_SUPPORT", resourceCulture);
            }
        }
        
        public static string ONLINE_VORLAGEN_IN_REPORTS_SPEICHERN {
            get {
                return ResourceManager.GetString("ONLINE_VORLAGEN_IN_REPORTS_SPEICHERN", resourceCulture);
            }
        }
        
        public static string OPTIMIEREN {
            get {
                return ResourceManager.GetString("OPTIMIEREN", resourceCulture);
            }
        }
        
        public static string ORDNER_NICHT_GEFUNDEN {
            get {
                return ResourceManager.GetString("ORDNER_NICHT_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string ORDNER_OEFFNEN {
            get {
                return ResourceManager.GetString("ORDNER_OEFFNEN", resourceCulture);
            }
        }
        
        public static string ORDNER_WAEHLEN {
            get {
                return ResourceManager.GetString("ORDNER_WAEHLEN", resourceCulture);
            }
        }
        
        public static string ORT {
            get {
                return ResourceManager.GetString("ORT", resourceCulture);
            }
        }
        
        public static string PACKMITTEL {
            get {
                return ResourceManager.GetString("PACKMITTEL", resourceCulture);
            }
        }
        
        public static string PACKMITTEL_KG {
            get {
                return ResourceManager.GetString("PACKMITTEL_KG", resourceCulture);
            }
        }
        
        public static string PACKMITTELGEWICHT {
            get {
                return ResourceManager.GetString("PACKMITTELGEWICHT", resourceCulture);
            }
        }
        
        public static string PASSIVER_MODUS {
            get {
                return ResourceManager.GetString("PASSIVER_MODUS", resourceCulture);
            }
        }
        
        public static string PASSWORT {
            get {
                return ResourceManager.GetString("PASSWORT", resourceCulture);
            }
        }
        
        public static string PAUSE {
            get {
                return ResourceManager.GetString("PAUSE", resourceCulture);
            }
        }
        
        public static string PDF {
            get {
                return ResourceManager.GetString("PDF", resourceCulture);
            }
        }
        
        public static string PDF_SPEICHERN {
            get {
                return ResourceManager.GetString("PDF_SPEICHERN", resourceCulture);
            }
        }
        
        public static string PDF_WIRD_ERSTELLT {
            get {
                return ResourceManager.GetString("PDF_WIRD_ERSTELLT", resourceCulture);
            }
        }
        
        public static string PDF_WURDE_ERSTELLT {
            get {
                return ResourceManager.GetString("PDF_WURDE_ERSTELLT", resourceCulture);
            }
        }
        
        public static string PER_EMAIL_SENDEN {
            get {
                return ResourceManager.GetString("PER_EMAIL_SENDEN", resourceCulture);
            }
        }
        
        public static string PFAD {
            get {
                return ResourceManager.GetString("PFAD", resourceCulture);
            }
        }
        
        public static string PLATZHALTER {
            get {
                return ResourceManager.GetString("PLATZHALTER", resourceCulture);
            }
        }
        
        public static string PLUS {
            get {
                return ResourceManager.GetString("PLUS", resourceCulture);
            }
        }
        
        public static string PLZ {
            get {
                return ResourceManager.GetString("PLZ", resourceCulture);
            }
        }
        
        public static string PLZ_IST_GLEICH {
            get {
                return ResourceManager.GetString("PLZ_IST_GLEICH", resourceCulture);
            }
        }
        
        public static string PLZ_UND_ORT {
            get {
                return ResourceManager.GetString("PLZ_UND_ORT", resourceCulture);
            }
        }
        
        public static string PLZ_VON {
            get {
                return ResourceManager.GetString("PLZ_VON", resourceCulture);
            }
        }
        
        public static string PORT {
            get {
                return ResourceManager.GetString("PORT", resourceCulture);
            }
        }
        
        public static string POSITION {
            get {
                return ResourceManager.GetString("POSITION", resourceCulture);
            }
        }
        
        public static string POSITIONEN {
            get {
                return ResourceManager.GetString("POSITIONEN", resourceCulture);
            }
        }
        
        public static string POSNR {
            get {
                return ResourceManager.GetString("POSNR", resourceCulture);
            }
        }
        
        public static string POSNR_MANUELL {
            get {
                return ResourceManager.GetString("POSNR_MANUELL", resourceCulture);
            }
        }
        
        public static string PREIS {
            get {
                return ResourceManager.GetString("PREIS", resourceCulture);
            }
        }
        
        public static string PREISE_LAGER {
            get {
                return ResourceManager.GetString("PREISE_LAGER", resourceCulture);
            }
        }
        
        public static string PREISLISTE {
            get {
                return ResourceManager.GetString("PREISLISTE", resourceCulture);
            }
        }
        
        public static string PREMIUM {
            get {
                return ResourceManager.GetString("PREMIUM", resourceCulture);
            }
        }
        
        public static string PRIVAT {
            get {
                return ResourceManager.GetString("PRIVAT", resourceCulture);
            }
        }
        
        public static string PRIVATEMAIL {
            get {
                return ResourceManager.GetString("PRIVATEMAIL", resourceCulture);
            }
        }
        
        public static string PRIVATTELEFON1 {
            get {
                return ResourceManager.GetString("PRIVATTELEFON1", resourceCulture);
            }
        }
        
        public static string PRIVATTELEFON2 {
            get {
                return ResourceManager.GetString("PRIVATTELEFON2", resourceCulture);
            }
        }
        
        public static string PRODUKT {
            get {
                return ResourceManager.GetString("PRODUKT", resourceCulture);
            }
        }
        
        public static string PRODUKT_DARF_NICHT_RABATTIERT_WERDEN_FORTFAHREN {
            get {
                return ResourceManager.GetString("PRODUKT_DARF_NICHT_RABATTIERT_WERDEN_FORTFAHREN", resourceCulture);
            }
        }
        
        public static string PRODUKTE {
            get {
                return ResourceManager.GetString("PRODUKTE", resourceCulture);
            }
        }
        
        public static string PRODUKTINFORMATIONEN {
            get {
                return ResourceManager.GetString("PRODUKTINFORMATIONEN", resourceCulture);
            }
        }
        
        public static string PRODUKTLISTE {
            get {
                return ResourceManager.GetString("PRODUKTLISTE", resourceCulture);
            }
        }
        
        public static string PROGNOSE {
            get {
                return ResourceManager.GetString("PROGNOSE", resourceCulture);
            }
        }
        
        public static string PROJEKT {
            get {
                return ResourceManager.GetString("PROJEKT", resourceCulture);
            }
        }
        
        public static string PROJEKTE {
            get {
                return ResourceManager.GetString("PROJEKTE", resourceCulture);
            }
        }
        
        public static string PROJEKTVERWALTUNG {
            get {
                return ResourceManager.GetString("PROJEKTVERWALTUNG", resourceCulture);
            }
        }
        
        public static string PROJEKTZEITEN {
            get {
                return ResourceManager.GetString("PROJEKTZEITEN", resourceCulture);
            }
        }
        
        public static string PROVISION_IN_PROZ {
            get {
                return ResourceManager.GetString("PROVISION_IN_PROZ", resourceCulture);
            }
        }
        
        public static string PROVISIONEN {
            get {
                return ResourceManager.GetString("PROVISIONEN", resourceCulture);
            }
        }
        
        public static string PROVISIONEN_DRUCKEN {
            get {
                return ResourceManager.GetString("PROVISIONEN_DRUCKEN", resourceCulture);
            }
        }
        
        public static string PROVISIONEN_FUER_DIE_KOMPLETTE_RECHNUNG {
            get {
                return ResourceManager.GetString("PROVISIONEN_FUER_DIE_KOMPLETTE_RECHNUNG", resourceCulture);
            }
        }
        
        public static string PROVISIONEN_PRO_POSITION {
            get {
                return ResourceManager.GetString("PROVISIONEN_PRO_POSITION", resourceCulture);
            }
        }
        
        public static string PROZ_P_A {
            get {
                return ResourceManager.GetString("PROZ_P_A", resourceCulture);
            }
        }
        
        public static string PROZ_PRO_JAHR {
            get {
                return ResourceManager.GetString("PROZ_PRO_JAHR", resourceCulture);
            }
        }
        
        public static string PROZ_RABATT {
            get {
                return ResourceManager.GetString("PROZ_RABATT", resourceCulture);
            }
        }
        
        public static string PROZENT_MAXIMALER_RABATT {
            get {
                return ResourceManager.GetString("PROZENT_MAXIMALER_RABATT", resourceCulture);
            }
        }
        
        public static string PROZENT_VAT {
            get {
                return ResourceManager.GetString("PROZENT_VAT", resourceCulture);
            }
        }
        
        public static string PROZENTZEICHEN {
            get {
                return ResourceManager.GetString("PROZENTZEICHEN", resourceCulture);
            }
        }
        
        public static string QUARTAL {
            get {
                return ResourceManager.GetString("QUARTAL", resourceCulture);
            }
        }
        
        public static string QUELLE {
            get {
                return ResourceManager.GetString("QUELLE", resourceCulture);
            }
        }
        
        public static string RABATT {
            get {
                return ResourceManager.GetString("RABATT", resourceCulture);
            }
        }
        
        public static string RABATT_ABZIEHEN {
            get {
                return ResourceManager.GetString("RABATT_ABZIEHEN", resourceCulture);
            }
        }
        
        public static string RABATT_DAZURECHNEN {
            get {
                return ResourceManager.GetString("RABATT_DAZURECHNEN", resourceCulture);
            }
        }
        
        public static string RABATT_HINZUFUEGEN {
            get {
                return ResourceManager.GetString("RABATT_HINZUFUEGEN", resourceCulture);
            }
        }
        
        public static string RABATT_PROZ {
            get {
                return ResourceManager.GetString("RABATT_PROZ", resourceCulture);
            }
        }
        
        public static string RABATTFAEHIG {
            get {
                return ResourceManager.GetString("RABATTFAEHIG", resourceCulture);
            }
        }
        
        public static string RECHNUNG {
            get {
                return ResourceManager.GetString("RECHNUNG", resourceCulture);
            }
        }
        
        public static string RECHNUNG_AN_INKASSOBUERO_SENDEN {
            get {
                return ResourceManager.GetString("RECHNUNG_AN_INKASSOBUERO_SENDEN", resourceCulture);
            }
        }
        
        public static string RECHNUNG_BEREITS_AUF_MAHNUNGSSTOP {
            get {
                return ResourceManager.GetString("RECHNUNG_BEREITS_AUF_MAHNUNGSSTOP", resourceCulture);
            }
        }
        
        public static string RECHNUNG_IST_FAELLIG_NACH {
            get {
                return ResourceManager.GetString("RECHNUNG_IST_FAELLIG_NACH", resourceCulture);
            }
        }
        
        public static string RECHNUNG_LOESCHEN {
            get {
                return ResourceManager.GetString("RECHNUNG_LOESCHEN", resourceCulture);
            }
        }
        
        public static string RECHNUNG_STORNIEREN {
            get {
                return ResourceManager.GetString("RECHNUNG_STORNIEREN", resourceCulture);
            }
        }
        
        public static string RECHNUNG_SUCHEN {
            get {
                return ResourceManager.GetString("RECHNUNG_SUCHEN", resourceCulture);
            }
        }
        
        public static string RECHNUNG_X_VOM_Y {
            get {
                return ResourceManager.GetString("RECHNUNG_X_VOM_Y", resourceCulture);
            }
        }
        
        public static string RECHNUNGEN {
            get {
                return ResourceManager.GetString("RECHNUNGEN", resourceCulture);
            }
        }
        
        public static string RECHNUNGSART {
            get {
                return ResourceManager.GetString("RECHNUNGSART", resourceCulture);
            }
        }
        
        public static string RECHNUNGSBETRAG {
            get {
                return ResourceManager.GetString("RECHNUNGSBETRAG", resourceCulture);
            }
        }
        
        public static string RECHNUNGSBEZEICHNUNG {
            get {
                return ResourceManager.GetString("RECHNUNGSBEZEICHNUNG", resourceCulture);
            }
        }
        
        public static string RECHNUNGSINFORMATIONEN {
            get {
                return ResourceManager.GetString("RECHNUNGSINFORMATIONEN", resourceCulture);
            }
        }
        
        public static string RECHNUNGSNUMMER {
            get {
                return ResourceManager.GetString("RECHNUNGSNUMMER", resourceCulture);
            }
        }
        
        public static string RECHNUNGSSTELLER {
            get {
                return ResourceManager.GetString("RECHNUNGSSTELLER", resourceCulture);
            }
        }
        
        public static string RECHNUNGSSUMME_BRUTTO {
            get {
                return ResourceManager.GetString("RECHNUNGSSUMME_BRUTTO", resourceCulture);
            }
        }
        
        public static string RECHNUNGSSUMME_BRUTTO_X {
            get {
                return ResourceManager.GetString("RECHNUNGSSUMME_BRUTTO_X", resourceCulture);
            }
        }
        
        public static string RECHNUNGSSUMME_NETTO {
            get {
                return ResourceManager.GetString("RECHNUNGSSUMME_NETTO", resourceCulture);
            }
        }
        
        public static string RECHNUNGSWIEDERHOLUNG {
            get {
                return ResourceManager.GetString("RECHNUNGSWIEDERHOLUNG", resourceCulture);
            }
        }
        
        public static string RECHNUNGSWIEDERHOLUNGEN {
            get {
                return ResourceManager.GetString("RECHNUNGSWIEDERHOLUNGEN", resourceCulture);
            }
        }
        
        public static string RECHTSBUENDIG {
            get {
                return ResourceManager.GetString("RECHTSBUENDIG", resourceCulture);
            }
        }
        
        public static string RECHTSCHREIBPRÜFUNG_AKTIVIEREN {
            get {
                return ResourceManager.GetString("RECHTSCHREIBPRÜFUNG_AKTIVIEREN", resourceCulture);
            }
        }
        
        public static string REFERENZ {
            get {
                return ResourceManager.GetString("REFERENZ", resourceCulture);
            }
        }
        
        public static string REGISTRIERUNGSDATUM {
            get {
                return ResourceManager.GetString("REGISTRIERUNGSDATUM", resourceCulture);
            }
        }
        
        public static string REPORTSDATEI_WURDE_NICHT_GEFUNDEN {
            get {
                return ResourceManager.GetString("REPORTSDATEI_WURDE_NICHT_GEFUNDEN", resourceCulture);
            }
        }
        
        public static string RICHTUNG {
            get {
                return ResourceManager.GetString("RICHTUNG", resourceCulture);
            }
        }
        
        public static string ROT_DIE_DATENBANK_KONNTE_NICHT_USW {
            get {
                return ResourceManager.GetString("ROT_DIE_DATENBANK_KONNTE_NICHT_USW", resourceCulture);
            }
        }
        
        public static string RUECKGAENGIG {
            get {
                return ResourceManager.GetString("RUECKGAENGIG", resourceCulture);
            }
        }
        
        public static string SALDO {
            get {
                return ResourceManager.GetString("SALDO", resourceCulture);
            }
        }
        
        public static string SAMMEL_UND_SCHLUSSRECHNUNGEN_DUERFEN_NUR_USW {
            get {
                return ResourceManager.GetString("SAMMEL_UND_SCHLUSSRECHNUNGEN_DUERFEN_NUR_USW", resourceCulture);
            }
        }
        
        public static string SAMMELRECHNUNG {
            get {
                return ResourceManager.GetString("SAMMELRECHNUNG", resourceCulture);
            }
        }
        
        public static string SAMSTAG {
            get {
                return ResourceManager.GetString("SAMSTAG", resourceCulture);
            }
        }
        
        public static string SCANNER_AUSLESEN {
            get {
                return ResourceManager.GetString("SCANNER_AUSLESEN", resourceCulture);
            }
        }
    }
}
