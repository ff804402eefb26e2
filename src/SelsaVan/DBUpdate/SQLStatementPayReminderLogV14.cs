/*
 * Supplies a Jet statement adding a TemplateDatei column of up to 255 characters to
 * PayReminderLog.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementPayReminderLogV14
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE PayReminderLog ADD COLUMN TemplateDatei TEXT(255)";
        }
    }
}
