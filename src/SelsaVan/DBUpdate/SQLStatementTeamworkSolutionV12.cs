/*
 * Builds the statement that moves TeamworkSolution into ProjectManagementSolution, with the old
 * names first. Editor_ID becomes ID_Employee and Entry_ID becomes ID_ProjectManagementEntry.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementTeamworkSolutionV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, ID_Employee, Description, Created_On, ID_ProjectManagementEntry";
            string cols2 = "ID, Editor_ID, Description, Created_On, Entry_ID";
            string from = "TeamworkSolution";
            string to = "ProjectManagementSolution";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
