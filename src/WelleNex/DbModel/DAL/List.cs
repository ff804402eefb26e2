using System.Collections.Generic;
using System.Linq;
using System.Data;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    /// <summary>
    /// This class shares its name with List&lt;T&gt;. Inside this namespace, List&lt;...&gt; with a
    /// type argument still resolves to the generic collection because the arity differs.
    /// </summary>
    public static class List
    {
        private static readonly DalTable<TableDescription.List> table = new DalTable<TableDescription.List>("List");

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
        public static TrulyObservableCollection<TableDescription.List> GetHigherIdThen(int x)
        {
            // The int is formatted into the filter, so x = 6 gives "ID > 6".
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
        public static TrulyObservableCollection<TableDescription.List> Get()
        {
            /* Generate the Statement to select entity*/
            string sqlStatement = "SELECT * FROM " + table.TableName;
            /*  Gets all Daten from the database as list.*/
            List<TableDescription.List> listfinished = DalBase.SQL_select<TableDescription.List>(sqlStatement);
            return new TrulyObservableCollection<TableDescription.List>(listfinished);
        }

        /// <summary>
        /// Deletes the passed PrintingRecord in the database. (not really because _DELETE}
        /// </summary>
        /// <param name="liste">PrintingRecord to delete.</param>
        public static void Delete(TableDescription.List liste)
        {
            liste._DELETE = true;
            UpdateInsertDelete(liste);
        }

        /// <summary>
        /// Updates the entry in the database. 
        /// If ID == 0, it inserts a new row into the database with the 'ID_*' column
        /// If ID != 0, it checks if Fields._DELETE is set, and will DELETE the entity in the database.
        /// </summary>
        /// <param name="listentry">PrintingRecord to update/insert/delete</param>
        public static int UpdateInsertDelete(TableDescription.List listentry)
        {
            /* Falle für die speicherung*/
            if (listentry == null)
                return 0;

            // The ID is not read from the saved object. It is recovered below by a lookup that
            // loads every List row on each save.
            DalBase.UpdateInsertDelete(table.TableName, listentry, false);

            /* Gibt die ID zurück*/
            TableDescription.List ret = Get().SingleOrDefault(listelement => listelement.Section == listentry.Section && listelement.Val == listentry.Val);
            // SingleOrDefault throws when two rows share both Section and Val. No match, for
            // example after a delete, sets the ID to 0.
            listentry.ID = (ret == null) ? 0 : ret.ID;
            return listentry.ID;
        }

        /// <summary>
        /// Gets an Entity by ID
        /// </summary>
        /// <returns>Entity with given id</returns>
        public static TableDescription.List GetOne(int id)
        {
            // SingleOrDefault returns null for no match and throws when more than one row has this
            // ID.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
