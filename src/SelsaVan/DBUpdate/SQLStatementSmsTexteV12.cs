/*
 * Returns the SQLStatementCopyAll statement for SmsTexte and SmsText, passing the target path
 * through.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementSmsTexteV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return SQLStatementCopyAll.getSQLStatement("SmsTexte", "SmsText", targetPath);
        }
    }
}
