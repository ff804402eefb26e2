using System.Collections.Generic;
using System.Linq;
using System.Data;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    /// <summary>
    /// Data access for the payments of an invoice. Eingangsrechnung.UpdateInsertDelete sets their
    /// ID_Eingangsrechnung and saves them with the header.
    /// </summary>
    public static class EingangsrechnungZahlung
    {
        private static readonly DalTable<TableDescription.EingangsrechnungZahlung> table = new DalTable<TableDescription.EingangsrechnungZahlung>("EingangsrechnungZahlung");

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
        public static TrulyObservableCollection<TableDescription.EingangsrechnungZahlung> GetHigherIdThen(int x)
        {
            // The int is formatted into the filter, so x = 2 gives "ID > 2".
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
        public static TrulyObservableCollection<TableDescription.EingangsrechnungZahlung> Get()
        {
            /* Generate the Statement to select entity*/
            string sqlStatement = "SELECT * FROM " + table.TableName;
            /*  Gets all Daten from the database as list.*/
            List<TableDescription.EingangsrechnungZahlung> listfinished = DalBase.SQL_select<TableDescription.EingangsrechnungZahlung>(sqlStatement);
            // No filter is applied, so payments of every invoice are loaded.
            return new TrulyObservableCollection<TableDescription.EingangsrechnungZahlung>(listfinished);
        }

        /// <summary>
        /// Deletes the passed PrintingRecord in the database. (not really because _DELETE}
        /// </summary>
        /// <param name="zahlung">PrintingRecord to delete.</param>
        public static void Delete(TableDescription.EingangsrechnungZahlung zahlung)
        {
            zahlung._DELETE = true;
            // The row is written immediately. Eingangsrechnung.Delete flags payments itself and
            // calls UpdateInsertDelete directly, which has the same effect.
            UpdateInsertDelete(zahlung);
        }

        /// <summary>
        /// Updates the entry in the database. 
        /// If ID == 0, it inserts a new row into the database with the 'ID_*' column
        /// If ID != 0, it checks if Fields._DELETE is set, and will DELETE the entity in the database.
        /// </summary>
        /// <param name="zahlung">PrintingRecord to update/insert/delete</param>
        public static int UpdateInsertDelete(TableDescription.EingangsrechnungZahlung zahlung)
        {
            /* Falle für die speicherung*/
            if (zahlung == null)
                return 0;

            // Reached only with a non-null argument. A null argument returns 0 without a database
            // call.
            DalBase.UpdateInsertDelete(table.TableName, zahlung, false);
            return zahlung.ID;
        }

        /// <summary>
        /// Returns this tables tablename string
        /// </summary>
        public static string TableName()
        {
            return table.TableName;
        }

        /// <summary>
        /// Gets an Entity by ID
        /// </summary>
        /// <returns>Entity with given id</returns>
        public static TableDescription.EingangsrechnungZahlung GetOne(int id)
        {
            // SingleOrDefault returns null for no match and throws when more than one row has this
            // ID.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
