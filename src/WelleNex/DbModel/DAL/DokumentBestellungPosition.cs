/*
 * Reads and saves the positions of order documents. When a position is saved, its attached product
 * is saved first and the returned product ID is set on the position before the position row is
 * written. Delete flags the position and goes through the same save.
 */
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Windows;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;
using WelleNex.Common;
using WelleNex.ExceptionHandler;

namespace WelleNex.DbModel.DAL
{
    public static class DokumentBestellungPosition
    {
        // Internal Parts:
        private static readonly DalTable<TableDescription.DokumentBestellungPosition> table = new DalTable<TableDescription.DokumentBestellungPosition>("DokumentBestellungPosition");

        public static TrulyObservableCollection<TableDescription.DokumentBestellungPosition> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }

        public static long Checksum()
        {
            return table.Checksum();
        }


        // custom:
        public static DataTable GetDataTable(string addWhere = "")
        {
            // The optional extra condition and this table's name are passed to the shared
            // positions helper.
            return DokumentPositionen.GetDataTable(table.TableName, addWhere);
        }

        /// <summary>
        /// Loads every row of the table, with no filter.
        /// </summary>
        public static TrulyObservableCollection<TableDescription.DokumentBestellungPosition> Get()
        {
            var result =
               DalBase.SQL_select<TableDescription.DokumentBestellungPosition>("SELECT * FROM " + table.TableName);
            return new TrulyObservableCollection<TableDescription.DokumentBestellungPosition>(result);
        }

        public static void Delete(TableDescription.DokumentBestellungPosition position)
        {
            position._DELETE = true;
            UpdateInsertDelete(position);
        }

        public static int UpdateInsertDelete(TableDescription.DokumentBestellungPosition position)
        {
            if (position == null)
                return 0;

            // The product is saved before the position so that the stored product ID is on the
            // position when its row is written.
            if (position.Product != null)
            {
                var idProduct = Product.UpdateInsertDelete(position.Product);
                position.SetProduct(idProduct);
            }

            DalBase.UpdateInsertDelete(table.TableName, position);

            // Returns the position's ID property after the save.
            return position.ID;
        }

        /// <summary>
        /// Returns null when no row matches; more than one match throws.
        /// </summary>
        public static TableDescription.DokumentBestellungPosition GetOne(int id)
        {
            var result = table.Get("ID = " + id).SingleOrDefault();
            return result;
        }
    }
}
