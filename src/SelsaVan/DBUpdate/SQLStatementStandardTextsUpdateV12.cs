/*
 * Builds a Jet UPDATE that copies Val from StandardTexts in the database at targetPath into
 * StandardText rows matching on both Category and Key. Unmatched rows keep their Val, and quotes
 * in the path are doubled.
 */
using System;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    class SQLStatementStandardTextsUpdateV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return "UPDATE [StandardText] NewStandardTexts INNER JOIN " +
                    "(SELECT * FROM [StandardTexts] IN '" + (targetPath ?? "").Replace("'", "''") + "') OldStandardTexts " +
                "ON NewStandardTexts.[Category] = OldStandardTexts.[Category] AND NewStandardTexts.[Key] = OldStandardTexts.[Key] " +
                "SET NewStandardTexts.[Val] = OldStandardTexts.[Val]";
        }
    }
}
