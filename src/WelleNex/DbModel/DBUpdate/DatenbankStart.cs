using System.IO;
using WelleNex.Einstellungen;
using WelleNex.FileUtility;

namespace WelleNex.DbModel.DBUpdate
{
    /// <summary>
    ///     Der Datenbankschritt beim Start: fehlt main.mdb im Hauptordner, die Übernahme einer alten Installation
    ///     anbieten; main.mdb des Mandanten aus dem Schema anlegen, wenn sie fehlt, und eine ältere auf die aktuelle
    ///     Version bringen
    /// </summary>
    public static class DatenbankStart
    {
        public static void Ausfuehren()
        {
            if (!File.Exists(Paths.DatabaseDatei.AbsoluterPfad) && Pfad.Root == Pfad.AppRoot)
            {
                UebernahmeAnbieten();
            }
            var pfad = Paths.DatabaseDatei.AbsoluterPfad;
            if (!File.Exists(pfad))
            {
                LeereDatenbank.Erstellen(pfad);
            }
            var version = DatabaseUpdater.GetDbVersion(pfad);
            if (version <= DbUpdateInfo.LastKb2013DbVersion)
            {
                DatabaseUpdater.UpdateDatabase(pfad, pfad, (prozent, meldung) => Logger.Information(prozent + " %: " + meldung, Logger.EmptyParameter), 0, 100, true);
            }
            else if (version < DbUpdateInfo.CurrentDbVersion)
            {
                DatabaseUpdater.StartupDatabaseUpdate(pfad, version);
            }
            // die Übernahme schreibt Einstellungen an der zwischengespeicherten Settings-Instanz vorbei
            Settings.Instance.RefreshNummern();
        }

        private static void UebernahmeAnbieten()
        {
            new MigrationView().ShowDialog();
        }
    }
}
