/*
 * Delegates to SQLStatementCopyAll.getSQLStatement, passing source UmasatzstatistikUva and target
 * UmsatzstatistikUva.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementUmsatzstatistikUvaV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return SQLStatementCopyAll.getSQLStatement("UmasatzstatistikUva", "UmsatzstatistikUva", targetPath);
        }
    }
}
