/*
 * Gives static access to the rows of one database table through a single shared table object bound
 * to that table's name. Reads either go to that object or run a plain SELECT on its table name,
 * and writes all pass through UpdateInsertDelete.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;


namespace WelleNex.DbModel.DAL
{
    public static class Umsatzstatistikuvarechnung
    {
        #region Variable Declarations

        /// <summary>
        /// Every method works through this one static instance, so they all read and write the same
        /// table.
        /// </summary>
        private static readonly DalTable<TableDescription.Umsatzstatistikuvarechnung> table = new DalTable<TableDescription.Umsatzstatistikuvarechnung>("Umsatzstatistikuvarechnung");

        #endregion

        #region Get Data public

        public static double Checksum()
        {
            return table.Checksum();
        }

        public static List<TableDescription.Umsatzstatistikuvarechnung> GetHigherIdThen(int x)
        {
            // Returns only rows whose ID is strictly greater than x; for x = 5, IDs from 6 upward
            // are returned.
            return table.Get("ID > " + x).ToList();
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        /// <summary>
        /// Gibt alle dokumente zurück
        /// </summary>
        /// <returns>Liste aller dokumente</returns>
        public static TrulyObservableCollection<TableDescription.Umsatzstatistikuvarechnung> Get()
        {
            // Loads all rows with its own SELECT on the same table name rather than through
            // table.Get.
            var dt = DalBase.SQL_select<TableDescription.Umsatzstatistikuvarechnung>("SELECT * FROM " + table.TableName);

            return new TrulyObservableCollection<TableDescription.Umsatzstatistikuvarechnung>(dt);
        }

        #endregion

        #region Insert/Update Data public

        public static void Delete(TableDescription.Umsatzstatistikuvarechnung uva)
        {
            // Setting the flag first lets the shared save path handle the removal.
            uva._DELETE = true;
            UpdateInsertDelete(uva);
        }

        public static int UpdateInsertDelete(TableDescription.Umsatzstatistikuvarechnung uva)
        {
            // Abort if Element is Null
            if (uva == null)
                return 0;

            // Save/Update Object
            DalBase.UpdateInsertDelete(table.TableName, (uva), false);

            // Gives back the object's ID as it stands after the save call; null input yields 0
            // instead.
            return uva.ID;
        }
        #endregion
    }
}
