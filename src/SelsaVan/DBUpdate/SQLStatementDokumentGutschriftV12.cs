/*
 * Builds the copy of DokumentGutschrift rows into a table of the same name. It follows the main
 * DokumentAuftrag mapping, with MwStAktiv split into two flags.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentGutschriftV12
    {
        public static string getSQLStatement(string targetPath)
        {
       
            string columnnew = "[ID], [Status], [Betreff], [ReferenzText], [Datum], [Leistungszeitraum], [ZeigeLogo], [CurCode], [ZeigeSumme], [ID_Customer], [KundeAnrede], [KundeName], [Kontaktperson], [KundeAdresse], [KundePLZ], [KundeOrt], [KundeLand], [UID], [NotUseMwst], [Rabatt], [isBrutto], [Vortext], [ExtraText], [ZahlungsBedingungen], [Schlusstext], [Bearbeiter], [LieferAdresse], [Template], [SummeBrutto], [SummeNetto]";
            // Rabatt and isBrutto swap places compared with the DokumentAuftrag copy, and both
            // lists swap together. NotUseMwst is 1 for MwStAktiv 0 or 3 and isBrutto is 1 for 2 or
            // 3, so MwStAktiv = 2 gives 0 and 1.
            string columnold = "ID, Status, Betreff, Referenz, Datum, Leistungszeitraum, ZeigeLogo, Waehrung, ZeigeSumme, KundeID, Anrede, KundenName, Kontaktperson, Adresse, Plz, Ort, Land, UID, IIF(MwStAktiv = 0 OR MwStAktiv = 3, 1, 0), RabattProzent, IIF(MwStAktiv = 2 OR MwStAktiv = 3,1,0), Vortext, ExtraText, Zahlungsbedingung, Schlusstext, Bearbeiter, LieferAdresse, Template, SummeBrutto, SummeNetto";
            string tableold = "DokumentGutschrift";
            string tablenew = "DokumentGutschrift";

            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);
        }
    }
}
