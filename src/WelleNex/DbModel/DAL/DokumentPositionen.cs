/*
 * Reads all columns of a named table, optionally filtered, into a DataTable through DalBase.
 */
using System.Data;
using System.Runtime.CompilerServices;

namespace WelleNex.DbModel.DAL
{
    public static class DokumentPositionen
    {
        public static DataTable GetDataTable(string tableName, string addWhere = "")
        {
            // Null or empty addWhere adds no WHERE clause; any other text follows WHERE unchanged.
            string str = string.IsNullOrEmpty(addWhere) ? "" : " WHERE " + addWhere;
            return DalBase.SQL_select_DataTable("SELECT * FROM " + tableName + str);
        }
    }
}
