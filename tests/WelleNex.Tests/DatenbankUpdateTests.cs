/*
 * Checks that the start-up update raises an existing database to version 18 and that an old
 * installation's tables are carried into the new ones without losing rows or values. Each test
 * gets its own root under the temp folder. Fixture builders write a database on disk with the
 * helpers Ausfuehren and Lesen. DatenbankVersion13 strips today's schema back to version 13, and
 * AlteDatenbank creates the version-12 tables. The test then runs DatenbankStart.Ausfuehren or a
 * DatabaseUpdater method and reads the result back through fresh connections. Pfad.Root and
 * Settings.Instance are process-wide, so the constructor and Dispose must change them in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using WelleNex.DbModel.DBUpdate;
using WelleNex.Einstellungen;
using WelleNex.FileUtility;
using Xunit;

namespace WelleNex.Tests
{
    /// <summary>
    ///     Die Aktualisierung beim Start (Versionen 13 bis 17) und die Übernahme einer alten Installation (Version 12).
    ///     MigrationDatabaseUpdate ruft MandantenMigration auf, deren Rumpf eine MessageBox nennt (WPF, unter Linux nicht
    ///     ladbar); getestet wird deshalb UpdateDatabase, das sie für die Datenbank aufruft.
    /// </summary>
    public class DatenbankUpdateTests : IDisposable
    {
        /// <summary>
        /// Root returned by TestDatenbank.Sicherstellen before the constructor replaces Pfad.Root;
        /// Dispose puts it back so code running after this test resolves paths against it again.
        /// </summary>
        private readonly string _testWurzel;

        /// <summary>
        /// xUnit builds a new instance for every test method, so this runs once per test and each
        /// test starts with its own empty root.
        /// </summary>
        public DatenbankUpdateTests()
        {
            // Must run before Pfad.Root is overwritten, because its return value is the only
            // record of the root to restore.
            _testWurzel = TestDatenbank.Sicherstellen();
            // The "N" format gives 32 hex digits without hyphens, so every test instance gets a
            // distinct folder name and its database files never meet those of another test.
            Pfad.Root = Path.Combine(Path.GetTempPath(), "WelleNexTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pfad.Root);
            // Called after every change of Pfad.Root, here and in Dispose, so the shared
            // Settings.Instance is refreshed after the root it reads from has changed.
            Settings.Instance.RefreshNummern();
        }

        /// <summary>
        /// Restores in the same order the constructor changed things: first the root, then the
        /// settings refresh that depends on it.
        /// </summary>
        public void Dispose()
        {
            Pfad.Root = _testWurzel;
            Settings.Instance.RefreshNummern();
        }

        /// <summary>
        /// Runs the statements in the given order on one open connection. If a statement throws,
        /// the rest are skipped and the exception reaches the test, but earlier statements stay
        /// applied. The using block still closes the connection. With no statements the file is
        /// only opened and closed.
        /// </summary>
        internal static void Ausfuehren(string datenbank, params string[] sql)
        {
            using (var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + datenbank))
            {
                connection.Open();
                foreach (var statement in sql)
                {
                    // DDL and DML go through the same call; the affected-row count is ignored.
                    new OleDbCommand(statement, connection).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the whole result as a DataTable whose column types come from the Jet provider.
        /// That is why the assertions compare against decimal, bool, int and DBNull.Value rather
        /// than strings.
        /// </summary>
        internal static DataTable Lesen(string datenbank, string sql)
        {
            using (var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + datenbank))
            {
                var tabelle = new DataTable();
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // Open call is needed here.
                new OleDbDataAdapter(sql, connection).Fill(tabelle);
                return tabelle;
            }
        }

        /// <summary>
        /// Six document tables; the loops add "Position" to each name to reach its line-item table,
        /// so a new document type needs both tables to exist.
        /// </summary>
        private static readonly string[] Dokumente = { "DokumentAngebot", "DokumentAuftrag", "DokumentBestellung", "DokumentGutschrift", "DokumentLieferschein", "DokumentRechnung" };

        // Version 13: das heutige Schema ohne das, was die Anweisungen V13 bis V17 hinzufügen
        private static string DatenbankVersion13()
        {
            // LeereDatenbank.Erstellen writes the current schema; the statements below then take
            // back the later changes on that same file.
            var pfad = Paths.DatabaseDatei.AbsoluterPfad;
            LeereDatenbank.Erstellen(pfad);
            var sql = new List<string>();
            foreach (var dokument in Dokumente)
            {
                sql.Add("ALTER TABLE " + dokument + "Position DROP COLUMN IsAlternativposition");
                sql.Add("ALTER TABLE " + dokument + " DROP COLUMN TemplateDatei");
                // WiederholungStatus becomes INTEGER again so the test can check that the update
                // turns it back into a Boolean column and derives its values.
                sql.Add("ALTER TABLE " + dokument + " ALTER COLUMN WiederholungStatus INTEGER");
            }
            foreach (var tabelle in new[] { "Carrier", "Customer", "Distributor" })
            {
                // The three partner tables lose Status, which the update has to add again.
                sql.Add("ALTER TABLE " + tabelle + " DROP COLUMN Status");
            }
            // The version row is set last. If an earlier statement throws, Ausfuehren stops and
            // the row keeps the version written by Erstellen.
            sql.AddRange(new[]
            {
                "ALTER TABLE PayReminderLog DROP COLUMN TemplateDatei", "ALTER TABLE PayReminderLogPayment DROP COLUMN Bemerkungen",
                "ALTER TABLE ProductMovement DROP COLUMN ID_DokumentRechnung", "ALTER TABLE ProductMovement DROP COLUMN ID_DokumentLieferschein",
                "ALTER TABLE ProductMovement DROP COLUMN ID_DokumentGutschrift", "DROP TABLE Provision",
                "ALTER TABLE KassenbuchKasse ALTER COLUMN NaechsteNummer INTEGER",
                "UPDATE Setting SET [Val] = '13' WHERE [Section] = 'Database' AND [Key] = 'Version'"
            });
            Ausfuehren(pfad, sql.ToArray());
            return pfad;
        }

        [Fact]
        public void StartHebtDatenbankVersion13AufVersion18UndBehaeltDieDaten()
        {
            // The version-13 file sits at Paths.DatabaseDatei, where the start-up path below is
            // expected to pick it up.
            var pfad = DatenbankVersion13();
            // All three invoices start with WiederholungStatus 1. Invoice 1 has used 5 of 5
            // repetitions, invoice 2 has used 2 of 5, and invoice 3 has no repetition row; the
            // assertion further down expects false, true, false for them.
            Ausfuehren(pfad,
                "INSERT INTO Customer (ID, Firma, Nummer) VALUES (1, 'Alt GmbH', 'K-1')",
                "INSERT INTO DokumentRechnung (ID, KundeName, Status, WiederholungStatus) VALUES (1, 'Alt GmbH', 1, 1)",
                "INSERT INTO DokumentRechnung (ID, KundeName, Status, WiederholungStatus) VALUES (2, 'Alt GmbH', 1, 1)",
                "INSERT INTO DokumentRechnung (ID, KundeName, Status, WiederholungStatus) VALUES (3, 'Alt GmbH', 2, 1)",
                "INSERT INTO DokumentRechnungWiederholung (ID_DokumentRechnung, TotWiederholung, [Max], BisGesamt) VALUES (1, 5, 5, 1)",
                "INSERT INTO DokumentRechnungWiederholung (ID_DokumentRechnung, TotWiederholung, [Max], BisGesamt) VALUES (2, 2, 5, 1)",
                "INSERT INTO DokumentRechnungPosition (ID_DokumentRechnung, Artikelname, Menge) VALUES (1, 'Beratung', 2)",
                "INSERT INTO ProductMovement (ID_Product, Quantity, Comment) VALUES (7, 3, 'Verkauf')",
                "INSERT INTO KassenbuchKasse (Name, NaechsteNummer) VALUES ('Hauptkasse', 42)");

            // Runs the full start-up path rather than a single update step, so this test also
            // covers the version check that picks the V13 to V17 steps.
            DatenbankStart.Ausfuehren();

            foreach (var dokument in Dokumente)
            {
                Assert.True(Lesen(pfad, "SELECT * FROM " + dokument + "Position").Columns.Contains("IsAlternativposition"));
                Assert.True(Lesen(pfad, "SELECT * FROM " + dokument).Columns.Contains("TemplateDatei"));
                // A Boolean DataType shows the column was converted to a yes/no type, not just
                // renamed or kept as INTEGER.
                Assert.Equal(typeof(bool), Lesen(pfad, "SELECT WiederholungStatus FROM " + dokument).Columns[0].DataType);
            }
            foreach (var tabelle in new[] { "Carrier", "Customer", "Distributor" })
            {
                Assert.True(Lesen(pfad, "SELECT * FROM " + tabelle).Columns.Contains("Status"));
            }
            Assert.True(Lesen(pfad, "SELECT * FROM PayReminderLog").Columns.Contains("TemplateDatei"));
            Assert.True(Lesen(pfad, "SELECT * FROM PayReminderLogPayment").Columns.Contains("Bemerkungen"));
            var bewegung = Lesen(pfad, "SELECT * FROM ProductMovement");
            Assert.True(bewegung.Columns.Contains("ID_DokumentRechnung") && bewegung.Columns.Contains("ID_DokumentLieferschein") && bewegung.Columns.Contains("ID_DokumentGutschrift"));
            // The ProductMovement row inserted before the update must keep its Comment after the
            // three ID columns are added back.
            Assert.Equal("Verkauf", bewegung.Rows[0]["Comment"]);

            // Provision was dropped in the fixture, so these inserts only succeed if the update
            // recreated it. IDs 1 and 2 show a fresh autonumber. DBNull for the second row shows
            // Verrechnet has no default.
            Ausfuehren(pfad, "INSERT INTO Provision (ID_Employee, Prozent, Verrechnet) VALUES (1, 5, TRUE)", "INSERT INTO Provision (ID_Employee, Prozent) VALUES (2, 7)");
            var provisionen = Lesen(pfad, "SELECT ID, Verrechnet FROM Provision ORDER BY ID");
            Assert.Equal(new object[] { 1, true, 2, DBNull.Value }, new[] { provisionen.Rows[0][0], provisionen.Rows[0][1], provisionen.Rows[1][0], provisionen.Rows[1][1] });

            Assert.Equal("Alt GmbH", Lesen(pfad, "SELECT Firma FROM Customer WHERE ID = 1").Rows[0][0]);
            Assert.Equal("Beratung", Lesen(pfad, "SELECT Artikelname FROM DokumentRechnungPosition").Rows[0][0]);
            // NaechsteNummer was reset to INTEGER; the value 42 must survive the update, and it is
            // compared as an int.
            Assert.Equal(42, Lesen(pfad, "SELECT NaechsteNummer FROM KassenbuchKasse WHERE Name = 'Hauptkasse'").Rows[0][0]);
            var rechnungen = Lesen(pfad, "SELECT ID, WiederholungStatus FROM DokumentRechnung ORDER BY ID");
            // Traced from the setup: invoice 1 (5 of 5 used) gives false, invoice 2 (2 of 5) gives
            // true, invoice 3 (no repetition row) gives false.
            Assert.Equal(new object[] { false, true, false }, new[] { rechnungen.Rows[0][1], rechnungen.Rows[1][1], rechnungen.Rows[2][1] });
            Assert.Equal("18", Lesen(pfad, "SELECT [Val] FROM Setting WHERE [Section] = 'Database' AND [Key] = 'Version'").Rows[0][0]);
            // ReadAllText throws if the log file does not exist, so this also requires the update
            // to have written a log. The spaces around ERROR keep the word from matching inside
            // other text.
            Assert.DoesNotContain(" ERROR ", File.ReadAllText(Paths.LogDatei.AbsoluterPfad));
        }

        [Fact]
        public void StartUpdateSchreibtDieVersionAuchOhneVersionszeile()
        {
            var pfad = Paths.DatabaseDatei.AbsoluterPfad;
            LeereDatenbank.Erstellen(pfad);
            // Removing every Setting row leaves no version line. The INTEGER column matches the
            // pre-18 schema, so the 17-to-18 step still has a column to convert.
            Ausfuehren(pfad, "ALTER TABLE KassenbuchKasse ALTER COLUMN NaechsteNummer INTEGER", "DELETE FROM Setting");

            // The starting version is passed in as 17 because it can no longer be read from the
            // emptied Setting table.
            DatabaseUpdater.StartupDatabaseUpdate(pfad, 17);

            var version = Lesen(pfad, "SELECT [Val] FROM Setting WHERE [Section] = 'Database' AND [Key] = 'Version'");
            // Assert.Single fails on zero rows and on duplicates, so the update must insert the
            // version row exactly once rather than only updating an existing one.
            Assert.Equal("18", Assert.Single(version.Rows.Cast<DataRow>()).ItemArray[0]);
        }

        // Die alte Installation (Version 12): die Tabellen, die die Anweisungen V12 lesen, mit den Spalten, die sie nennen
        private static string AlteDatenbank()
        {
            // Lies under its own "alt" folder below the test root, apart from Paths.DatabaseDatei,
            // which the migration writes to.
            var pfad = Path.Combine(Pfad.Root, "alt", "Database", "main.mdb");
            Directory.CreateDirectory(Path.GetDirectoryName(pfad));
            File.Create(pfad).Dispose();
            // The id prefix adds an autonumber primary key. The felder suffix adds five spare text
            // columns and closes the column list. Tables built without felder close their own
            // parenthesis.
            const string id = "ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, ";
            const string felder = ", Field1 text(255), Field2 text(255), Field3 text(255), Field4 text(255), Field5 text(255))";
            // Rows are chosen so each mapping can be seen in both directions. The two customers
            // differ in MwSt, Mahnwesen and TypID, the carriers in UseVat, and the products in
            // SalesPriceType. The invoices differ in Stat and their heads in MwSt. Detail row 3
            // has an empty AllPos and ProdID -10.
            Ausfuehren(pfad,
                "CREATE TABLE Settings (" + id + "[Section] text(255), [Key] text(255), [Val] text(255))",
                "CREATE TABLE Customers (" + id + "Nummer text(255), Firma text(255), Titel text(255), Kontaktperson text(255), [Straße] text(255), PLZ text(255), Ort text(255), Land text(255), "
                + "Telefon text(255), Telefax text(255), Telefon1 text(255), Telefon2 text(255), Email text(255), Homepage text(255), Rabatt decimal(24,6), Kommentar memo, Anrede text(255), "
                + "MwSt smallint, UID text(255), Gruppe text(255), SteuerNr text(255), Mahnwesen BIT, LieferAdresse memo, Nachname text(255), Vorname text(255), TypID smallint, "
                + "[TimeStamp] DATETIME, PayConditions memo, FreeDelivery yesno, CarrierID integer, Lieferantennummer text(255)" + felder,
                "CREATE TABLE Carriers (" + id + "[Number] text(255), Name text(255), ContactName text(255), ContactPosition text(255), Address text(255), City text(255), ZIP text(255), "
                + "Country text(255), Phone text(255), Fax text(255), Email text(255), Homepage text(255), Comment memo, MyCustomerNumber text(255), UID text(255), PayConditions memo, "
                + "DeliveryTerms memo, [Group] text(255), UseVat BIT DEFAULT TRUE" + felder,
                "CREATE TABLE Products (" + id + "CodeNr text(255), BarCodeNr text(255), Name text(255), Description memo, PurchasePrice decimal(24,6), SalesPriceMin decimal(24,6), "
                + "SalesPrice decimal(24,6), SalesPriceMax decimal(24,6), SalesPriceType BIT, Discount decimal(24,6), Category text(255), Unit text(255), VAT decimal(24,6), "
                + "StockTot decimal(24,6), StockMin decimal(24,6), StockMax decimal(24,6), StorehouseName text(255), UseStock BIT, Unavailability BIT, UnavailabilityDate DATETIME, "
                + "Undiscountable BIT, [TimeStamp] DATETIME, RegisterDate DATETIME, ShortComment memo" + felder,
                "CREATE TABLE Invoices (" + id + "ReNr long, KundeID long, Stat text(10), Typ smallint, CurCode text(5), OffeneBetrag decimal(24,6), MahnStatus smallint, "
                + "NextMahnDatum DATETIME, WiederholungStatus BIT, Wiederholung BIT, GesamtBetrag decimal(24,6), GesSumNetto decimal(24,6))",
                "CREATE TABLE InRptHeads (" + id + "ReID long, Datum DATETIME, KndNr text(255), Anrede text(255), KndTitel text(255), KndFirma text(255), KndAdrr text(255), KndPlz text(255), "
                + "KndOrt text(255), KndLand text(255), UID text(255), KndRabatt decimal(24,6), Bearbeiter text(255), KontaktPers text(255), Betreff text(255), Lstzeitraum text(255), "
                + "MwSt decimal(24,6), ZeigeLogo smallint, ZeigeSumme smallint, ZeigeFaelligkeit smallint, ExtraConditionsText text(255), LieferAdresse memo, Template text(255))",
                "CREATE TABLE InRptTexts (" + id + "ReID long, Kopftext memo, ZahlBeding memo, FussZeile memo, ExtraText memo)",
                "CREATE TABLE InRptDetails (" + id + "ReID long, HauptGruppe text(255), AllPos text(50), [Index] smallint, Artikel text(255), Beschreibung memo, Betrag decimal(24,6), "
                + "Menge decimal(24,6), Einheit text(255), perRabatt decimal(24,6), ProdMwSt decimal(24,6), ProdID long, SubGruppe text(255))",
                "CREATE TABLE Payments (" + id + "REID long, Datum DATETIME, Betrag decimal(24,6), Mahnspesen decimal(24,6), Verzugszinsen decimal(24,6), Bemerkungen memo, KassenbuchEintragID long)",
                "CREATE TABLE BuchhaltungKassenbuchKasse (" + id + "Name text(255), Anfangssaldo decimal(24,6), ResetStyle smallint)",
                "CREATE TABLE BuchhaltungKassenbuchEintrag (" + id + "Datum DATETIME, Nummer long, Kasse long, Buchungstext text(255), Bearbeiter text(255), Einnahmen decimal(24,6), "
                + "Ausgaben decimal(24,6), Umsatzsteuer decimal(24,6))",
                "CREATE TABLE TeamworkEmployee (" + id + "Anrede text(255), Titel text(255), Vorname text(255), Nachname text(255), Strasse text(255), PLZ text(255), Ort text(255), "
                + "Land text(255), OfficeTelefon text(255), OfficeFax text(255), OfficeEmail text(255), PrivatTelefon text(255), Mobil text(255), PrivatEmail text(255), Kommentar memo, "
                + "Abteilung text(255), [Position] text(255), SVNummer text(255), DatumEintritt DATETIME, DatumAustritt DATETIME, DatumGeburt DATETIME, Urlaubstage integer, "
                + "UrlaubstageStart integer, UeberstundenStart integer, BerechnungStart DATETIME, ArbeitBeginn DATETIME, ArbeitEnde DATETIME, Mittagspause text(10), Sollstunden text(10))",

                "INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('Database', 'Version', '12')",
                "INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('Document', 'InvoiceSubject', 'Rechnung 2013-')",
                "INSERT INTO Customers (ID, Nummer, Firma, [Straße], Email, Telefon, Rabatt, MwSt, Mahnwesen, TypID, [TimeStamp], FreeDelivery, CarrierID, Lieferantennummer) "
                + "VALUES (1, 'K-1', 'Muster GmbH', 'Hauptstraße 1', 'info@muster.example', '0711 1', 2.5, 1, FALSE, 0, #3/15/2012 10:30:00#, TRUE, 1, 'L-9')",
                "INSERT INTO Customers (ID, Nummer, Firma, Nachname, MwSt, Mahnwesen, TypID) VALUES (2, 'K-2', '', 'Meier', 0, TRUE, 1)",
                "INSERT INTO Carriers (ID, [Number], Name, [Group], UseVat) VALUES (1, 'S-1', 'Schnell Transporte', 'Paket', TRUE)",
                "INSERT INTO Carriers (ID, [Number], Name, UseVat) VALUES (2, 'S-2', 'Ausland Cargo', FALSE)",
                "INSERT INTO Products (ID, CodeNr, Name, SalesPrice, SalesPriceType, VAT, StockTot, UseStock) VALUES (1, 'P-1', 'Schraube', 0.25, FALSE, 19, 100, TRUE)",
                "INSERT INTO Products (ID, CodeNr, Name, SalesPrice, SalesPriceType, VAT) VALUES (2, 'P-2', 'Beratung', 80, TRUE, 19)",
                "INSERT INTO Invoices (ID, ReNr, KundeID, Stat, Typ, CurCode, OffeneBetrag, GesamtBetrag, GesSumNetto) VALUES (1, 1, 1, '1', 0, 'EUR', 30.94, 130.94, 110.04)",
                "INSERT INTO Invoices (ID, ReNr, KundeID, Stat, Typ, CurCode, OffeneBetrag, GesamtBetrag, GesSumNetto) VALUES (2, 2, 2, '0', 0, 'EUR', 0, 10, 10)",
                "INSERT INTO InRptHeads (ReID, Datum, KndNr, KndFirma, KndAdrr, Betreff, MwSt) VALUES (1, #6/1/2013#, 'K-1', 'Muster GmbH', 'Hauptstraße 1', 'RE-2013-1', 1)",
                "INSERT INTO InRptHeads (ReID, Datum, KndNr, KndFirma, Betreff, MwSt) VALUES (2, #6/2/2013#, 'K-2', 'Meier', 'RE-2013-2', 0)",
                "INSERT INTO InRptTexts (ReID, Kopftext, ZahlBeding) VALUES (1, 'Vielen Dank für Ihren Auftrag', 'Zahlbar in 14 Tagen')",
                "INSERT INTO InRptDetails (ID, ReID, AllPos, [Index], Artikel, Betrag, Menge, ProdMwSt, ProdID) VALUES (1, 1, '1', 0, 'Schraube', 0.25, 40, 19, 1)",
                "INSERT INTO InRptDetails (ID, ReID, AllPos, [Index], Artikel, Betrag, Menge, ProdMwSt, ProdID) VALUES (2, 1, '2', 1, 'Beratung', 80, 1.5, 19, 2)",
                "INSERT INTO InRptDetails (ID, ReID, AllPos, [Index], Artikel, Betrag, Menge, ProdMwSt, ProdID) VALUES (3, 1, '', 2, 'Versand', 4.9, 1, 19, -10)",
                "INSERT INTO Payments (ID, REID, Datum, Betrag, Mahnspesen, Bemerkungen) VALUES (1, 1, #6/10/2013#, 100, 0, 'Teilzahlung')",
                "INSERT INTO BuchhaltungKassenbuchKasse (ID, Name, Anfangssaldo, ResetStyle) VALUES (1, 'Ladenkasse', 50, 0)",
                "INSERT INTO BuchhaltungKassenbuchEintrag (ID, Datum, Nummer, Kasse, Buchungstext, Einnahmen) VALUES (1, #6/3/2013#, 7, 1, 'Barverkauf', 12)",
                "INSERT INTO BuchhaltungKassenbuchEintrag (ID, Datum, Nummer, Kasse, Buchungstext, Einnahmen) VALUES (2, #6/3/2013#, 8, 1, 'Barverkauf', 20)",
                "INSERT INTO TeamworkEmployee (ID, Vorname, Nachname, OfficeTelefon, DatumAustritt, ArbeitBeginn, Mittagspause, Sollstunden) "
                + "VALUES (1, 'Anna', 'Alt', '0711 2', #12/31/2012#, #1/1/2000 8:00:00#, '0:45', '7:30')");
            // Returns the path so callers can copy the file or pass it to UpdateDatabase as the
            // source.
            return pfad;
        }

        [Fact]
        public void AlteInstallationWirdInDieNeuenTabellenUebernommen()
        {
            // The old file is the source; the target is the regular database path under the test
            // root.
            var alt = AlteDatenbank();
            var neu = Paths.DatabaseDatei.AbsoluterPfad;
            var meldungen = new List<int>();

            // The callback records only the percentage. The last two arguments give the progress
            // range the reported values are expected to end at.
            DatabaseUpdater.UpdateDatabase(alt, neu, (prozent, meldung) => meldungen.Add(prozent), 0, 100);

            var kunden = Lesen(neu, "SELECT * FROM Customer ORDER BY ID");
            Assert.Equal(2, kunden.Rows.Count);
            // The select turns any double into decimal so 2.5m can be compared whatever type
            // Rabatt comes back as; 2.5 is exact in binary, so nothing is lost. Customer 1 had
            // MwSt 1 and TypID 0, giving NotUseMwst false and IsPrivat false.
            Assert.Equal(new object[] { "K-1", "Muster GmbH", "Hauptstraße 1", "info@muster.example", "0711 1", 2.5m, false, false, false, new DateTime(2012, 3, 15, 10, 30, 0), true, 1, "L-9" },
                new[] { "Nummer", "Firma", "Straße", "Email", "TelefonFirma", "Rabatt", "NotUseMwst", "NotUsePaymentsReminder", "IsPrivat", "DatumErstellt", "IsFreeDelivery", "ID_Carrier", "MeineLieferantenNummer" }
                    .Select(spalte => kunden.Rows[0][spalte] is double d ? (object)(decimal)d : kunden.Rows[0][spalte]));
            // Customer 2 had MwSt 0, Mahnwesen TRUE and TypID 1. NotUseMwst is the inverse of
            // MwSt, while NotUsePaymentsReminder carries Mahnwesen over unchanged.
            Assert.Equal(new object[] { "Meier", true, true, true }, new[] { "Nachname", "NotUseMwst", "NotUsePaymentsReminder", "IsPrivat" }.Select(spalte => kunden.Rows[1][spalte]));

            var spediteure = Lesen(neu, "SELECT Nummer, Name, Gruppe, NotUseMwst FROM Carrier ORDER BY ID");
            // UseVat TRUE becomes NotUseMwst false; the second carrier, with UseVat FALSE, becomes
            // true.
            Assert.Equal(new object[] { "S-1", "Schnell Transporte", "Paket", false }, spediteure.Rows[0].ItemArray);
            Assert.Equal(true, spediteure.Rows[1]["NotUseMwst"]);

            var produkte = Lesen(neu, "SELECT CodeNr, Name, SalesPrice, IsBrutto, StockTot, UseStock FROM Product ORDER BY ID");
            Assert.Equal(new object[] { "P-1", "Schraube", 0.25m, false, 100m, true }, produkte.Rows[0].ItemArray);
            // Only the first four columns are compared, because product 2 was inserted without
            // StockTot and UseStock.
            Assert.Equal(new object[] { "P-2", "Beratung", 80m, true }, produkte.Rows[1].ItemArray.Take(4));

            var rechnungen = Lesen(neu, "SELECT * FROM DokumentRechnung ORDER BY ID");
            var rechnung = rechnungen.Rows[0];
            // The invoice number comes from the old head's Betreff, the texts from InRptTexts, and
            // KundeEmail from the customer row matched through KundeID.
            Assert.Equal(new object[] { 1, new DateTime(2013, 6, 1), 1, "Muster GmbH", "RE-2013-1", 1, false, 130.94m, "Vielen Dank für Ihren Auftrag", "Zahlbar in 14 Tagen", "info@muster.example" },
                new[] { "ID", "Datum", "ID_Customer", "KundeName", "Betreff", "Status", "NotUseMwst", "SummeBrutto", "Vortext", "ZahlungsBedingungen", "KundeEmail" }.Select(spalte => rechnung[spalte]));
            // The detail row with ProdID -10 ends up as the invoice's shipping-cost fields rather
            // than as a position.
            Assert.Equal(new object[] { "Versand", 4.9m, 19m }, new[] { "VersandkostenName", "VersandkostenNetto", "VersandkostenMwstProzent" }.Select(spalte => rechnung[spalte]));
            // Invoice 2 had Stat '0' and head MwSt 0, which the migration maps to Status 3 and
            // NotUseMwst true.
            Assert.Equal(new object[] { 3, true }, new[] { rechnungen.Rows[1]["Status"], rechnungen.Rows[1]["NotUseMwst"] });

            var positionen = Lesen(neu, "SELECT ID_DokumentRechnung, PosNummer, PosIndex, Artikelname, EinzelpreisNetto, Menge, MwStProzent, ID_Product FROM DokumentRechnungPosition ORDER BY PosIndex");
            // Three old details give only two positions, because the shipping row is taken out of
            // the list.
            Assert.Equal(2, positionen.Rows.Count);
            Assert.Equal(new object[] { 1, "1", 0, "Schraube", 0.25m, 40m, 19m, 1 }, positionen.Rows[0].ItemArray);
            Assert.Equal(new object[] { 1, "2", 1, "Beratung", 80m, 1.5m, 19m, 2 }, positionen.Rows[1].ItemArray);

            // Payments.REID becomes ID_DokumentRechnung; there is only one payment, so no ORDER BY
            // is needed.
            var zahlung = Lesen(neu, "SELECT ID_DokumentRechnung, Datum, Betrag, Bemerkungen FROM Payment").Rows[0];
            Assert.Equal(new object[] { 1, new DateTime(2013, 6, 10), 100m, "Teilzahlung" }, zahlung.ItemArray);

            // Zwei Buchungen am letzten Tag ergeben die Kasse zweimal: mit Partial Bulk Ops bleibt die erste
            var kasse = Assert.Single(Lesen(neu, "SELECT ID, Name, Anfangssaldo FROM KassenbuchKasse").Rows.Cast<DataRow>());
            Assert.Equal(new object[] { 1, "Ladenkasse", 50m }, kasse.ItemArray);
            // Both old entries must still point to till 1 after the duplicate till row is
            // discarded.
            Assert.Equal(2, Lesen(neu, "SELECT * FROM KassenbuchEintrag WHERE ID_KassenbuchKasse = 1").Rows.Count);

            var mitarbeiter = Lesen(neu, "SELECT Nachname, TelefonFirma, IstAusgetreten, MoVon, MoPause, MoSollstunden, SaPause FROM Employee").Rows[0];
            // The text "0:45" becomes 45 minutes and "7:30" becomes 7×60+30 = 450. A set
            // DatumAustritt gives IstAusgetreten true. Saturday gets 0 because only the weekday
            // values were filled.
            Assert.Equal(new object[] { "Alt", "0711 2", true, new DateTime(2000, 1, 1, 8, 0, 0), 45, 450, 0 }, mitarbeiter.ItemArray);

            // Keys are built as Section|Key, so a repeated pair would make ToDictionary throw.
            var einstellungen = Lesen(neu, "SELECT [Section], [Key], [Val] FROM Setting").Rows.Cast<DataRow>().ToDictionary(zeile => zeile[0] + "|" + zeile[1], zeile => zeile[2]);
            Assert.Equal("Rechnung 2013-", einstellungen["Document|InvoiceSubject"]);
            Assert.Equal("18", einstellungen["Database|Version"]);
            // The three number settings hold the Nummer of the row with ID 2 in each source table,
            // the last one inserted.
            Assert.Equal("K-2", einstellungen["Settings|KundennummerNn"]);
            Assert.Equal("P-2", einstellungen["Settings|ArtikelnummerNn"]);
            Assert.Equal("S-2", einstellungen["Settings|SpediteursnummerNn"]);
            // The temporary file next to the old database must be gone once the migration
            // finishes.
            Assert.False(File.Exists(alt + ".migrationtemp"));
            // The last reported value must equal the upper bound passed in.
            Assert.Equal(100, meldungen.Last());
        }

        [Fact]
        public void ZweiKassenMitBuchungenAmSelbenLetztenTagBekommenJeIhreNaechsteNummer()
        {
            var alt = AlteDatenbank();
            // Adds a second till whose single entry falls on the same day as till 1's two entries.
            Ausfuehren(alt, "INSERT INTO BuchhaltungKassenbuchKasse (ID, Name, Anfangssaldo, ResetStyle) VALUES (2, 'Filialkasse', 0, 0)",
                "INSERT INTO BuchhaltungKassenbuchEintrag (ID, Datum, Nummer, Kasse, Buchungstext, Einnahmen) VALUES (3, #6/3/2013#, 3, 2, 'Barverkauf', 5)");
            var neu = Paths.DatabaseDatei.AbsoluterPfad;

            DatabaseUpdater.UpdateDatabase(alt, neu, (prozent, meldung) => { }, 0, 100);

            // Till 1 gets 7+1 = 8 from the first of its same-day entries, not 8+1 from the higher
            // one; till 2 gets 3+1 = 4 from its only entry.
            Assert.Equal(new object[] { 8, 4 }, Lesen(neu, "SELECT NaechsteNummer FROM KassenbuchKasse ORDER BY ID").Rows.Cast<DataRow>().Select(zeile => zeile[0]));
        }

        [Fact]
        public void StartUebernimmtDatenbankVersion12AnIhremOrt()
        {
            // Built from the folder and the file name so the copy lands exactly where the start-up
            // code looks for its database.
            var neu = Path.Combine(Paths.DatabaseOrdner.AbsoluterPfad, Paths.DatabaseDatei.Name);
            // The start-up must detect version 12 in this file itself and migrate in place, rather
            // than being handed a separate source.
            File.Copy(AlteDatenbank(), neu);
            // die Mahnstufen lesen die Einstellungen, bevor die alten Einstellungen in die Datenbank kommen
            Ausfuehren(neu, "CREATE TABLE PayReminderLogs (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, REID long, KundeID long, Datum DATETIME, Betreff text(255), "
                + "Bezeichnung text(255), Kommentar memo, Versandtyp smallint, Status smallint, Variablen memo, Felder memo)",
                "INSERT INTO PayReminderLogs (ID, REID, KundeID, Datum, Felder) VALUES (1, 1, 1, #7/1/2013#, '2013-07-05♦10.5♥2013-07-20♦20')",
                "CREATE TABLE PaymentsReminder (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, Typ smallint, Bezeichnung text(255), Vortext memo, Bedingungen memo, "
                + "Frist smallint, Mahnspesen decimal(24,6), Verzugszinsen decimal(24,6))",
                "INSERT INTO PaymentsReminder (Typ, Bezeichnung) VALUES (1, 'Erinnerung')");

            // Runs the same entry point as the version-13 test; only the version found in the file
            // differs.
            DatenbankStart.Ausfuehren();

            Assert.Equal(18, DatabaseUpdater.GetDbVersion(neu));
            Assert.Equal(new object[] { "K-1", "K-2" }, Lesen(neu, "SELECT Nummer FROM Customer ORDER BY ID").Rows.Cast<DataRow>().Select(zeile => zeile[0]));
            Assert.Equal("RE-2013-1", Lesen(neu, "SELECT Betreff FROM DokumentRechnung WHERE ID = 1").Rows[0][0]);
            // The Settings singleton must show the migrated values, so the start-up refreshes it
            // after the old settings are written.
            Assert.Equal("Rechnung 2013-", Settings.Instance.BetreffRechnung);
            Assert.Equal("K-2", Settings.Instance.KundennummerNn);
            // jedes Paar Datum/Betrag der alten Mahnung wird eine eigene Zahlung
            Assert.Equal(new object[] { 10.5m, 20m }, Lesen(neu, "SELECT Betrag FROM PayReminderLogPayment WHERE ID_PayReminderLog = 1 ORDER BY Datum").Rows.Cast<DataRow>().Select(zeile => zeile[0]));
        }

        [Fact]
        public void AlteInstallationVersion4BringtRechnungUndZahlungMit()
        {
            var neu = Path.Combine(Paths.DatabaseOrdner.AbsoluterPfad, Paths.DatabaseDatei.Name);
            // Starts from the same version-12 fixture and then removes what was added after
            // version 4.
            File.Copy(AlteDatenbank(), neu);
            // Version 4: ohne die Spalten, die die Listen V4 (InRptHeads.Template) und V10 (Payments.KassenbuchEintragID, nach
            // EingangsrechnungenZahlungen) anfügen
            Ausfuehren(neu, "ALTER TABLE InRptHeads DROP COLUMN Template", "ALTER TABLE Payments DROP COLUMN KassenbuchEintragID",
                "CREATE TABLE EingangsrechnungenZahlungen (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY)",
                "UPDATE Settings SET [Val] = '4' WHERE [Section] = 'Database' AND [Key] = 'Version'");

            // From version 4 the start-up must run the older update lists before migrating.
            DatenbankStart.Ausfuehren();

            Assert.Equal("RE-2013-1", Lesen(neu, "SELECT Betreff FROM DokumentRechnung WHERE ID = 1").Rows[0][0]);
            // The payment must come across even though KassenbuchEintragID was absent in the
            // source.
            Assert.Equal(100m, Lesen(neu, "SELECT Betrag FROM Payment WHERE ID_DokumentRechnung = 1").Rows[0][0]);
        }

        [Fact]
        public void KundenOhneSpaltenDerLaufendenUpdatesKommenAuchLokalHinueber()
        {
            var alt = AlteDatenbank();
            // Removes the columns the customer mapping reads for delivery, carrier and supplier
            // number.
            Ausfuehren(alt, "ALTER TABLE Customers DROP COLUMN FreeDelivery", "ALTER TABLE Customers DROP COLUMN CarrierID", "ALTER TABLE Customers DROP COLUMN Lieferantennummer");
            var neu = Paths.DatabaseDatei.AbsoluterPfad;

            DatabaseUpdater.UpdateDatabase(alt, neu, (prozent, meldung) => { }, 0, 100);

            var kunden = Lesen(neu, "SELECT Nummer, Firma, IsFreeDelivery, MeineLieferantenNummer FROM Customer ORDER BY ID");
            // Columns missing in the source arrive as DBNull rather than defaults, and the columns
            // that exist still carry their values.
            Assert.Equal(new object[] { "K-1", "Muster GmbH", DBNull.Value, DBNull.Value }, kunden.Rows[0].ItemArray);
            // Both customers still arrive, so a missing column does not drop rows.
            Assert.Equal(2, kunden.Rows.Count);
        }
    }
}
