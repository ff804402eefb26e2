/*
 * Builds the statement that copies old Carriers rows into the Carrier table. It passes the paired
 * column lists, both table names and targetPath to SQLStatementCopyAll.getRenameStatement.
 */
using SelsaVan.DBUpdate;
using System;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementCarriersV12
    {
        public static string getSQLStatement(string targetPath)
        {
            String columnnew = "[ID], [Nummer], [Name], [KontaktpersonName], [KontaktpersonPosition], [Straße], [Ort], [PLZ], [Land], [TelefonFirma], [Telefax], [Email], [Homepage], [Kommentar], [MeineKundennummer], [UID], [ZahlungsBedingungen], [LieferAdresse], [Gruppe], [NotUseMwst], [Field1], [Field2], [Field3], [Field4], [Field5]";
            // Both lists are in matching order with 25 entries each. UseVat + 1 lands in
            // NotUseMwst, so 0 becomes 1 and -1 becomes 0. [Group] needs brackets because GROUP is
            // an SQL keyword.
            String columnold = "ID, Number, Name, ContactName, ContactPosition, Address, City, ZIP, Country, Phone, Fax, Email, Homepage, Comment, MyCustomerNumber, UID, PayConditions, DeliveryTerms, [Group], UseVat + 1, Field1, Field2, Field3, Field4, Field5";
            String tableold = "Carriers";
            String tablenew = "Carrier";

            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);
        }
    }
}
