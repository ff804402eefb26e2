/*
 * Produces two variants of the statement that moves old Customers rows into Customer. Each variant
 * pairs an old column list with a new one and hands assembly to
 * SQLStatementCopyAll.getRenameStatement. The variants differ only in their last pair,
 * Lieferantennummer into MeineLieferantenNummer, which the alternative leaves out. The caller
 * decides which variant runs.
 */
using System;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementCustomersV12
    {
        public static string getSQLStatement(string targetPath)
        {
            
            String columnnew = "[ID], [Nummer], [Firma], [Titel], [Kontaktperson], [Straße], [PLZ], [Ort], [Land], [TelefonFirma], [Telefax], [TelefonPrivat], [TelefonMobil], [Email], [Homepage], [Rabatt], [Kommentar], [Anrede], [NotUseMwst], [UID], [Gruppe], [SteuerNr], [NotUsePaymentsReminder], [LieferAdresse], [Nachname], [Vorname], [IsPrivat], [DatumErstellt], [ZahlungsBedingungen], [Field1], [Field2], [Field3], [Field4], [Field5], [IsFreeDelivery], [ID_Carrier], [MeineLieferantenNummer]";
            // Entries line up by position with columnnew. MwSt * -1 + 1 flips the flag for
            // NotUseMwst, so 1 gives 0 and 0 gives 1. Telefon1 and Telefon2 feed TelefonPrivat and
            // TelefonMobil, TypID feeds IsPrivat, and TimeStamp feeds DatumErstellt.
            String columnold = "ID, Nummer, Firma, Titel, Kontaktperson, Straße, PLZ, Ort, Land, Telefon, Telefax, Telefon1, Telefon2, Email, Homepage, Rabatt, Kommentar, Anrede, MwSt * -1 + 1, UID, Gruppe, SteuerNr, Mahnwesen, LieferAdresse, Nachname, Vorname, TypID, TimeStamp, PayConditions, Field1, Field2, Field3, Field4, Field5, FreeDelivery, CarrierID, Lieferantennummer";
            String tableold = "Customers";
            String tablenew = "Customer";
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);
        }
        /// <summary>
        /// The 36 pairs here are the first 36 of getSQLStatement, in the same order. Only the final
        /// MeineLieferantenNummer pair is missing.
        /// </summary>
        public static string getAlternativeSQLStatement(string targetPath)
        {
            String columnnew = "[ID], [Nummer], [Firma], [Titel], [Kontaktperson], [Straße], [PLZ], [Ort], [Land], [TelefonFirma], [Telefax], [TelefonPrivat], [TelefonMobil], [Email], [Homepage], [Rabatt], [Kommentar], [Anrede], [NotUseMwst], [UID], [Gruppe], [SteuerNr], [NotUsePaymentsReminder], [LieferAdresse], [Nachname], [Vorname], [IsPrivat], [DatumErstellt], [ZahlungsBedingungen], [Field1], [Field2], [Field3], [Field4], [Field5], [IsFreeDelivery], [ID_Carrier]";
            String columnold = "ID, Nummer, Firma, Titel, Kontaktperson, Straße, PLZ, Ort, Land, Telefon, Telefax, Telefon1, Telefon2, Email, Homepage, Rabatt, Kommentar, Anrede, MwSt * -1 + 1, UID, Gruppe, SteuerNr, Mahnwesen, LieferAdresse, Nachname, Vorname, TypID, TimeStamp, PayConditions, Field1, Field2, Field3, Field4, Field5, FreeDelivery, CarrierID";
            String tableold = "Customers";
            String tablenew = "Customer";
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);
        }
    }
}
