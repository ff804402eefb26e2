/*
 * Builds the statement that moves TeamworkTimePerEntry into ProjectManagementTimePerEntry, with
 * the old names first. Entry_ID becomes ID_ProjectManagementEntry, Employee_ID becomes ID_Employee
 * and Bill_ID becomes ID_DokumentRechnung. The new names are bracketed, since Date is a reserved
 * word.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementTeamworkTimePerEntryV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "[ID], [ID_ProjectManagementEntry], [ID_Employee], [Date], [Period], [Work], [Cleared], [ID_DokumentRechnung]";
            string cols2 = "ID, Entry_ID, Employee_ID, Date, Period, Work, Cleared, Bill_ID";
            string from = "TeamworkTimePerEntry";
            string to = "ProjectManagementTimePerEntry";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
