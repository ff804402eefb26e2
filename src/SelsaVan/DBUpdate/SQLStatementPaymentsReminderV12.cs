/*
 * Delegates to SQLStatementCopyAll.getSQLStatement, passing source PaymentsReminder, target
 * PaymentReminder and the given path.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementPaymentsReminderV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return SQLStatementCopyAll.getSQLStatement("PaymentsReminder", "PaymentReminder", targetPath);
        }
    }
}
