using System.Collections.Generic;
using System.Linq;
using System.Data;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    /// <summary>
    /// Data access for invoice positions. Eingangsrechnung.UpdateInsertDelete saves them together
    /// with the header, while Delete here writes at once.
    /// </summary>
    public static class EingangsrechnungPosition
    {
        private static readonly DalTable<TableDescription.EingangsrechnungPosition> table = new DalTable<TableDescription.EingangsrechnungPosition>("EingangsrechnungPosition");

        /// <summary>
        /// Returns this tables tablename string
        /// </summary>
        public static string TableName()
        {
            return table.TableName;
        }

        /// <summary>
        /// Input the Primary Key to this function and get the item where the id is higher.
        /// </summary>
        /// <param name="x">The Primary Key of an entity. e.g. from FillRecord.KeyField</param>
        /// <returns>Higher entity.</returns>
        public static TrulyObservableCollection<TableDescription.EingangsrechnungPosition> GetHigherIdThen(int x)
        {
            // The int is formatted into the filter, so x = 10 gives "ID > 10".
            return table.Get("ID > " + x);
        }

        /// <summary>
        /// retuns number
        /// </summary>
        /// <returns>the checksum of the whole table.</returns>
        public static long Checksum()
        {
            return table.Checksum();

        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        /// <summary>
        /// Gets every entitiy in the "ENTITYNAME" table in the database.
        /// </summary>
        /// <returns>All entities</returns>
        public static TrulyObservableCollection<TableDescription.EingangsrechnungPosition> Get()
        {
            /* Generate the Statement to select entity*/
            string sqlStatement = "SELECT * FROM " + table.TableName;
            /*  Gets all Daten from the database as list.*/
            List<TableDescription.EingangsrechnungPosition> listfinished = DalBase.SQL_select<TableDescription.EingangsrechnungPosition>(sqlStatement);
            // No filter is applied, so every position of every invoice is loaded.
            return new TrulyObservableCollection<TableDescription.EingangsrechnungPosition>(listfinished);
        }

        /// <summary>
        /// Deletes the passed PrintingRecord in the database. (not really because _DELETE}
        /// </summary>
        /// <param name="position">PrintingRecord to delete.</param>
        public static void Delete(TableDescription.EingangsrechnungPosition position)
        {
            position._DELETE = true;
            // The flagged row is written immediately. Eingangsrechnung.Delete instead only flags
            // positions and leaves the write to the header save.
            EingangsrechnungPosition.UpdateInsertDelete(position);
        }

        /// <summary>
        /// Updates the entry in the database. 
        /// If ID == 0, it inserts a new row into the database with the 'ID_*' column
        /// If ID != 0, it checks if Fields._DELETE is set, and will DELETE the entity in the database.
        /// </summary>
        /// <param name="position">PrintingRecord to update/insert/delete</param>
        public static int UpdateInsertDelete(TableDescription.EingangsrechnungPosition position)
        {
            /* Falle für die speicherung*/
            if (position == null)
                return 0;

            // Reached only with a non-null position. A null argument returns 0 without a database
            // call.
            DalBase.UpdateInsertDelete(table.TableName, position, false);
            return position.ID;
        }

        /// <summary>
        /// Gets an Entity by ID
        /// </summary>
        /// <returns>Entity with given id</returns>
        public static TableDescription.EingangsrechnungPosition GetOne(int id)
        {
            // SingleOrDefault returns null for no match and throws when more than one row has this
            // ID.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
