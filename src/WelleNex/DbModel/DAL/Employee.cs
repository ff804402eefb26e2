using System.Collections.Generic;
using System.Linq;
using System.Data;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    /// <summary>
    /// Data access for employees. This is the only table here whose save runs CHECK before writing.
    /// </summary>
    public static class Employee
    {
        private static readonly DalTable<TableDescription.Employee> table = new DalTable<TableDescription.Employee>("Employee");

        /// <summary>
        /// retuns number
        /// </summary>
        /// <returns>the checksum of the whole table.</returns>
        public static long Checksum()
        {
            return table.Checksum();

        }

        /// <summary>
        /// Input the Primary Key to this function and get the item where the id is higher.
        /// </summary>
        /// <param name="x">The Primary Key of an entity. e.g. from FillRecord.KeyField</param>
        /// <returns>Higher entity.</returns>
        public static TrulyObservableCollection<TableDescription.Employee> GetHigherIdThen(int x)
        {
            // The int is formatted into the filter, so x = 8 gives "ID > 8".
            return table.Get("ID > " + x);
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        /// <summary>
        /// Gets every entitiy in the "ENTITYNAME" table in the database.
        /// </summary>
        /// <returns>All entities</returns>
        public static TrulyObservableCollection<TableDescription.Employee> Get()
        {
            /* Generate the Statement to select entity*/
            string sqlStatement = "SELECT * FROM " + table.TableName;
            /*  Gets all Daten from the database as list.*/
            List<TableDescription.Employee> listfinished = DalBase.SQL_select<TableDescription.Employee>(sqlStatement);
            // No filter is applied, so every employee row is loaded.
            return new TrulyObservableCollection<TableDescription.Employee>(listfinished);
        }

        /// <summary>
        /// Deletes the passed PrintingRecord in the database. (not really because _DELETE}
        /// </summary>
        /// <param name="employee">PrintingRecord to delete.</param>
        public static void Delete(TableDescription.Employee employee)
        {
            employee._DELETE = true;
            // The flag is set before the save because the save reads it to decide whether to
            // delete the row.
            UpdateInsertDelete(employee);
        }

        /// <summary>
        /// Updates the entry in the database. 
        /// If ID == 0, it inserts a new row into the database with the 'ID_*' column
        /// If ID != 0, it checks if Fields._DELETE is set, and will DELETE the entity in the database.
        /// </summary>
        /// <param name="employee">PrintingRecord to update/insert/delete</param>
        public static int UpdateInsertDelete(TableDescription.Employee employee)
        {
            /* Falle für die speicherung*/
            if (employee == null)
                return 0;

            // An exception from CHECK stops the save before the database is touched. A delete also
            // passes through this check.
            employee.CHECK();

            DalBase.UpdateInsertDelete(table.TableName, employee, false);
            // Returns the ID as it stands after the save.
            return employee.ID;
        }

        /// <summary>
        /// Gets an Entity by ID
        /// </summary>
        /// <returns>Entity with given id</returns>
        public static TableDescription.Employee GetOne(int id)
        {
            // SingleOrDefault returns null for no match and throws when more than one row has this
            // ID.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
