/*
 * Lists the three Jet statements for database version 10: a KassenbuchEintragID integer column
 * defaulting to 0 on EingangsrechnungenZahlungen and Payments, and type text(255) for
 * Eingangsrechnungen.Buchungsnummer.
 */
using System.Collections.Generic;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListWholeV10
    {
        public static List<string> getSQLStatement(string targetPath)
        {
            return new List<string>
                {
                    "alter table EingangsrechnungenZahlungen add column [KassenbuchEintragID] integer default 0",
                    "alter table Payments add column [KassenbuchEintragID] integer default 0",
                    "alter table Eingangsrechnungen ALTER COLUMN [Buchungsnummer] text(255)"
                };
        }
    }
}
