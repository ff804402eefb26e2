/*
 * Reads and saves delivery-note positions in the DokumentLieferscheinPosition table. Reads go
 * through the shared DalTable filter, a full SELECT, or DokumentPositionen.GetDataTable.
 * UpdateInsertDelete saves the linked product first and stores the result through SetProduct
 * before writing the position row. Delete sets _DELETE and reuses that save path.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    public static class DokumentLieferscheinPosition
    {
        private static readonly DalTable<DbModel.TableDescription.DokumentLieferscheinPosition> table;

        static DokumentLieferscheinPosition()
        {
            DokumentLieferscheinPosition.table = new DalTable<DbModel.TableDescription.DokumentLieferscheinPosition>("DokumentLieferscheinPosition");
        }

        public static long Checksum()
        {
            return DokumentLieferscheinPosition.table.Checksum();
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DokumentLieferscheinPosition> GetHigherIdThen(int x)
        {
            return DokumentLieferscheinPosition.table.Get("ID > " + x);
        }

        /// <summary>
        /// The default empty addWhere is passed unchanged, together with this table's name, to
        /// DokumentPositionen.GetDataTable.
        /// </summary>
        public static DataTable GetDataTable(string addWhere = "")
        {
            return DokumentPositionen.GetDataTable(DokumentLieferscheinPosition.table.TableName, addWhere);
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DokumentLieferscheinPosition> Get()
        {
            return new TrulyObservableCollection<DbModel.TableDescription.DokumentLieferscheinPosition>((IEnumerable<DbModel.TableDescription.DokumentLieferscheinPosition>)DalBase.SQL_select<DbModel.TableDescription.DokumentLieferscheinPosition>("SELECT * FROM " + DokumentLieferscheinPosition.table.TableName));
        }

        public static void Delete(DbModel.TableDescription.DokumentLieferscheinPosition position)
        {
            position._DELETE = true;
            DokumentLieferscheinPosition.UpdateInsertDelete(position);
        }

        /// <summary>
        /// A null position returns 0; otherwise the method returns position.ID read after the
        /// write, not the value DalBase returns.
        /// </summary>
        public static int UpdateInsertDelete(DbModel.TableDescription.DokumentLieferscheinPosition position)
        {
            if (position == null)
                return 0;
            // The product is saved before the position so that SetProduct receives
            // Product.UpdateInsertDelete's return value before the position row is written.
            if (position.Product != null)
                position.SetProduct(Product.UpdateInsertDelete(position.Product));
            DalBase.UpdateInsertDelete<DbModel.TableDescription.DokumentLieferscheinPosition>(DokumentLieferscheinPosition.table.TableName, position, false);
            return position.ID;
        }

        public static DbModel.TableDescription.DokumentLieferscheinPosition GetOne(int id)
        {
            // Returns null when no row has this ID.
            return Enumerable.SingleOrDefault<DbModel.TableDescription.DokumentLieferscheinPosition>((IEnumerable<DbModel.TableDescription.DokumentLieferscheinPosition>)DokumentLieferscheinPosition.table.Get("ID = " + id));
        }
    }
}
