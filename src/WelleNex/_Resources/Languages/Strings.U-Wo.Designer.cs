namespace WelleNex._Resources.Languages {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus oder erstellen Sie Ihr VS-Projekt neu.
    public partial class Strings {

        public static string UEBERARBEITUNG {
            get {
                return ResourceManager.GetString("UEBERARBEITUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überarbeitung erstellen ähnelt.
        /// </summary>
        public static string UEBERARBEITUNG_ERSTELLEN {
            get {
                return ResourceManager.GetString("UEBERARBEITUNG_ERSTELLEN", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übernehmen ähnelt.
        /// </summary>
        public static string UEBERNEHMEN {
            get {
                return ResourceManager.GetString("UEBERNEHMEN", resourceCulture);
            }
        }

        public static string UEBERPRUEFE_DATENBANKVERSION {
            get {
                return ResourceManager.GetString("UEBERPRUEFE_DATENBANKVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung der UID Nummer fehlgeschlagen. Bitte überprüfen Sie... ähnelt.
        /// </summary>
        public static string UEBERPRUEFUNG_DER_UID_NUMMER_FEHLGESCHLAGEN_USW {
            get {
                return ResourceManager.GetString("UEBERPRUEFUNG_DER_UID_NUMMER_FEHLGESCHLAGEN_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung der Zahlung ist fehlgeschlagen ähnelt.
        /// </summary>
        public static string UEBERPRUEFUNG_DER_ZAHLUNG_IST_FEHLGESCHLAGEN {
            get {
                return ResourceManager.GetString("UEBERPRUEFUNG_DER_ZAHLUNG_IST_FEHLGESCHLAGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersprungen ähnelt.
        /// </summary>
        public static string UEBERSPRUNGEN {
            get {
                return ResourceManager.GetString("UEBERSPRUNGEN", resourceCulture);
            }
        }
        
        public static string UEBERSTUNDEN {
            get {
                return ResourceManager.GetString("UEBERSTUNDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die X.X Stunden ähnelt.
        /// </summary>
        public static string UEBERSTUNDEN_X {
            get {
                return ResourceManager.GetString("UEBERSTUNDEN_X", resourceCulture);
            }
        }

        public static string UEBERTRAG {
            get {
                return ResourceManager.GetString("UEBERTRAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Uhrzeit ähnelt.
        /// </summary>
        public static string UHRZEIT {
            get {
                return ResourceManager.GetString("UHRZEIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UID-Nummer ähnelt.
        /// </summary>
        public static string UID_NUMMER {
            get {
                return ResourceManager.GetString("UID_NUMMER", resourceCulture);
            }
        }

        public static string UM_DEN_MANDANTEN_ZU_STARTEN_USW {
            get {
                return ResourceManager.GetString("UM_DEN_MANDANTEN_ZU_STARTEN_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um die Software zur VV aktivieren zu können müssen Sie folgendes Feld ausfüllen: Land, Straße, PLZ und Ort ähnelt.
        /// </summary>
        public static string UM_DIE_SOFTWARE_ZUR_VV_AKTIVIEREN_ZU_KOENNEN {
            get {
                return ResourceManager.GetString("UM_DIE_SOFTWARE_ZUR_VV_AKTIVIEREN_ZU_KOENNEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um diese Einstellung zu aktivieren, müssen Sie WelleNex neu starten. /nWollen Sie auf &quot;Jetzt neustarten&quot; anklicken? ähnelt.
        /// </summary>
        public static string UM_DIESE_EINSTELLUNG_AENDERN_NEUSTART_USW {
            get {
                return ResourceManager.GetString("UM_DIESE_EINSTELLUNG_AENDERN_NEUSTART_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um diese Funktion verwenden zu können müssen Sie ein Email-Konto in Ihrem Windows hinzufügen. ähnelt.
        /// </summary>
        public static string UM_DIESE_FUNKTION_VERWENDEN_ZU_KOENNEN_MUESSEN_SIE_EIN_EMAIL_USW {
            get {
                return ResourceManager.GetString("UM_DIESE_FUNKTION_VERWENDEN_ZU_KOENNEN_MUESSEN_SIE_EIN_EMAIL_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um eine Datei hinzuzufügen müssen Sie Name, Vorname, Straße, PLZ und Ort ausfüllen. ähnelt.
        /// </summary>
        public static string UM_EINE_DATEI_HINZUZUFUEGEN_MUESSEN_SIE_USW {
            get {
                return ResourceManager.GetString("UM_EINE_DATEI_HINZUZUFUEGEN_MUESSEN_SIE_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um einen Mitarbeiter speichern zu können müssen Sie Port: Webservice im Firmenmanager ausfüllen. ähnelt.
        /// </summary>
        public static string UM_EINEN_MITARBEITER_SPEICHERN_ZU_KOENNEN_USW {
            get {
                return ResourceManager.GetString("UM_EINEN_MITARBEITER_SPEICHERN_ZU_KOENNEN_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um Provisionen zu verrechnen, speichern Sie bitte die Rechnung ab. ähnelt.
        /// </summary>
        public static string UM_PROVISIONEN_ZU_VERRECHNEN_RECHNUNG_SPEICHERN {
            get {
                return ResourceManager.GetString("UM_PROVISIONEN_ZU_VERRECHNEN_RECHNUNG_SPEICHERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um zu löschen muss eine Beziehung ausgewählt sein. ähnelt.
        /// </summary>
        public static string UM_ZU_LOESCHEN_MUSS_EINE_BEZIEHUNG_AUSGEWAEHLT_SEIN {
            get {
                return ResourceManager.GetString("UM_ZU_LOESCHEN_MUSS_EINE_BEZIEHUNG_AUSGEWAEHLT_SEIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatz ähnelt.
        /// </summary>
        public static string UMSATZ {
            get {
                return ResourceManager.GetString("UMSATZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatzauswertung ähnelt.
        /// </summary>
        public static string UMSATZAUSWERTUNG {
            get {
                return ResourceManager.GetString("UMSATZAUSWERTUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatzstatistik ähnelt.
        /// </summary>
        public static string UMSATZSTATISTIK {
            get {
                return ResourceManager.GetString("UMSATZSTATISTIK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatzsteuer Voranmeldung (für BR) ähnelt.
        /// </summary>
        public static string UMSATZSTEUER_BR_VORANMELDUNG {
            get {
                return ResourceManager.GetString("UMSATZSTEUER_BR_VORANMELDUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatzsteuer-Voranmeldung ähnelt.
        /// </summary>
        public static string UMSATZSTEUER_VORANMELDUNG {
            get {
                return ResourceManager.GetString("UMSATZSTEUER_VORANMELDUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Datenbank oder keine Leseberechtigung. ähnelt.
        /// </summary>
        public static string UNGUELTIGE_DATENBANK_ODER_KEINE_LESEBERECHTIGUNG {
            get {
                return ResourceManager.GetString("UNGUELTIGE_DATENBANK_ODER_KEINE_LESEBERECHTIGUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Menge bei Produkt ähnelt.
        /// </summary>
        public static string UNGUELTIGE_MENGE_BEI_PRODUKT {
            get {
                return ResourceManager.GetString("UNGUELTIGE_MENGE_BEI_PRODUKT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige PLZ! Ihre bisherige PLZ blieb dabei erhalten. ähnelt.
        /// </summary>
        public static string UNGUELTIGE_PLZ_IHRE_BISHERIGE_USW {
            get {
                return ResourceManager.GetString("UNGUELTIGE_PLZ_IHRE_BISHERIGE_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Preisangabe. ähnelt.
        /// </summary>
        public static string UNGUELTIGE_PREISANGABE {
            get {
                return ResourceManager.GetString("UNGUELTIGE_PREISANGABE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiger Empfänger. ähnelt.
        /// </summary>
        public static string UNGUELTIGER_EMPFAENGER_BR {
            get {
                return ResourceManager.GetString("UNGUELTIGER_EMPFAENGER_BR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiger Pfad angegeben. ähnelt.
        /// </summary>
        public static string UNGUELTIGER_PFAD {
            get {
                return ResourceManager.GetString("UNGUELTIGER_PFAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiges Scan Format ähnelt.
        /// </summary>
        public static string UNGUELTIGES_SCAN_FORMAT {
            get {
                return ResourceManager.GetString("UNGUELTIGES_SCAN_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterkapitel ähnelt.
        /// </summary>
        public static string UNTERKAPITEL {
            get {
                return ResourceManager.GetString("UNTERKAPITEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterkapitelname ähnelt.
        /// </summary>
        public static string UNTERKAPITELNAME {
            get {
                return ResourceManager.GetString("UNTERKAPITELNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterstrichen ähnelt.
        /// </summary>
        public static string UNTERSTRICHEN {
            get {
                return ResourceManager.GetString("UNTERSTRICHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update auf WelleNex 2015(für BR) ähnelt.
        /// </summary>
        public static string UPDATE_AUF_BR_WELLENEX_2015 {
            get {
                return ResourceManager.GetString("UPDATE_AUF_BR_WELLENEX_2015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Upgrade auf Plus ähnelt.
        /// </summary>
        public static string UPGRADE_AUF_PLUS {
            get {
                return ResourceManager.GetString("UPGRADE_AUF_PLUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Upgrade auf Premium ähnelt.
        /// </summary>
        public static string UPGRADE_AUF_PREMIUM {
            get {
                return ResourceManager.GetString("UPGRADE_AUF_PREMIUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Upload erfolgreich! ähnelt.
        /// </summary>
        public static string UPLOAD_ERFOLGREICH {
            get {
                return ResourceManager.GetString("UPLOAD_ERFOLGREICH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Urlaub ähnelt.
        /// </summary>
        public static string URLAUB {
            get {
                return ResourceManager.GetString("URLAUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Urlaubsplanung ähnelt.
        /// </summary>
        public static string URLAUBSPLANUNG {
            get {
                return ResourceManager.GetString("URLAUBSPLANUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Urlaubsplanung für das Jahr ähnelt.
        /// </summary>
        public static string URLAUBSPLANUNG_FUER_DAS_JAHR {
            get {
                return ResourceManager.GetString("URLAUBSPLANUNG_FUER_DAS_JAHR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Urlaubstage ähnelt.
        /// </summary>
        public static string URLAUBSTAGE {
            get {
                return ResourceManager.GetString("URLAUBSTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Urlaubstage berechnen ähnelt.
        /// </summary>
        public static string URLAUBSTAGE_BERECHNEN {
            get {
                return ResourceManager.GetString("URLAUBSTAGE_BERECHNEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Urlaubstage pro Jahr ähnelt.
        /// </summary>
        public static string URLAUBSTAGE_PRO_JAHR {
            get {
                return ResourceManager.GetString("URLAUBSTAGE_PRO_JAHR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USEKBEMAIL ähnelt.
        /// </summary>
        public static string USEKBEMAIL {
            get {
                return ResourceManager.GetString("USEKBEMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Username ähnelt.
        /// </summary>
        public static string USERNAME {
            get {
                return ResourceManager.GetString("USERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer Administration ähnelt.
        /// </summary>
        public static string USP_ADMIN {
            get {
                return ResourceManager.GetString("USP_ADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USt ähnelt.
        /// </summary>
        public static string UST {
            get {
                return ResourceManager.GetString("UST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USt % ähnelt.
        /// </summary>
        public static string UST_PROZENT {
            get {
                return ResourceManager.GetString("UST_PROZENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UVA ähnelt.
        /// </summary>
        public static string UVA {
            get {
                return ResourceManager.GetString("UVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UVA-Firmendaten ähnelt.
        /// </summary>
        public static string UVA_FIRMENDATEN {
            get {
                return ResourceManager.GetString("UVA_FIRMENDATEN", resourceCulture);
            }
        }
        
        public static string VALIDATION_TWO_DECIMALS {
            get {
                return ResourceManager.GetString("VALIDATION_TWO_DECIMALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variable ähnelt.
        /// </summary>
        public static string VARIABLE {
            get {
                return ResourceManager.GetString("VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variablen ähnelt.
        /// </summary>
        public static string VARIABLEN {
            get {
                return ResourceManager.GetString("VARIABLEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USt ähnelt.
        /// </summary>
        public static string VAT {
            get {
                return ResourceManager.GetString("VAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USt 1 ähnelt.
        /// </summary>
        public static string VAT1 {
            get {
                return ResourceManager.GetString("VAT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USt 2 ähnelt.
        /// </summary>
        public static string VAT2 {
            get {
                return ResourceManager.GetString("VAT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USt 3 ähnelt.
        /// </summary>
        public static string VAT3 {
            get {
                return ResourceManager.GetString("VAT3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbinden ähnelt.
        /// </summary>
        public static string VERBINDEN {
            get {
                return ResourceManager.GetString("VERBINDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Verbindung war erfolgreich ähnelt.
        /// </summary>
        public static string VERBINDUNG_ERFOLGREICH {
            get {
                return ResourceManager.GetString("VERBINDUNG_ERFOLGREICH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Verbindung konnte nicht hergestellt werden. ähnelt.
        /// </summary>
        public static string VERBINDUNG_FEHLGESCHLAGEN {
            get {
                return ResourceManager.GetString("VERBINDUNG_FEHLGESCHLAGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindung mit Scanner fehlgeschlagen ähnelt.
        /// </summary>
        public static string VERBINDUNG_MIT_SCANNER_FEHLGESCHLAGEN {
            get {
                return ResourceManager.GetString("VERBINDUNG_MIT_SCANNER_FEHLGESCHLAGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindung testen ähnelt.
        /// </summary>
        public static string VERBINDUNG_TESTEN {
            get {
                return ResourceManager.GetString("VERBINDUNG_TESTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindungstest ähnelt.
        /// </summary>
        public static string VERBINDUNGSTEST {
            get {
                return ResourceManager.GetString("VERBINDUNGSTEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfasser muss ausgewählt sein ähnelt.
        /// </summary>
        public static string VERFASSER_MUSS_AUSGEWAEHLT_SEIN {
            get {
                return ResourceManager.GetString("VERFASSER_MUSS_AUSGEWAEHLT_SEIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Felder ähnelt.
        /// </summary>
        public static string VERFUEGBARE_FELDER {
            get {
                return ResourceManager.GetString("VERFUEGBARE_FELDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergeben Sie hier Namen für die Felder 1,2 3... ähnelt.
        /// </summary>
        public static string VERGEBEN_SIE_HIER_NAMEN_FUER_DIE_FELDER {
            get {
                return ResourceManager.GetString("VERGEBEN_SIE_HIER_NAMEN_FUER_DIE_FELDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um das Feld Kleider/Hemden usw. zu verwenden muessen Sie hier die Felder umbenennen ähnelt.
        /// </summary>
        public static string VERGEBEN_SIE_HIER_NAMEN_FUER_DIE_FELDER_USW {
            get {
                return ResourceManager.GetString("VERGEBEN_SIE_HIER_NAMEN_FUER_DIE_FELDER_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verrechnen ähnelt.
        /// </summary>
        public static string VERRECHNEN {
            get {
                return ResourceManager.GetString("VERRECHNEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verrechnet ähnelt.
        /// </summary>
        public static string VERRECHNET {
            get {
                return ResourceManager.GetString("VERRECHNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verrechnete Positionen ähnelt.
        /// </summary>
        public static string VERRECHNETE_POSITIONEN {
            get {
                return ResourceManager.GetString("VERRECHNETE_POSITIONEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandetikett (für BR) drucken? ähnelt.
        /// </summary>
        public static string VERSANDETIKETT_BR_DRUCKEN {
            get {
                return ResourceManager.GetString("VERSANDETIKETT_BR_DRUCKEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandetikett drucken? ähnelt.
        /// </summary>
        public static string VERSANDETIKETT_DRUCKEN {
            get {
                return ResourceManager.GetString("VERSANDETIKETT_DRUCKEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandkosten ähnelt.
        /// </summary>
        public static string VERSANDKOSTEN {
            get {
                return ResourceManager.GetString("VERSANDKOSTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandkosten verrechnen ähnelt.
        /// </summary>
        public static string VERSANDKOSTEN_VERRECHNEN {
            get {
                return ResourceManager.GetString("VERSANDKOSTEN_VERRECHNEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string VERSION {
            get {
                return ResourceManager.GetString("VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version 8.0 - 8.0.14 (für BR) ähnelt.
        /// </summary>
        public static string VERSION_801_BR_BIS8014 {
            get {
                return ResourceManager.GetString("VERSION_801_BR_BIS8014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versionsaktivierung ähnelt.
        /// </summary>
        public static string VERSION_AKTIVIERUNG {
            get {
                return ResourceManager.GetString("VERSION_AKTIVIERUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwalten Sie Ihre Mitarbeiter ähnelt.
        /// </summary>
        public static string VERWALTEN_SIE_IHRE_MITARBEITER {
            get {
                return ResourceManager.GetString("VERWALTEN_SIE_IHRE_MITARBEITER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltung ähnelt.
        /// </summary>
        public static string VERWALTUNG {
            get {
                return ResourceManager.GetString("VERWALTUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwende Lager ähnelt.
        /// </summary>
        public static string VERWENDE_LAGER {
            get {
                return ResourceManager.GetString("VERWENDE_LAGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwendet Provisionen ähnelt.
        /// </summary>
        public static string VERWENDET_PROVISIONEN {
            get {
                return ResourceManager.GetString("VERWENDET_PROVISIONEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geladene Druckvorlage überschreiben? ähnelt.
        /// </summary>
        public static string VERWENDETE_DRUCKVORLAGE_HOCHLADEN {
            get {
                return ResourceManager.GetString("VERWENDETE_DRUCKVORLAGE_HOCHLADEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwendungszweck ähnelt.
        /// </summary>
        public static string VERWENDUNGSZWECK {
            get {
                return ResourceManager.GetString("VERWENDUNGSZWECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verzugszinsen ähnelt.
        /// </summary>
        public static string VERZUGSZINSEN {
            get {
                return ResourceManager.GetString("VERZUGSZINSEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Video ansehen ähnelt.
        /// </summary>
        public static string VIDEO_ANSEHEN {
            get {
                return ResourceManager.GetString("VIDEO_ANSEHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK ähnelt.
        /// </summary>
        public static string VK {
            get {
                return ResourceManager.GetString("VK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK-Max ähnelt.
        /// </summary>
        public static string VK_MAX {
            get {
                return ResourceManager.GetString("VK_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK-Max % ähnelt.
        /// </summary>
        public static string VK_MAX_PROZ {
            get {
                return ResourceManager.GetString("VK_MAX_PROZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK-Min ähnelt.
        /// </summary>
        public static string VK_MIN {
            get {
                return ResourceManager.GetString("VK_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK-Min % ähnelt.
        /// </summary>
        public static string VK_MIN_PROZ {
            get {
                return ResourceManager.GetString("VK_MIN_PROZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK-Typ ähnelt.
        /// </summary>
        public static string VK_TYPE {
            get {
                return ResourceManager.GetString("VK_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vom ähnelt.
        /// </summary>
        public static string VOM {
            get {
                return ResourceManager.GetString("VOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von ähnelt.
        /// </summary>
        public static string VON {
            get {
                return ResourceManager.GetString("VON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von (Quelle) ähnelt.
        /// </summary>
        public static string VON_QUELLE {
            get {
                return ResourceManager.GetString("VON_QUELLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von (Textbaustein) ähnelt.
        /// </summary>
        public static string VON_TEXTBAUSTEIN {
            get {
                return ResourceManager.GetString("VON_TEXTBAUSTEIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von welchem Wert soll berechnet werden? ähnelt.
        /// </summary>
        public static string VON_WELCHEM_WERT_SOLL_BERECHNET_WERDEN_FRAGE {
            get {
                return ResourceManager.GetString("VON_WELCHEM_WERT_SOLL_BERECHNET_WERDEN_FRAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von welcher Version wollen Sie die Daten übernehmen? ähnelt.
        /// </summary>
        public static string VON_WELCHER_VERSION_WOLLEN_SIE_DIE_DATEN_UEBERNEHMEN {
            get {
                return ResourceManager.GetString("VON_WELCHER_VERSION_WOLLEN_SIE_DIE_DATEN_UEBERNEHMEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vor dem Senden müssen Sie Ihre Firmendaten eintragen. Firmenmanger-&gt;Meine Firmendaten ähnelt.
        /// </summary>
        public static string VOR_DEM_SENDEN_MUESSEN_SIE_IHRE_FIRMENDANTEN_EINTRAGEN_USW {
            get {
                return ResourceManager.GetString("VOR_DEM_SENDEN_MUESSEN_SIE_IHRE_FIRMENDANTEN_EINTRAGEN_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Voraussetzung ähnelt.
        /// </summary>
        public static string VORAUSSETZUNG {
            get {
                return ResourceManager.GetString("VORAUSSETZUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Voraussetzung für Netzwerkbetrieb ähnelt.
        /// </summary>
        public static string VORAUSSETZUNG_NETZWERK {
            get {
                return ResourceManager.GetString("VORAUSSETZUNG_NETZWERK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgang wurde unerwartet abgebrochen. Bitte überprüfen Sie das Verzeichnis ähnelt.
        /// </summary>
        public static string VORGANG_UNERWARTET_ABGEBROCHEN_UEBERPRUEFEN_VERZEICHNIS {
            get {
                return ResourceManager.GetString("VORGANG_UNERWARTET_ABGEBROCHEN_UEBERPRUEFEN_VERZEICHNIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorhanden ähnelt.
        /// </summary>
        public static string VORHANDEN {
            get {
                return ResourceManager.GetString("VORHANDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorher ähnelt.
        /// </summary>
        public static string VORHER {
            get {
                return ResourceManager.GetString("VORHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorherige Buchung ähnelt.
        /// </summary>
        public static string VORHERIGE_BUCHUNG {
            get {
                return ResourceManager.GetString("VORHERIGE_BUCHUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage ähnelt.
        /// </summary>
        public static string VORLAGE {
            get {
                return ResourceManager.GetString("VORLAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage bearbeiten ähnelt.
        /// </summary>
        public static string VORLAGE_BEARBEITEN {
            get {
                return ResourceManager.GetString("VORLAGE_BEARBEITEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie können unter &quot;Allgemein&quot; die Vorlage bearbeiten. ähnelt.
        /// </summary>
        public static string VORLAGE_BR_BEARBEITEN {
            get {
                return ResourceManager.GetString("VORLAGE_BR_BEARBEITEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie können unter &quot;Allgemein&quot; die Vorlage löschen. ähnelt.
        /// </summary>
        public static string VORLAGE_BR_LOESCHEN {
            get {
                return ResourceManager.GetString("VORLAGE_BR_LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage erstellen ähnelt.
        /// </summary>
        public static string VORLAGE_ERSTELLEN {
            get {
                return ResourceManager.GetString("VORLAGE_ERSTELLEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage gelöscht ähnelt.
        /// </summary>
        public static string VORLAGE_GELOESCHT {
            get {
                return ResourceManager.GetString("VORLAGE_GELOESCHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage gespeichert ähnelt.
        /// </summary>
        public static string VORLAGE_GESPEICHERT {
            get {
                return ResourceManager.GetString("VORLAGE_GESPEICHERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage gestalten ähnelt.
        /// </summary>
        public static string VORLAGE_GESTALTEN {
            get {
                return ResourceManager.GetString("VORLAGE_GESTALTEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage löschen ähnelt.
        /// </summary>
        public static string VORLAGE_LOESCHEN {
            get {
                return ResourceManager.GetString("VORLAGE_LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage nicht gefunden! ähnelt.
        /// </summary>
        public static string VORLAGE_NICHT_GEFUNDEN {
            get {
                return ResourceManager.GetString("VORLAGE_NICHT_GEFUNDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage speichern ähnelt.
        /// </summary>
        public static string VORLAGE_SPEICHERN {
            get {
                return ResourceManager.GetString("VORLAGE_SPEICHERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlagenname ähnelt.
        /// </summary>
        public static string VORLAGENNAME {
            get {
                return ResourceManager.GetString("VORLAGENNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorname ähnelt.
        /// </summary>
        public static string VORNAME {
            get {
                return ResourceManager.GetString("VORNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Vorsteuerüberackerung betreffend sollen die Summen 60 und 61 ermittelt werden. ähnelt.
        /// </summary>
        public static string VORSTEUER_BETREFFEND_061 {
            get {
                return ResourceManager.GetString("VORSTEUER_BETREFFEND_061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Vorsteuerüberackerung betreffend sollen die Summen 60, 61 und 62 ermittelt werden. ähnelt.
        /// </summary>
        public static string VORSTEUER_BETREFFEND_062 {
            get {
                return ResourceManager.GetString("VORSTEUER_BETREFFEND_062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorsteuern betreffend ähnelt.
        /// </summary>
        public static string VORSTEUERN_BETREFFEND {
            get {
                return ResourceManager.GetString("VORSTEUERN_BETREFFEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vortext(Erste Seite) ähnelt.
        /// </summary>
        public static string VORTEXT {
            get {
                return ResourceManager.GetString("VORTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie eine Vorlage aus ähnelt.
        /// </summary>
        public static string WAEHLEN_SIE_EINE_VORLAGE {
            get {
                return ResourceManager.GetString("WAEHLEN_SIE_EINE_VORLAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie einen MwStSatz aus ähnelt.
        /// </summary>
        public static string WAEHLEN_SIE_EINEN_MWSTSATZ_AUS {
            get {
                return ResourceManager.GetString("WAEHLEN_SIE_EINEN_MWSTSATZ_AUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie ihre verwendete Druckvorlage (für BR) aus. ähnelt.
        /// </summary>
        public static string WAEHLEN_SIE_IHRE_VERWENDETE_DRUCKVORLAGE_USW {
            get {
                return ResourceManager.GetString("WAEHLEN_SIE_IHRE_VERWENDETE_DRUCKVORLAGE_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Währung ähnelt.
        /// </summary>
        public static string WAEHRUNG {
            get {
                return ResourceManager.GetString("WAEHRUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingang ähnelt.
        /// </summary>
        public static string WARENEINGANG {
            get {
                return ResourceManager.GetString("WARENEINGANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingang aus Artikelverwaltung ähnelt.
        /// </summary>
        public static string WARENEINGANG_AUS_ARTIKELVERWALTUNG {
            get {
                return ResourceManager.GetString("WARENEINGANG_AUS_ARTIKELVERWALTUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingang aus einer Bestellung ähnelt.
        /// </summary>
        public static string WARENEINGANG_AUS_EINER_BESTELLUNG {
            get {
                return ResourceManager.GetString("WARENEINGANG_AUS_EINER_BESTELLUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingänge aus Artikelverwaltung buchen? ähnelt.
        /// </summary>
        public static string WARENEINGANG_BR_BUCHEN {
            get {
                return ResourceManager.GetString("WARENEINGANG_BR_BUCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingänge buchen? ähnelt.
        /// </summary>
        public static string WARENEINGANG_BUCHEN {
            get {
                return ResourceManager.GetString("WARENEINGANG_BUCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingang buchen? ähnelt.
        /// </summary>
        public static string WARENEINGANG_BUCHEN_USW {
            get {
                return ResourceManager.GetString("WARENEINGANG_BUCHEN_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingang erfolgreich verbucht! ähnelt.
        /// </summary>
        public static string WARENEINGANG_ERFOLGREICH {
            get {
                return ResourceManager.GetString("WARENEINGANG_ERFOLGREICH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingang gebucht ähnelt.
        /// </summary>
        public static string WARENEINGANG_GEBUCHT {
            get {
                return ResourceManager.GetString("WARENEINGANG_GEBUCHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wareneingangsetikett drucken ähnelt.
        /// </summary>
        public static string WARENEINGANGSETIKETT_DRUCKEN {
            get {
                return ResourceManager.GetString("WARENEINGANGSETIKETT_DRUCKEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung ähnelt.
        /// </summary>
        public static string WARNUNG {
            get {
                return ResourceManager.GetString("WARNUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung! Es wurde kein Logeintrag geschrieben! ähnelt.
        /// </summary>
        public static string WARNUNG_LOG_NICHT_SCHREIBEN {
            get {
                return ResourceManager.GetString("WARNUNG_LOG_NICHT_SCHREIBEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung beim Email versenden ähnelt.
        /// </summary>
        public static string WARUNMELDUNG_BEIM_EMAIL_SENDEN {
            get {
                return ResourceManager.GetString("WARUNMELDUNG_BEIM_EMAIL_SENDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Was soll kopiert werden ähnelt.
        /// </summary>
        public static string WAS_SOLL_KOPIERT_WERDEN {
            get {
                return ResourceManager.GetString("WAS_SOLL_KOPIERT_WERDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Web-Upload ähnelt.
        /// </summary>
        public static string WEB_UPLOAD {
            get {
                return ResourceManager.GetString("WEB_UPLOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Web-Upload und Rechnung speichern ähnelt.
        /// </summary>
        public static string WEB_UPLOAD_UND_ERECHNUNG_SPEICHERN {
            get {
                return ResourceManager.GetString("WEB_UPLOAD_UND_ERECHNUNG_SPEICHERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webservice ähnelt.
        /// </summary>
        public static string WEBSERVICE {
            get {
                return ResourceManager.GetString("WEBSERVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webshop ähnelt.
        /// </summary>
        public static string WEBSHOP {
            get {
                return ResourceManager.GetString("WEBSHOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webshop aktualisieren? ähnelt.
        /// </summary>
        public static string WEBSHOP_BR_AKTUALISIEREN {
            get {
                return ResourceManager.GetString("WEBSHOP_BR_AKTUALISIEREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiss ähnelt.
        /// </summary>
        public static string WEISS {
            get {
                return ResourceManager.GetString("WEISS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiter ähnelt.
        /// </summary>
        public static string WEITER {
            get {
                return ResourceManager.GetString("WEITER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weitere Informationen zum Thema Rechnungswiederholung bekommen Sie über den Punkt &quot;Rechnung&quot; hier rechts unten in Ihrem Bildschirm. ähnelt.
        /// </summary>
        public static string WEITERE_INFORMATIONEN_ZUM_THEMA_RECHNUNGSWIEDERHOLUNG_USW {
            get {
                return ResourceManager.GetString("WEITERE_INFORMATIONEN_ZUM_THEMA_RECHNUNGSWIEDERHOLUNG_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Welche Datei möchten Sie importieren? ähnelt.
        /// </summary>
        public static string WELCHE_DATEI_MOECHTEN_SIE_IMPORTIEREN {
            get {
                return ResourceManager.GetString("WELCHE_DATEI_MOECHTEN_SIE_IMPORTIEREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Welche Tabelle möchten Sie importieren? ähnelt.
        /// </summary>
        public static string WELCHE_TABELLE_MOECHTEN_SIE_IMPORTIEREN {
            get {
                return ResourceManager.GetString("WELCHE_TABELLE_MOECHTEN_SIE_IMPORTIEREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Welches Feld zur Indentifikation ähnelt.
        /// </summary>
        public static string WELCHES_FELD_ZUR_INDENTIFIKATION {
            get {
                return ResourceManager.GetString("WELCHES_FELD_ZUR_INDENTIFIKATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn das Mahnverfahren für ein Dokument abgeschlossen ist, können Sie hier den Mahnvorgang schliessen. Dazu müssen Sie nur bei der jeweiligen Rechnung die Option: Mahnvorgang schliessen anklicken. Die Rechnung wird im Bereich Mahnvorgang nicht mehr angezeigt. ähnelt.
        /// </summary>
        public static string WENN_DAS_MAHNVERFAHREN_FUER_EIN_DOKUMENT_USW {
            get {
                return ResourceManager.GetString("WENN_DAS_MAHNVERFAHREN_FUER_EIN_DOKUMENT_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie bereits eine lokal installierte Rechnungssoftware bzw. eine Onlinerechnung verwenden und diese behalten wollen, installieren Sie WelleNex bitte in einem anderen Verzeichnis unter dem selben Namen und nehmen im WelleNex-Koordinator eine neue Eintragung vor. ähnelt.
        /// </summary>
        public static string WENN_SIE_BEREITS_EINE_LOKAL_USW {
            get {
                return ResourceManager.GetString("WENN_SIE_BEREITS_EINE_LOKAL_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie in der Artikelverwaltung eintragen möchten, muss hier &quot;JA&quot; ausgewählt sein. ähnelt.
        /// </summary>
        public static string WENN_SIE_DIE_ARTIKELVERWALTUNG_VERWENDEN_WOLLEN_BR_USW {
            get {
                return ResourceManager.GetString("WENN_SIE_DIE_ARTIKELVERWALTUNG_VERWENDEN_WOLLEN_BR_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie einen Namen leer lassen, kann das Hochladen nicht funktionieren. ähnelt.
        /// </summary>
        public static string WENN_SIE_EINEN_NAMEN_LEER_LASSEN_USW {
            get {
                return ResourceManager.GetString("WENN_SIE_EINEN_NAMEN_LEER_LASSEN_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie schon eine Seriennummer gekauft haben, wählen Sie bitte diese Variante aus ähnelt.
        /// </summary>
        public static string WENN_SIE_SCHON_EINE_SERIENNUMMER_GEKAUFT_HABEN_USW {
            get {
                return ResourceManager.GetString("WENN_SIE_SCHON_EINE_SERIENNUMMER_GEKAUFT_HABEN_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert ähnelt.
        /// </summary>
        public static string WERT {
            get {
                return ResourceManager.GetString("WERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtiger Hinweis ähnelt.
        /// </summary>
        public static string WICHTIGER_HINWEIS {
            get {
                return ResourceManager.GetString("WICHTIGER_HINWEIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederherstellen ähnelt.
        /// </summary>
        public static string WIEDERHERSTELLEN {
            get {
                return ResourceManager.GetString("WIEDERHERSTELLEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederherstellung erfolgreich! ähnelt.
        /// </summary>
        public static string WIEDERHERSTELLUNG_ERFOLGREICH {
            get {
                return ResourceManager.GetString("WIEDERHERSTELLUNG_ERFOLGREICH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholen ähnelt.
        /// </summary>
        public static string WIEDERHOLEN {
            get {
                return ResourceManager.GetString("WIEDERHOLEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholung ähnelt.
        /// </summary>
        public static string WIEDERHOLUNG {
            get {
                return ResourceManager.GetString("WIEDERHOLUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholung aktivieren ähnelt.
        /// </summary>
        public static string WIEDERHOLUNG_AKTIVIEREN {
            get {
                return ResourceManager.GetString("WIEDERHOLUNG_AKTIVIEREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholungen ähnelt.
        /// </summary>
        public static string WIEDERHOLUNGEN {
            get {
                return ResourceManager.GetString("WIEDERHOLUNGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholungsstatus ähnelt.
        /// </summary>
        public static string WIEDERHOLUNGSSTATUS {
            get {
                return ResourceManager.GetString("WIEDERHOLUNGSSTATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wird als Gutschrift verbucht ähnelt.
        /// </summary>
        public static string WIRD_ALS_GUTSCHRIFT_VERBUCHT {
            get {
                return ResourceManager.GetString("WIRD_ALS_GUTSCHRIFT_VERBUCHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wird gedruckt ähnelt.
        /// </summary>
        public static string WIRD_GEDRUCKT {
            get {
                return ResourceManager.GetString("WIRD_GEDRUCKT", resourceCulture);
            }
        }

        public static string WIRKLICH_FRAGE {
            get {
                return ResourceManager.GetString("WIRKLICH_FRAGE", resourceCulture);
            }
        }

        public static string WIRKLICH_LOESCHEN {
            get {
                return ResourceManager.GetString("WIRKLICH_LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wissensdatenbank ähnelt.
        /// </summary>
        public static string WISSENSDATENBANK {
            get {
                return ResourceManager.GetString("WISSENSDATENBANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wissensdatenbank/Zeitenerfassung ist nicht Bestandteil dieser Version. Um dieses Zusatzmodul zu nutzen, wechseln Sie bitte in die &quot;Plus&quot; Version von WelleNex. ähnelt.
        /// </summary>
        public static string WISSENSDATENBANK_ZEITENERFASSUNG_USW {
            get {
                return ResourceManager.GetString("WISSENSDATENBANK_ZEITENERFASSUNG_USW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wo im Netzwerk soll die Software betrieben werden? ähnelt.
        /// </summary>
        public static string WO_IM_NETZWERK_SOLL_DIE_SOFTWARE_BETRIEBEN_WERDEN {
            get {
                return ResourceManager.GetString("WO_IM_NETZWERK_SOLL_DIE_SOFTWARE_BETRIEBEN_WERDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wo wollen Sie WelleNex im Netzwerk verwenden? ähnelt.
        /// </summary>
        public static string WO_WOLLEN_SIE_WELLENEX_NETZWERK_EINRICHTEN {
            get {
                return ResourceManager.GetString("WO_WOLLEN_SIE_WELLENEX_NETZWERK_EINRICHTEN", resourceCulture);
            }
        }

        public static string WOCHEN {
            get {
                return ResourceManager.GetString("WOCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie den Eintrag wirklich löschen ähnelt.
        /// </summary>
        public static string WOLLEN_SIE_DEN_EINTRAG_WIRKLICH_LOESCHEN {
            get {
                return ResourceManager.GetString("WOLLEN_SIE_DEN_EINTRAG_WIRKLICH_LOESCHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie den Lieferanten {0} wirklich löschen? ähnelt.
        /// </summary>
        public static string WOLLEN_SIE_DEN_LIEFERANTEN_X_WIRKLICH_LOESCHEN {
            get {
                return ResourceManager.GetString("WOLLEN_SIE_DEN_LIEFERANTEN_X_WIRKLICH_LOESCHEN", resourceCulture);
            }
        }
    }
}
