/*
 * Builds the copy of old Employees rows into Employee by passing position-matched column lists to
 * SQLStatementCopyAll.getRenameStatement.
 */
using System;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementEmployeesV12
    {
        public static string getSQLStatement(string targetPath)
        {


            String columnnew = "[ID], [Nachname], [Vorname], [Titel], [Position], [Strasse], [PLZ], [Ort], [Land], [TelefonFirma], [FaxFirma], [EmailFirma], [TelefonPrivat], [TelefonMobil], [EmailPrivat], [Gruppe], [Username], [Bemerkungen]";
            // The Office columns feed the Firma ones, PrivatTelefon1 feeds TelefonPrivat,
            // PrivatTelefon2 feeds TelefonMobil, and Straße becomes Strasse.
            String columnold = "ID, Nachname, Vorname, Titel, Position, Straße, PLZ, Ort, Land, OfficeTelefon, OfficeFax, OfficeEmail, PrivatTelefon1, PrivatTelefon2, PrivatEmail, Gruppe, Username, Bemerkungen";
            String tableold = "Employees";
            String tablenew = "Employee";

            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);
        }
    }
}
