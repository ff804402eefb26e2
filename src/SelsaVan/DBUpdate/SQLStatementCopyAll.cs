/*
 * Builds Jet SQL INSERT ... SELECT statements that pull rows from a table in another database
 * file, named by targetPath through an IN clause, into a table of the connected database.
 * getCopyStatement keeps the table name, and getRenameStatement also maps explicit column lists.
 */
namespace SelsaVan.DBUpdate
{
    class SQLStatementCopyAll
    {
        public static string getCopyStatement(string tablename, string targetPath)
        {
            return getSQLStatement(tablename, tablename, targetPath);
        }

        public static string getSQLStatement(string tablenameOld, string tablenameNew, string targetPath)
        {
            // SELECT * pairs columns by position, so both tables need the same column count and
            // order; quotes in the path are doubled to keep it one string literal, e.g. D:\a'b.mdb
            // becomes 'D:\a''b.mdb', and a null path gives IN ''.
            return "INSERT INTO " + tablenameNew 
                + " SELECT * FROM " + tablenameOld + " IN '" + (targetPath ?? string.Empty).Replace("'", "''") + "'";
        }

        public static string getRenameStatement(string columnNamesOld, string columnNamesNew, string tablenameOld, string tablenameNew, string targetPath)
        {
            // Table and column names go in unquoted and unchanged; the n-th name in columnNamesOld
            // feeds the n-th name in columnNamesNew, so both lists need the same length.
            return "INSERT INTO " + tablenameNew + " (" + columnNamesNew + ") "
                + "SELECT " + columnNamesOld + " FROM " + tablenameOld + " "
                + "IN '" + (targetPath ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
