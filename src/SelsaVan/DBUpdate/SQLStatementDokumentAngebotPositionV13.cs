/*
 * Supplies a Jet statement adding the yes/no (BIT) column IsAlternativposition to
 * DokumentAngebotPosition.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentAngebotPositionV13
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE DokumentAngebotPosition ADD COLUMN IsAlternativposition BIT";
        }
    }
}
