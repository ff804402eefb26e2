/*
 * Supplies a Jet statement changing the type of DokumentLieferschein.WiederholungStatus to the
 * Access YESNO type.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentLieferscheinWiederholungsStatusV14
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE DokumentLieferschein ALTER COLUMN WiederholungStatus YESNO";
        }
    }
}
