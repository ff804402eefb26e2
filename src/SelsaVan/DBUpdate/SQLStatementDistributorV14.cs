/*
 * Supplies one Jet DDL statement adding an integer Status column to the Distributor table.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDistributorV14
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE Distributor ADD COLUMN Status INTEGER";
        }
    }
}
