/*
 * Delegates to SQLStatementCopyAll.getSQLStatement, passing source TeamworkCategory and target
 * ProjectManagementCategory.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementTeamworkCategoryV12
    {

        public static string getSQLStatement(string targetPath)
        {
            return SQLStatementCopyAll.getSQLStatement("TeamworkCategory", "ProjectManagementCategory", targetPath);
        }
    }
}
