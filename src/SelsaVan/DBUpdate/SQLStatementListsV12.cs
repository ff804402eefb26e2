/*
 * Delegates to SQLStatementCopyAll.getSQLStatement, passing source table Lists, target table List
 * and the given path.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListsV12
    {
        public static String getSQLStatement(string targetPath)
        {
            return SQLStatementCopyAll.getSQLStatement("Lists", "List", targetPath);
        }
    }
}
