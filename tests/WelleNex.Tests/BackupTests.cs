/*
 * Runs backup, restore, database compaction and the abortable worker against an installation built
 * in a temp folder. The constructor points AppContext's base directory at that folder and moves
 * Pfad.Root to it, so that Pfad.AppRoot and every Paths entry resolve there. Then it creates an
 * empty database. Dispose restores the base directory and the root of the shared test database.
 * The backup tests write data, take a backup, change the data and restore, then check that the old
 * state is back. Lesen and Ausfuehren come from DatenbankUpdateTests.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using WelleNex.DbModel.DBUpdate;
using WelleNex.Einstellungen;
using WelleNex.FileUtility;
using Xunit;
using static WelleNex.Tests.DatenbankUpdateTests;

namespace WelleNex.Tests
{
    /// <summary>
    ///     Sicherung, Wiederherstellung und Komprimierung. Die Sicherung nimmt immer den Programmordner (Pfad.AppRoot):
    ///     für den Test wird er auf eine eigene Installation in einem Temp-Ordner gelegt und danach zurückgesetzt.
    /// </summary>
    public class BackupTests : IDisposable
    {
        private const string BasisOrdner = "APP_CONTEXT_BASE_DIRECTORY";
        /// <summary>
        /// Read when the field is initialised, before the constructor changes the base directory,
        /// so that Dispose can put it back.
        /// </summary>
        private readonly object _basisVorher = AppContext.GetData(BasisOrdner);
        private readonly string _testWurzel;
        private readonly string _installation;

        public BackupTests()
        {
            _testWurzel = TestDatenbank.Sicherstellen();
            // Read before the base directory moves, so the schema comes from the real
            // installation.
            var schema = LeereDatenbank.SchemaPfad;
            // The trailing separator makes the path equal to Pfad.AppRoot, as the assertion below
            // requires.
            _installation = Path.Combine(Path.GetTempPath(), "WelleNexTests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(_installation, "Database"));
            File.Copy(schema, Path.Combine(_installation, "Database", Path.GetFileName(schema)));
            // AppContext.BaseDirectory reads this entry. Pfad.AppRoot follows it, as the next
            // lines check.
            AppContext.SetData(BasisOrdner, _installation);
            Pfad.Root = Pfad.AppRoot;
            Assert.Equal(_installation, Pfad.AppRoot);
            LeereDatenbank.Erstellen(Paths.DatabaseDatei.AbsoluterPfad);
        }

        public void Dispose()
        {
            AppContext.SetData(BasisOrdner, _basisVorher);
            Pfad.Root = _testWurzel;
        }

        private static string Kunde(int id)
        {
            // Returns null when no customer with that ID exists.
            return (string)Lesen(Paths.DatabaseDatei.AbsoluterPfad, "SELECT Firma FROM Customer WHERE ID = " + id).Rows.Cast<System.Data.DataRow>().Select(zeile => zeile[0]).FirstOrDefault();
        }

        [Fact]
        public void DatenUndEinstellungenSindNachDerWiederherstellungWieBeiDerSicherung()
        {
            var datenbank = Paths.DatabaseDatei.AbsoluterPfad;
            Ausfuehren(datenbank, "INSERT INTO Customer (ID, Firma) VALUES (1, 'Vorher GmbH')");
            // The settings mark the network as not in use, so the data part is local.
            File.WriteAllText(Paths.SettingsDatei.AbsoluterPfad, "[Network]\r\nInUse=0\r\n[Test]\r\nWert=vorher\r\n");
            File.WriteAllText(Path.Combine(Paths.ArtikelbilderOrdner.AbsoluterPfad, "1.jpg"), "Bild vorher");
            var ziel = Path.Combine(_installation, "Sicherungen");
            Directory.CreateDirectory(ziel);

            Backup.Backup.DoBackup(ziel, false);
            Assert.True(Backup.Backup.DoesBackupExist(ziel));

            Ausfuehren(datenbank, "UPDATE Customer SET Firma = 'Nachher AG' WHERE ID = 1", "INSERT INTO Customer (ID, Firma) VALUES (2, 'Neu KG')");
            File.WriteAllText(Paths.SettingsDatei.AbsoluterPfad, "[Network]\r\nInUse=0\r\n[Test]\r\nWert=nachher\r\n");
            File.WriteAllText(Path.Combine(Paths.ArtikelbilderOrdner.AbsoluterPfad, "1.jpg"), "Bild nachher");

            var teile = Backup.Backup.RestorePreperation(Path.Combine(ziel, Backup.Backup.BackupFileName));
            // The backup holds a data part and a print-template part. Only the data part is
            // selected and restored.
            Assert.Equal(new[] { Backup.Backup.BackupAndRestoreType.Daten, Backup.Backup.BackupAndRestoreType.Druckvorlagen }, teile.Select(teil => teil.Type));
            Assert.Equal(Backup.Backup.LocationType.Lokal, teile[0].Location);
            teile[0].IsSelected = true;
            Backup.Backup.Restore(teile.Where(teil => teil.IsSelected));

            // Customer 1 gets its old name back, and the customer added after the backup is gone.
            Assert.Equal("Vorher GmbH", Kunde(1));
            Assert.Null(Kunde(2));
            // Restoring the data part also brings back the settings file and the article pictures.
            Assert.Equal("vorher", new IniReader(Paths.SettingsDatei.AbsoluterPfad).GetSetting("Test", "Wert"));
            Assert.Equal("Bild vorher", File.ReadAllText(Path.Combine(Paths.ArtikelbilderOrdner.AbsoluterPfad, "1.jpg")));
        }

        [Fact]
        public void DatenEinesMandantenImNetzwerkKommenInDieSicherungUndZurueck()
        {
            var netzwerk = Path.Combine(_installation, "Netzlaufwerk");
            Directory.CreateDirectory(Path.Combine(netzwerk, "Database"));
            File.WriteAllText(Path.Combine(netzwerk, "Database", "main.mdb"), "Daten vorher");
            File.WriteAllText(Paths.SettingsDatei.AbsoluterPfad, "[Network]\r\nInUse=0\r\n");
            // Mandant 1 has its own settings, which point to a network folder. The network
            // folder's database is part of the backup.
            File.WriteAllText(Paths.MandantenSettingsDatei.AbsoluterPfad, "[General]\r\nCounter=1\r\n[Mandant1]\r\nName=Filiale\r\nNummer=1\r\n");
            Directory.CreateDirectory(Path.Combine(Paths.MandantenOrdner.AbsoluterPfad, "1"));
            File.WriteAllText(Path.Combine(Paths.MandantenOrdner.AbsoluterPfad, "1", "settings.ini"), "[Network]\r\nInUse=1\r\nPath=" + netzwerk + "\r\n");
            var ziel = Path.Combine(_installation, "Sicherungen");
            Directory.CreateDirectory(ziel);

            Backup.Backup.DoBackup(ziel, false);
            // The network copy is changed after the backup, so the restore must write back the old
            // content.
            File.WriteAllText(Path.Combine(netzwerk, "Database", "main.mdb"), "Daten nachher");

            var teile = Backup.Backup.RestorePreperation(Path.Combine(ziel, Backup.Backup.BackupFileName));
            var mandant = teile.Single(teil => teil.Type == Backup.Backup.BackupAndRestoreType.Mandant);
            Assert.Equal(new object[] { "Filiale", Backup.Backup.LocationType.Netzwerk }, new object[] { mandant.MandantenName, mandant.Location });
            // RestorePreperation already unpacks the mandant's network data into the restore temp
            // folder, under networkMandant1.
            Assert.True(File.Exists(Path.Combine(Paths.RestoreTempOrdner.AbsoluterPfad, "networkMandant1", "Database", "main.mdb")));
            Backup.Backup.Restore(new[] { mandant });

            Assert.Equal("Daten vorher", File.ReadAllText(Path.Combine(netzwerk, "Database", "main.mdb")));
        }

        [Fact]
        public void KomprimierenBehaeltJedeZeile()
        {
            var datenbank = Paths.DatabaseDatei.AbsoluterPfad;
            for (var i = 1; i <= 300; i++)
            {
                // Writes 300 rows, each with a 2000-character comment. Deleting 200 of them below
                // leaves free space in the file for compaction to remove.
                Ausfuehren(datenbank, "INSERT INTO Customer (Firma, Kommentar) VALUES ('Firma " + i + "', '" + new string('x', 2000) + "')");
            }
            Ausfuehren(datenbank, "DELETE FROM Customer WHERE ID > 100", "INSERT INTO Product (CodeNr, Name, SalesPrice) VALUES ('P-1', 'Schraube', 0.25)");
            var groesseVorher = new FileInfo(datenbank).Length;

            Backup.Backup.Optimize(datenbank);

            // The file must get smaller, and the temp file used for compaction must be gone.
            Assert.True(new FileInfo(datenbank).Length < groesseVorher);
            Assert.False(File.Exists(Paths.DatabaseOptimizeTempDatei.AbsoluterPfad));
            var kunden = Lesen(datenbank, "SELECT ID, Firma FROM Customer ORDER BY ID");
            // IDs 1 to 100 survive unchanged, as do the decimal price and the stored version
            // setting.
            Assert.Equal(Enumerable.Range(1, 100), kunden.Rows.Cast<System.Data.DataRow>().Select(zeile => (int)zeile["ID"]));
            Assert.Equal("Firma 100", kunden.Rows[99]["Firma"]);
            Assert.Equal(0.25m, Lesen(datenbank, "SELECT SalesPrice FROM Product").Rows[0][0]);
            Assert.Equal("18", Lesen(datenbank, "SELECT [Val] FROM Setting WHERE [Key] = 'Version'").Rows[0][0]);
        }

        [Fact]
        public void AbbrechenBeendetDieArbeitOhneThreadAbort()
        {
            var worker = new AbortableBackgroundWorker();
            var laeuft = new ManualResetEventSlim();
            var fertig = new ManualResetEventSlim();
            // The work ends only when it sees CancellationPending. So Abort must request
            // cancellation, and it must do so without raising an error.
            worker.DoWork += (sender, e) =>
            {
                laeuft.Set();
                while (!worker.CancellationPending)
                {
                    Thread.Sleep(10);
                }
                e.Cancel = true;
            };
            RunWorkerCompletedEventArgs ergebnis = null;
            worker.RunWorkerCompleted += (sender, e) =>
            {
                ergebnis = e;
                fertig.Set();
            };
            worker.RunWorkerAsync();
            // The waits are bounded, so a worker that never starts or never ends fails the test
            // instead of hanging it.
            Assert.True(laeuft.Wait(5000));

            worker.Abort();

            Assert.True(fertig.Wait(5000));
            Assert.True(ergebnis.Cancelled);
            // A cancelled run sets Cancelled, and Error stays null.
            Assert.Null(ergebnis.Error);
        }
    }
}
