/*
 * Builds the copy of EingangsrechnungenSkonto rows into EingangsrechnungSkonto.
 * EingangsrechnungsID becomes ID_Eingangsrechnung, while Datum, Prozentsatz and Wert keep their
 * names.
 */
using System;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementEingangsrechnungenSkontoV12
    {
        public static string getSQLStatement(string targetPath)
        {
            String columnnew = "[ID], [ID_Eingangsrechnung], [Datum], [Prozentsatz], [Wert]";
            String columnold = "ID, EingangsrechnungsID, Datum, Prozentsatz, Wert";
            String tableold = "EingangsrechnungenSkonto";
            String tablenew = "EingangsrechnungSkonto";
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);

        }
    }
}
