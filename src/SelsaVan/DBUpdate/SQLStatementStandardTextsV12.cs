/*
 * Delegates to SQLStatementCopyAll.getSQLStatement, passing source StandardTexts, target
 * StandardText and the given path.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementStandardTextsV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return SQLStatementCopyAll.getSQLStatement("StandardTexts", "StandardText", targetPath);
        }
    }
}
