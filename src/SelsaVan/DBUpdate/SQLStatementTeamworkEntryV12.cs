/*
 * Builds the statement that moves TeamworkEntry into ProjectManagementEntry, with the old names
 * first. Category_ID becomes ID_ProjectManagementCategories and Editor_ID becomes ID_Employee; the
 * other columns keep their names.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementTeamworkEntryV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, Name, Description, Status, ID_ProjectManagementCategories, Urgent, ID_Employee, Created";
            string cols2 = "ID, Name, Description, Status, Category_ID, Urgent, Editor_ID, Created";
            string from = "TeamworkEntry";
            string to = "ProjectManagementEntry";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
