/*
 * Hands only the old and new table names to SQLStatementCopyAll.getSQLStatement. No column lists
 * are given here for EingangsrechnungRechnungsart.
 */
using System;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementEingangsrechnungenRechnungsartenV12
    {
        public static string getSQLStatement(string targetPath)
        {
            String tableold = "EingangsrechnungenRechnungsarten";
            String tablenew = "EingangsrechnungRechnungsart";
            return SQLStatementCopyAll.getSQLStatement( tableold, tablenew, targetPath);

        }
    }
}
