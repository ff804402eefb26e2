/*
 * Builds the statement that moves Payments into Payment, with the old names first. REID becomes
 * ID_DokumentRechnung and KassenbuchEintragID becomes ID_KassenbuchEintrag. Both lists hold eight
 * entries and must stay in step.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementPaymentsV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "[ID], [ID_DokumentRechnung], [Datum], [Betrag], [MahnspesenVerzugszinsen], [Skonto], [Bemerkungen], [ID_KassenbuchEintrag]";
            string cols2 = "ID, REID, Datum, Betrag, Mahnspesen, Verzugszinsen, Bemerkungen, KassenbuchEintragID";
            string from = "Payments";
            string to = "Payment";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
