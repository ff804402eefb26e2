/*
 * Binds the generic data access in DalBase to one table name, so a model type can be read, saved
 * and cleared without repeating the name. Reads take an optional raw WHERE fragment that is
 * appended as is, and Checksum returns the table's last-write tick stamp.
 */
using System.Collections.Generic;
using System.Data;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    public class DalTable<T> where T : DbModelBase, new()
    {
        public string TableName { get; private set; }
        
        public DalTable(string tableName)
        {
            TableName = tableName;
        }

        public long Checksum()
        {
            return DalBase.Checksum(TableName);
        }
        
        /// <summary>
        /// An empty or null filter selects all rows; the result is wrapped in a
        /// TrulyObservableCollection.
        /// </summary>
        public TrulyObservableCollection<T> Get(string addWhere = "")
        {
            var where = string.IsNullOrEmpty(addWhere) ? "" : " WHERE " + addWhere;
            var ret = DalBase.SQL_select<T>("SELECT * FROM " + TableName + where);
            return new TrulyObservableCollection<T>(ret);
        }

        public int UpdateInsertDelete(T element)
        {
            // A null element is ignored and reported as 0.
            return element == null ? 0 : DalBase.UpdateInsertDelete(TableName, element);
        }

        /// <summary>
        /// Rows whose ID is greater than x, returned as a plain list.
        /// </summary>
        public List<T> GetIdHigherThan(int x)
        {
            return DalBase.SQL_select<T>("SELECT * FROM " + TableName + " WHERE ID > " + x);
        }

        public void ClearTable()
        {
            DalBase.ClearTable(TableName);
        }

        public DataTable GetDataTable(string addWhere = "")
        {
            string where = string.IsNullOrEmpty(addWhere) ? "" : " WHERE " + addWhere;
            // GetTopSql adds nothing, so the query reads SELECT  * FROM with an empty slot.
            var sql = "SELECT " + DalBase.GetTopSql() + " * FROM " + TableName + where;
            var ret = DalBase.SQL_select_DataTable(sql);
            return ret;
        }
    }
}
