/*
 * Builds the single Jet SQL statement that copies rows from BuchhaltungKassenbuchEintrag, in the
 * database file at targetPath, into KassenbuchEintrag, pairing nine columns by position.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementBuchhaltungKassenbuchEintragV12
    {
        public static string getSQLStatement(string targetPath)
        {
            var columnNamesOld = "[ID], [Datum], [Nummer], [ID_KassenbuchKasse], [Buchungstext], [Bearbeiter], [Einnahmen], [Ausgaben], [Umsatzsteuer]";
            var columnNamesNew = "ID, Datum, Nummer, Kasse, Buchungstext, Bearbeiter, Einnahmen, Ausgaben, Umsatzsteuer";
            var tablenameOld = "BuchhaltungKassenbuchEintrag";
            var tablenameNew = "KassenbuchEintrag";

            // columnNamesNew is passed as the callee's columnNamesOld parameter, so the
            // unbracketed list becomes the SELECT list and the bracketed list the INSERT column
            // list; Kasse and [ID_KassenbuchKasse] both sit fourth.
            return SQLStatementCopyAll.getRenameStatement(columnNamesNew, columnNamesOld, tablenameOld, tablenameNew, targetPath);
        }
    }
}
