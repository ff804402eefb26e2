/*
 * Builds a Jet UPDATE that copies Val from the Settings table in the database at targetPath into
 * Setting rows matching on both Section and Key. Rows without a match keep their current Val.
 */
using System;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    class SQLStatementSettingsUpdateV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return "UPDATE [Setting] NewSettings INNER JOIN " +
                    "(SELECT * FROM [Settings] IN '" + (targetPath ?? "").Replace("'", "''") + "') OldSettings " +
                "ON NewSettings.[Section] = OldSettings.[Section] AND NewSettings.[Key] = OldSettings.[Key] " +
                "SET NewSettings.[Val] = OldSettings.[Val]";
        }
    }
}
