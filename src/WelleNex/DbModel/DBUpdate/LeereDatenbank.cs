using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using WelleNex.FileUtility;

namespace WelleNex.DbModel.DBUpdate
{
    /// <summary>
    ///     Die leere Datenbank in der aktuellen Version: ihr Schema steht als Jet-SQL in main_leer.sql beim Programm
    /// </summary>
    public static class LeereDatenbank
    {
        public static string SchemaPfad
        {
            get { return Path.ChangeExtension(Paths.LeereDatabaseDatei.AbsoluterPfad, ".sql"); }
        }

        /// <summary>
        ///     Legt die Datenbankdatei neu an und führt das Schema aus
        /// </summary>
        public static void Erstellen(string datenbankPfad)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(datenbankPfad));
            File.Create(datenbankPfad).Dispose();
            using (var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Password=;User ID=;Data Source=" + datenbankPfad))
            {
                connection.Open();
                foreach (var statement in Statements(File.ReadAllLines(SchemaPfad)))
                {
                    new OleDbCommand(statement, connection).ExecuteNonQuery();
                }
            }
        }

        private static IEnumerable<string> Statements(IEnumerable<string> zeilen)
        {
            var text = string.Join("\n", zeilen.Where(zeile => !zeile.TrimStart().StartsWith("--")));
            return text.Split(';').Select(statement => statement.Trim()).Where(statement => statement.Length > 0);
        }
    }
}
