/*
 * Builds the statement that moves TeamworkTime into TimeRecording, with the old names first. The
 * h:mm text in Break becomes hours * 36,000,000 plus minutes * 600,000, so "1:15" gives
 * 45,000,000.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementTeamworkTimeV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "[ID], [ID_Employee], [Date], [Category], [Start], [End], [Work], [Break]";
            string cols2 = "ID, Employee_ID, Date, Category, Start, End, Work, Mid([Break],1,InStr(1,[Break],':')-1) * 60 * 60 * 10000 + Mid([Break],InStr(1,[Break],':')+1,2) * 60 * 10000";
            string from = "TeamworkTime";
            string to = "TimeRecording";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
