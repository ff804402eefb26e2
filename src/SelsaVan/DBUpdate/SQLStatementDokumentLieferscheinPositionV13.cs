/*
 * Supplies a Jet statement adding the yes/no (BIT) column IsAlternativposition to
 * DokumentLieferscheinPosition.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentLieferscheinPositionV13
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE DokumentLieferscheinPosition ADD COLUMN IsAlternativposition BIT";
        }
    }
}
