/*
 * Builds the statement that moves UmasatzstatistikUvaRechnung into UmsatzstatistikUvaRechnung,
 * with the old names first. UVAID becomes ID_UmsatzstatistikUva and PositionID becomes
 * ID_DokumentRechnungPosition.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementUmsatzstatistikUvaRechnungV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, ID_UmsatzstatistikUva, ID_DokumentRechnungPosition, Status";
            string cols2 = "ID, UVAID, PositionID, Status";
            string from = "UmasatzstatistikUvaRechnung";
            string to = "UmsatzstatistikUvaRechnung";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
