/*
 * Builds a statement for Wareneingang, whose table name stays the same, with the old names first.
 * Only Bestellung_ID changes, becoming ID_DokumentBestellung.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementWareneingangV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, ID_DokumentBestellung, Datum, Kommentar, Lieferant";
            string cols2 = "ID, Bestellung_ID, Datum, Kommentar, Lieferant";
            string from = "Wareneingang";
            string to = "Wareneingang";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
