/*
 * Builds two variants of the statement that copies DokumentAuftrag rows into a table of the same
 * name. Both rename columns and split the old MwStAktiv code into the NotUseMwst and IsBrutto
 * flags. The variants read MwStAktiv differently, and the alternative also leaves out Template.
 * The caller picks which variant runs.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentAuftragV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string columnnew = "[ID], [Status], [Betreff], [ReferenzText], [Datum], [Leistungszeitraum], [ZeigeLogo], [CurCode], [ZeigeSumme], [ID_Customer], [KundeAnrede], [KundeName], [Kontaktperson], [KundeAdresse], [KundePLZ], [KundeOrt], [KundeLand], [UID], [NotUseMwst], [IsBrutto], [Rabatt], [Vortext], [ExtraText], [ZahlungsBedingungen], [Schlusstext], [Bearbeiter], [LieferAdresse], [Template], [SummeBrutto], [SummeNetto]";
            // NotUseMwst is 1 when MwStAktiv is 0 or 3, and IsBrutto is 1 when it is 2 or 3. For
            // MwStAktiv = 3 both are 1; for MwStAktiv = 1 both are 0. Waehrung feeds CurCode and
            // RabattProzent feeds Rabatt.
            string columnold = "ID, Status, Betreff, Referenz, Datum, Leistungszeitraum, ZeigeLogo, Waehrung, ZeigeSumme, KundeID, Anrede, KundenName, Kontaktperson, Adresse, Plz, Ort, Land, UID, IIF(MwStAktiv = 0 OR MwStAktiv = 3, 1, 0), IIF(MwStAktiv = 2 OR MwStAktiv = 3,1,0), RabattProzent, Vortext, ExtraText, Zahlungsbedingung, Schlusstext, Bearbeiter, LieferAdresse, Template, SummeBrutto, SummeNetto";
            string tableold = "DokumentAuftrag";
            string tablenew = "DokumentAuftrag";

            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);
        }
        public static string getAlternativeSQLStatement(string targetPath)
        {
        string columnnew = "[ID], [Status], [Betreff], [ReferenzText], [Datum], [Leistungszeitraum], [ZeigeLogo], [CurCode], [ZeigeSumme], [ID_Customer], [KundeAnrede], [KundeName], [Kontaktperson], [KundeAdresse], [KundePLZ], [KundeOrt], [KundeLand], [UID], [NotUseMwst], [IsBrutto], [Rabatt], [Vortext], [ExtraText], [ZahlungsBedingungen], [Schlusstext], [Bearbeiter], [LieferAdresse], [SummeBrutto], [SummeNetto]";
        // In this variant NotUseMwst is 1 for MwStAktiv 2 or 3, and IsBrutto for 1 or 3. MwStAktiv
        // = 1 therefore yields 0 and 1, where getSQLStatement yields 0 and 0. Template is absent
        // from both lists, which keeps them at 29 entries each.
        string columnold = "ID, Status, Betreff, Referenz, Datum, Leistungszeitraum, ZeigeLogo, Waehrung, ZeigeSumme, KundeID, Anrede, KundenName, Kontaktperson, Adresse, Plz, Ort, Land, UID, IIF(MwStAktiv = 2 OR MwStAktiv = 3, 1, 0), IIF(MwStAktiv = 1 OR MwStAktiv = 3,1,0), RabattProzent, Vortext, ExtraText, Zahlungsbedingung, Schlusstext, Bearbeiter, LieferAdresse, SummeBrutto, SummeNetto";
            string tableold = "DokumentAuftrag";
            string tablenew = "DokumentAuftrag";

            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath);
        }
    }
}
