/*
 * Supplies a Jet statement adding the yes/no (BIT) column IsAlternativposition to
 * DokumentRechnungPosition.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentRechnungPositionV13
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE DokumentRechnungPosition ADD COLUMN IsAlternativposition BIT";
        }
    }
}
