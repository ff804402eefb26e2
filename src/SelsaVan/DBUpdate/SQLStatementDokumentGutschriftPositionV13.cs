/*
 * Supplies a Jet statement adding the yes/no (BIT) column IsAlternativposition to
 * DokumentGutschriftPosition.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentGutschriftPositionV13
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE DokumentGutschriftPosition ADD COLUMN IsAlternativposition BIT";
        }
    }
}
