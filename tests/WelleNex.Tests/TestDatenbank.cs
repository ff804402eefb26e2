/*
 * Creates one empty database from the schema in a new temp folder, once per run, and points
 * Pfad.Root there. Test parallelism is off for the assembly because the tests share Pfad.Root,
 * Settings.Instance, the StaticTables caches and that one database.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using WelleNex.DbModel.DBUpdate;
using WelleNex.FileUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelleNex.Tests
{
    /// <summary>
    ///     Eine frische Datenbank aus dem Schema, in einem eigenen Datenordner, für den ganzen Testlauf
    /// </summary>
    public static class TestDatenbank
    {
        /// <summary>
        /// Lazy runs this only on the first Sicherstellen call. Later calls do not set Pfad.Root
        /// again, so any test that moves it must restore it.
        /// </summary>
        private static readonly Lazy<string> Root = new Lazy<string>(() =>
        {
            var root = Path.Combine(Path.GetTempPath(), "WelleNexTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Pfad.Root = root;
            LeereDatenbank.Erstellen(Paths.DatabaseDatei.AbsoluterPfad);
            return root;
        });

        public static string Sicherstellen()
        {
            // Reset on every call, undoing any culture a previous test set on this thread.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            return Root.Value;
        }
    }
}
