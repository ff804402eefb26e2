/*
 * Builds the statement that moves UmasatzstatistikUvaEingangsrechnung into
 * UmsatzstatistikUvaEingangsrechnung, with the old names first. UVAID becomes
 * ID_UmsatzstatistikUVA and PositionID becomes ID_EingangsrechnungPosition.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementUmsatzstatistikUvaEingangsrechnungV12
    {

        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, ID_UmsatzstatistikUVA, ID_EingangsrechnungPosition, Status";
            string cols2 = "ID, UVAID, PositionID, Status";
            string from = "UmasatzstatistikUvaEingangsrechnung";
            string to = "UmsatzstatistikUvaEingangsrechnung";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
