using System;
using System.Data.OleDb;
using System.IO;
using WelleNex.FileUtility;

namespace WelleNex.DbModel.DBUpdate
{
    /// <summary>
    ///     Der Datenbankschritt beim Start: main.mdb des Mandanten aus dem Schema anlegen, wenn sie fehlt, und eine
    ///     ältere auf die aktuelle Version bringen
    /// </summary>
    public static class DatenbankStart
    {
        public static void Ausfuehren()
        {
            var pfad = Paths.DatabaseDatei.AbsoluterPfad;
            if (!File.Exists(pfad))
            {
                LeereDatenbank.Erstellen(pfad);
            }
            var version = GespeicherteVersion(pfad);
            if (version < DbUpdateInfo.CurrentDbVersion)
            {
                DatabaseUpdater.StartupDatabaseUpdate(pfad, version);
            }
        }

        /// <summary>
        ///     Die Version, die in der Datenbank steht (Setting Database/Version); 0, wenn keine steht
        /// </summary>
        public static int GespeicherteVersion(string pfad)
        {
            using (var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pfad))
            {
                connection.Open();
                var command = new OleDbCommand("SELECT Val FROM Setting WHERE [Section]='Database' AND [Key]='Version'", connection);
                int version;
                int.TryParse(Convert.ToString(command.ExecuteScalar()), out version);
                return version;
            }
        }
    }
}
