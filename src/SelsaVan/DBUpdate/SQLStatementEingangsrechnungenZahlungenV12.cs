/*
 * Builds the copy of EingangsrechnungenZahlungen rows into EingangsrechnungZahlung.
 * EingangsrechnungsID is renamed to ID_Eingangsrechnung and KassenbuchEintragID to
 * ID_KassenbuchEintrag; the other columns keep their names.
 */
using System;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementEingangsrechnungenZahlungenV12
    {
        public static string getSQLStatement(string targetPath)
        {
            String columnnew = "[ID], [ID_Eingangsrechnung], [Datum], [Konto], [Betrag], [ID_KassenbuchEintrag]";
            String columnold = "ID, EingangsrechnungsID, Datum, Konto, Betrag, KassenbuchEintragID";
            String tableold = "EingangsrechnungenZahlungen";
            String tablenew = "EingangsrechnungZahlung";
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);

        }
    }
}
