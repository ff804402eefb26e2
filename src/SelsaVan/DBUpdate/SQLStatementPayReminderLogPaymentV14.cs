/*
 * Supplies a Jet statement adding a Bemerkungen column of up to 255 characters to
 * PayReminderLogPayment.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementPayReminderLogPaymentV14
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE PayReminderLogPayment ADD COLUMN Bemerkungen TEXT(255)";
        }
    }
}
