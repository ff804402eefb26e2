/*
 * Returns a DELETE with no WHERE clause, so it removes every row of KassenbuchKasse in the
 * database it runs against.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    class SQLStatementKassenbuchKasseUpdateV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return "DELETE FROM [KassenbuchKasse]";
        }
    }
}
