/*
 * Builds the copy of EingangsrechnungenPositionen rows into EingangsrechnungPosition through
 * SQLStatementCopyAll.getRenameStatement. Only EingangsrechnungsID is renamed, to
 * ID_Eingangsrechnung; every other column keeps its name.
 */
using System;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementEingangsrechnungenPositionenV12
    {
        public static string getSQLStatement(string targetPath)
        {
            String columnnew = "[ID], [ID_Eingangsrechnung], [Beschreibung], [Netto], [MwSt], [Leistungszeitraum], [Gruppe], [Menge]";
            String columnold = "ID, EingangsrechnungsID, Beschreibung, Netto, MwSt, Leistungszeitraum, Gruppe, Menge";
            String tableold = "EingangsrechnungenPositionen";
            String tablenew = "EingangsrechnungPosition";
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);
            
        }
    }
}
