/*
 * Supplies one Jet DDL statement adding an integer Status column to the Carrier table.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementCarrierV14
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE Carrier ADD COLUMN Status INTEGER";
        }
    }
}
