/*
 * Supplies a Jet statement adding the yes/no (BIT) column IsAlternativposition to
 * DokumentBestellungPosition.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentBestellungPositionV13
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE DokumentBestellungPosition ADD COLUMN IsAlternativposition BIT";
        }
    }
}
