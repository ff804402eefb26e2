/*
 * Delegates to SQLStatementCopyAll.getSQLStatement, passing NewsletterState as both the source and
 * the target table name.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementNewsletterStateV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return SQLStatementCopyAll.getSQLStatement("NewsletterState", "NewsletterState", targetPath);
        }
    }
}
