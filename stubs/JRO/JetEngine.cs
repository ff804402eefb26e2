// Stand-in for JRO.JetEngine (Jet and Replication Objects 2.6, COM): CompactDatabase writes a compacted copy with SQLite's VACUUM INTO.
using System.Data.Common;
using System.Data.OleDb;
using System.IO;

namespace JRO
{
    public class JetEngine
    {
        /// <summary>
        ///     Writes a compacted copy of the source database to the destination; like Jet, refuses an existing destination
        /// </summary>
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            var destination = new DbConnectionStringBuilder { ConnectionString = Destconnection }["Data Source"].ToString();
            if (File.Exists(destination))
            {
                throw new IOException("Database already exists: " + destination);
            }
            using (var connection = new OleDbConnection(SourceConnection))
            {
                connection.Open();
                new OleDbCommand("VACUUM INTO '" + destination.Replace("'", "''") + "'", connection).ExecuteNonQuery();
            }
        }
    }
}
