/*
 * Builds the statement that moves PayReminderLogs into PayReminderLog through getRenameStatement,
 * with the old names first. REID becomes ID_DokumentRechnung and KundeID becomes ID_Customer. The
 * other seven columns keep their names.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementPayReminderLogsV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, ID_DokumentRechnung, ID_Customer, Datum, Betreff, Bezeichnung, Kommentar, Versandtyp, Status";
            string cols2 = "ID, REID, KundeID, Datum, Betreff, Bezeichnung, Kommentar, Versandtyp, Status";
            string from = "PayReminderLogs";
            string to = "PayReminderLog";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
