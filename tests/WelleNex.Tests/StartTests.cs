/*
 * Checks start-up settings against the shared test root: reading Mandanten from the ini file and
 * switching the data folder, writing and reading country and dunning-level settings, and creating
 * a missing database on start. Tests that move Pfad.Root put the old value back in finally,
 * because other tests rely on the root set by TestDatenbank.
 */
using System;
using System.IO;
using System.Linq;
using WelleNex.DbModel.DBUpdate;
using WelleNex.Einstellungen;
using WelleNex.Einstellungen.SubEinstellungen;
using WelleNex.FileUtility;
using WelleNex.Mahnungen;
using Xunit;

namespace WelleNex.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            TestDatenbank.Sicherstellen();
        }

        [Fact]
        public void MandantenKommenAusMandantenIniUndDerGewaehlteWirdZumDatenordner()
        {
            var rootVorher = Pfad.Root;
            var ini = Paths.MandantenSettingsDatei.AbsoluterPfad;
            // Two sections in the ini; the list keeps their order and takes Name and Nummer from
            // each.
            File.WriteAllLines(ini, new[]
            {
                "[General]", "Counter=2",
                "[Mandant1]", "Name=Muster GmbH", "Nummer=1",
                "[Mandant2]", "Name=Beispiel AG", "Nummer=7"
            });
            try
            {
                var mandanten = StaticMandantenListe.Mandanten;
                Assert.Equal(new[] { "Muster GmbH", "Beispiel AG" }, mandanten.Select(m => m.Name));
                Assert.Equal(new[] { "1", "7" }, mandanten.Select(m => m.Nummer));

                // Opening an entry moves Root to a folder under AppRoot/Mandanten named by its
                // Nummer, here 7, and the database path follows the root.
                Mandanten.Instance.Oeffnen(mandanten[1]);
                var ordner = Path.Combine(Pfad.AppRoot, "Mandanten", "7");
                Assert.Equal(ordner, Pfad.Root);
                Assert.Equal(Path.Combine(ordner, "Database", "main.mdb"), Paths.DatabaseDatei.AbsoluterPfad);

                // An entry named Hauptversion switches back to AppRoot itself.
                Mandanten.Instance.Oeffnen(new Mandant { Name = "Hauptversion" });
                Assert.Equal(Pfad.AppRoot, Pfad.Root);
            }
            finally
            {
                Pfad.Root = rootVorher;
                File.Delete(ini);
                // Removes the Mandanten folder with all its contents.
                Directory.Delete(Path.Combine(Pfad.AppRoot, "Mandanten"), true);
            }
        }

        [Fact]
        public void LandKulturUndMahnstufenWerdenGeschriebenUndGelesen()
        {
            Settings.Instance.FirmenLand = "Österreich";
            // Level 2 is replaced with custom text, term, fees and interest; level 1 is expected
            // to keep its default name.
            Settings.Instance.SetMahnSchrittByLevel(2, new Mahnschritt
            {
                Level = 2, Bezeichnung = "Zweite Mahnung", Vortext = @"{\rtf1 Wir bitten um Zahlung.}", Bedingungen = "zahlbar sofort",
                Frist = 10, Mahnspesen = 5.5m, Verzugszinsen = 9.25m
            });
            try
            {
                Settings.Instance.RefreshNummern();
                // Österreich is expected to resolve to entry ID 2 with culture de-AT.
                var land = CommonCode.GetCountrySetting(Settings.Instance.FirmenLand);
                Assert.Equal(2, land.ID);
                Assert.Equal("de-AT", land.CultureName);

                var mahnschritt = Settings.Instance.GetMahnSchrittByLevel(2);
                Assert.Equal("Zweite Mahnung", mahnschritt.Bezeichnung);
                Assert.Equal(@"{\rtf1 Wir bitten um Zahlung.}", mahnschritt.Vortext);
                Assert.Equal("zahlbar sofort", mahnschritt.Bedingungen);
                Assert.Equal(10, mahnschritt.Frist);
                Assert.Equal(5.5m, mahnschritt.Mahnspesen);
                Assert.Equal(9.25m, mahnschritt.Verzugszinsen);
                Assert.Equal("1. Mahnung", Settings.Instance.GetMahnSchrittByLevel(1).Bezeichnung);
            }
            finally
            {
                // Puts the company country back to Deutschland even when an assert has failed.
                Settings.Instance.FirmenLand = "Deutschland";
            }
        }

        [Fact]
        public void FehlendeDatenbankWirdBeimStartAngelegt()
        {
            var rootVorher = Pfad.Root;
            // A new empty folder, so no database exists there yet.
            Pfad.Root = Path.Combine(Path.GetTempPath(), "WelleNexTests", Guid.NewGuid().ToString("N"));
            try
            {
                Assert.False(File.Exists(Paths.DatabaseDatei.AbsoluterPfad));
                // Creates the database in the new root. The asserts expect schema version 18, no
                // customers and a single default cash box.
                DatenbankStart.Ausfuehren();
                Assert.True(File.Exists(Paths.DatabaseDatei.AbsoluterPfad));
                Assert.Equal(18, DatabaseUpdater.GetDbVersion(Paths.DatabaseDatei.AbsoluterPfad));
                Assert.Empty(DbModel.DAL.Customer.Get());
                Assert.Equal("Standardkasse", Assert.Single(DbModel.DAL.KassenbuchKasse.Get()).Name);
            }
            finally
            {
                Pfad.Root = rootVorher;
            }
        }
    }
}
