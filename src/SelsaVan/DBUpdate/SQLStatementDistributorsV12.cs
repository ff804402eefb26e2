/*
 * Builds the copy of old Distributors rows into Distributor by passing position-matched column
 * lists to SQLStatementCopyAll.getRenameStatement.
 */
using System;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDistributorsV12
    {
        public static string getSQLStatement(string targetPath)
        {
            String columnnew = "[ID], [Name], [KontaktpersonName], [KontaktpersonPosition], [Straße], [Ort], [PLZ], [Land], [TelefonFirma], [Telefax], [Email], [Homepage], [Kommentar], [MeineKundennummer], [UID], [ZahlungsBedingungen], [LieferBedingungen], [Gruppe], [Nummer], [DatumErstellt], [NotUseMwst], [Field1], [Field2], [Field3], [Field4], [Field5]";
            // CompanyName feeds Name, SupplierNumber feeds Nummer and Added feeds DatumErstellt.
            // UseVat+1 turns 0 into 1 and -1 into 0 for NotUseMwst. [Group] is bracketed because
            // GROUP is an SQL keyword.
            String columnold = "ID, CompanyName, ContactName, ContactPosition, Address, City, ZIP, Country, Phone, Fax, Email, Homepage, Comment, MyCustomerNumber, UID, PayConditions, DeliveryTerms, [Group], SupplierNumber, Added, UseVat+1,Field1, Field2, Field3, Field4, Field5";
            String tableold = "Distributors";
            String tablenew = "Distributor";

            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);
        }
    }
}
