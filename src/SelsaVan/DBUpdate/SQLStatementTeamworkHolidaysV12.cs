/*
 * Delegates to SQLStatementCopyAll.getSQLStatement, passing source TeamworkHolidays, target
 * Holiday and the given path.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementTeamworkHolidaysV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return SQLStatementCopyAll.getSQLStatement("TeamworkHolidays", "Holiday", targetPath);
        }
    }
}
