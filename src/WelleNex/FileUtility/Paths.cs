/*
 * Defines the application's fixed file and folder locations as static Datei and Ordner instances.
 * Each is built from a relative name plus either a PfadType or a parent Ordner. Nested entries
 * take the parent object itself rather than a path string, so a subfolder or report file follows
 * whatever location its parent resolves to. The ...RootOrdner properties expose the AbsoluterPfad
 * of selected folders. CleanFileName removes from a given name every character that
 * Path.GetInvalidFileNameChars reports.
 */
using System;
using System.IO;
using System.Linq;

namespace WelleNex.FileUtility
{
    /// <summary>
    /// All entries are static readonly fields, so they are created once, in textual order, when the
    /// class is first used. An entry built from a parent Ordner must be declared below that parent,
    /// or the parent field would still be null when it is passed in.
    /// </summary>
    public static class Paths
    {
        //userspezifischer Hauptordner
        public static readonly Datei StatsDatei = new Datei(@"stats", PfadType.KbOnlineAbhaengig, true);
        /// <summary>
        /// SettingsDatei and KnSettingsDatei share the name settings.ini and differ only in
        /// PfadType (KbOnlineAbhaengig versus ImmerKnRoot), so the field a caller picks decides
        /// which of the two files it reaches.
        /// </summary>
        public static readonly Datei SettingsDatei = new Datei(@"settings.ini", PfadType.KbOnlineAbhaengig, true);
        public static readonly Datei KnSettingsDatei = new Datei(@"settings.ini", PfadType.ImmerKnRoot, true);

        /// <summary>
        /// These executables and the licence file use PfadType.ImmerRoot and pass false as the last
        /// argument, unlike the KbOnlineAbhaengig files above, which pass true.
        /// </summary>
        public static readonly Datei WelleNexUpdateDatei = new Datei(@"WelleNex-Update.exe", PfadType.ImmerRoot, false);
        public static readonly Datei SolvoZoDatei = new Datei(@"SolvoZo.exe", PfadType.ImmerRoot, false);
        public static readonly Datei MirageLicDatei = new Datei(@"SolvoZo.lic", PfadType.ImmerRoot, false);
        public static readonly Datei LicProtectorDatei = new Datei(@"LicProtector313.exe", PfadType.ImmerRoot, false);

        public static readonly Datei LogDatei = new Datei(@"log.txt", PfadType.KbOnlineAbhaengig, true);
        public static readonly Datei ColumnSettingsDatei = new Datei(@"settings-column.ini", PfadType.KbOnlineAbhaengig, true);

        /// <summary>
        /// MandantenSettingsDatei is the only .ini entry here with PfadType.ImmerRoot; the other
        /// settings files use KbOnlineAbhaengig or ImmerKnRoot.
        /// </summary>
        public static readonly Datei MandantenSettingsDatei = new Datei(@"mandanten.ini", PfadType.ImmerRoot, true);

        public static readonly Datei WebShopXmlDatei = new Datei(@"KingWebS.xml", PfadType.KbOnlineAbhaengig, true);
        public static readonly Datei WebShopCsvDatei = new Datei(@"shop.csv", PfadType.KbOnlineAbhaengig, true);
        public static readonly Datei MailSignaturDatei = new Datei(@"kbSignatur.txt", PfadType.KbOnlineAbhaengig, true);
        public static readonly Datei AccessRightsDatei = new Datei(@"AccessRights.txt", PfadType.KbOnlineAbhaengig, true);
        public static readonly Datei LogonDatei = new Datei(@"logon.log", PfadType.KbOnlineAbhaengig, true);
        public static readonly Datei MailSignaturDateiPlainText = new Datei(@"kbSignaturPlainText.txt", PfadType.KbOnlineAbhaengig, true);
        public static readonly Datei FernwartungsDatei = new Datei(@"Fernwartung.exe", PfadType.ImmerRoot, false);

        public static readonly Ordner BackupOrdner = new Ordner(@"backups", PfadType.KbOnlineAbhaengig, true);
        public static readonly Ordner PdfTempOrnder = new Ordner(@"pdftemp", PfadType.KbOnlineAbhaengig, true);
        public static readonly Ordner MailTempOrnder = new Ordner(@"mailtemp", PfadType.KbOnlineAbhaengig, true);
        public static readonly Ordner BackupTempOrdner = new Ordner(@"backup.tmp", PfadType.KbOnlineAbhaengig, true);
        /// <summary>
        /// Same folder name as BackupTempOrdner; only PfadType.KingNotesSettings tells the two
        /// apart.
        /// </summary>
        public static readonly Ordner KnBackupTempOrdner = new Ordner(@"backup.tmp", PfadType.KingNotesSettings, true);
        public static readonly Ordner RestoreTempOrdner = new Ordner(@"restore.tmp", PfadType.KbOnlineAbhaengig, true);

        public static readonly Ordner EingangsrechnungenOrdner = new Ordner("Eingangsrechnungen", PfadType.Settingsabhaengig, true);
        /// <summary>
        /// Built from the EingangsrechnungenOrdner object, so Dateien sits under whatever folder
        /// that entry resolves to. EingangsrechnungenRootOrdner below reads this child, not the
        /// parent.
        /// </summary>
        public static readonly Ordner EingangsrechnungenDateienOrdner = new Ordner(EingangsrechnungenOrdner, "Dateien", true);

        public static readonly Ordner MandantenOrdner = new Ordner(@"Mandanten", PfadType.ImmerRoot, true);

        //KundensspeziefischerHauptordner
        public static readonly Ordner NewsletterOrdner = new Ordner(@"Newsletter", PfadType.Settingsabhaengig, true);
        public static readonly Ordner NewsletterLeerOrdner = new Ordner(NewsletterOrdner, "Newsletter_leer", true);

        public static readonly Ordner ArtikelOrdner = new Ordner(@"Produkte", PfadType.Settingsabhaengig, true);
        public static readonly Ordner ArtikelDateienOrdner = new Ordner(ArtikelOrdner, "Dateien", true);
        /// <summary>
        /// ArtikelbilderOrdner is a separate Settingsabhaengig entry, not a child of ArtikelOrdner,
        /// unlike ArtikelDateienOrdner just above.
        /// </summary>
        public static readonly Ordner ArtikelbilderOrdner = new Ordner(@"Artikelbilder", PfadType.Settingsabhaengig, true);

        /// <summary>
        /// BriefdatenDatei passes false as the last argument, while the KingNotesSettings folders
        /// of this group pass true.
        /// </summary>
        public static readonly Datei BriefdatenDatei = new Datei(@"briefdaten.mdb", PfadType.KingNotesSettings, false);
        public static readonly Ordner BriefeOrdner = new Ordner(@"briefe", PfadType.KingNotesSettings, true);
        public static readonly Ordner BriefeDateienOrdner = new Ordner(BriefeOrdner, "briefeDateien", true);

        public static readonly Ordner TextbausteineOrdner = new Ordner(@"textbausteine", PfadType.KingNotesSettings, true);
        public static readonly Ordner TextbausteineDateienOrdner = new Ordner(TextbausteineOrdner, "textbausteineDateien", true);

        public static readonly Ordner VorlagenOrdner = new Ordner(@"vorlagen", PfadType.KingNotesSettings, true);
        public static readonly Ordner VorlagenDateienOrdner = new Ordner(VorlagenOrdner, "vorlagenDateien", true);

        //KundenOrdner
        public static readonly Ordner KundenOrdner = new Ordner("Kunden", PfadType.Settingsabhaengig, true);
        public static readonly Ordner KundenDateienOrdner = new Ordner(KundenOrdner, "KundenDateien", true);

        //SpediteureOrdner
        public static readonly Ordner SpediteureOrdner = new Ordner("Spediteure", PfadType.Settingsabhaengig, true);
        public static readonly Ordner SpediteureDateienOrdner = new Ordner(SpediteureOrdner, "SpediteureDateien", true);

        //LieferantenOrdner
        public static readonly Ordner LieferantenOrdner = new Ordner("Lieferanten", PfadType.Settingsabhaengig, true);
        public static readonly Ordner LieferantenDateienOrdner = new Ordner(LieferantenOrdner, "LieferantenDateien", true);

        //ReportOrdner Netzwerk
        public static readonly Ordner ReportsOrdnerNetzwerk = new Ordner(@"Reports", PfadType.Settingsabhaengig, true);
        /// <summary>
        /// The report files below take ReportsOrdnerNetzwerk as parent, so they follow its
        /// Settingsabhaengig location rather than the local Reports folder declared further down.
        /// </summary>
        public static readonly Datei SampleDataXmlDatei = new Datei(ReportsOrdnerNetzwerk, "sampledata.xml", false);
        public static readonly Datei MainReportDatei = new Datei(ReportsOrdnerNetzwerk, "Druckvorlage.lst", false);
        public static readonly Datei InvoiceListDatei = new Datei(ReportsOrdnerNetzwerk, "InvoiceList.lst", false);
        public static readonly Datei ReorderReportDatei = new Datei(ReportsOrdnerNetzwerk, "Artikel-nachbestellen.lst", false);
        public static readonly Datei DocumentListDatei = new Datei(ReportsOrdnerNetzwerk, "_tmpDocument.lst", false);
        public static readonly Datei DetailCustomerListDatei = new Datei(ReportsOrdnerNetzwerk, "Detail-Kunde.lst", false);
        public static readonly Ordner ReportsInUseOrdner = new Ordner(ReportsOrdnerNetzwerk, "InUse", true);
        /// <summary>
        /// Two levels deep: meinlogo.jpg hangs under InUse, which hangs under
        /// ReportsOrdnerNetzwerk.
        /// </summary>
        public static readonly Datei ReportsInUseMeinLogo = new Datei(ReportsInUseOrdner, "meinlogo.jpg", true);

        //ReportOrdner Lokal
        public static readonly Ordner ReportsOrdnerLokal = new Ordner(@"Reports", PfadType.Nichts, true);
        /// <summary>
        /// ReportsOrdnerLokal has the same name, Reports, as ReportsOrdnerNetzwerk but uses
        /// PfadType.Nichts. Templates and temp are children of this local entry, not of the network
        /// one.
        /// </summary>
        public static readonly Ordner ReportsTemplateOrdner = new Ordner(ReportsOrdnerLokal, "Templates", true);
        public static readonly Ordner ReportsTempOrdner = new Ordner(ReportsOrdnerLokal, "temp", true);

        //DatabaseOrdner
        public static readonly Ordner DatabaseOrdner = new Ordner(@"Database", PfadType.Settingsabhaengig, true);
        public static readonly Datei DatabaseDatei = new Datei(DatabaseOrdner, "main.mdb", false);
        public static readonly Datei DatabaseOptimizeTempDatei = new Datei(DatabaseOrdner, "tmp.opt", true);
        /// <summary>
        /// Unlike the other entries under DatabaseOrdner, this one passes both the parent and
        /// PfadType.ImmerRoot to the four-argument constructor.
        /// </summary>
        public static readonly Datei LeereDatabaseDatei = new Datei(DatabaseOrdner, "main_leer.mdb", PfadType.ImmerRoot, false);

        //Teamwork
        public static readonly Ordner TeamworkOrdner = new Ordner(@"Teamwork", PfadType.Settingsabhaengig, true);

        //Mitarbeiter
        public static readonly Ordner MitarbeiterBilderOrdner = new Ordner(@"Mitarbeiter", PfadType.Settingsabhaengig, true);

        /// <summary>
        /// Each of these properties reads AbsoluterPfad on every access instead of storing it, so a
        /// caller gets the value the Ordner returns at that moment. ArtikelBilderRootOrdner and
        /// MitarbeiterBilderRootOrdner read top-level folders; the others read child folders.
        /// </summary>
        public static string ArtikelBilderRootOrdner => ArtikelbilderOrdner.AbsoluterPfad;
        public static string ArtikelDateienRootOrdner => ArtikelDateienOrdner.AbsoluterPfad;
        public static string KundenDateienRootOrdner => KundenDateienOrdner.AbsoluterPfad;
        public static string SpediteureDateienRootOrdner => SpediteureDateienOrdner.AbsoluterPfad;
        public static string LieferantenDateienRootOrdner => LieferantenDateienOrdner.AbsoluterPfad;
        public static string MitarbeiterBilderRootOrdner => MitarbeiterBilderOrdner.AbsoluterPfad;
        public static string EingangsrechnungenRootOrdner => EingangsrechnungenDateienOrdner.AbsoluterPfad;

        /// <summary>
        /// Invalid characters are deleted, not replaced, so the result can be shorter than the
        /// input; a name made only of invalid characters comes back as an empty string, and an
        /// empty name stays empty.
        /// </summary>
        public static string CleanFileName(string fileName)
        {
            // Aggregate starts with fileName and calls Replace once per character from
            // Path.GetInvalidFileNameChars, feeding each result into the next step. For example,
            // on Windows, where ':' and '/' are invalid, "Rechnung 5/2:neu.pdf" becomes "Rechnung
            // 52neu.pdf". The character set comes from the current platform, and a null fileName
            // throws NullReferenceException on the first Replace.
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(System.Globalization.CultureInfo.InvariantCulture), string.Empty));
        }
    }
}
