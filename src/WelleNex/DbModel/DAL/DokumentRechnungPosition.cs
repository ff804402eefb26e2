/*
 * Reads, converts and saves invoice positions. Generic document positions can be wrapped into
 * invoice positions, and table queries go through the shared positions helper. Saving first saves
 * an attached product and sets the position's product to the result, then writes the position row;
 * Delete only sets the flag and goes through the same save.
 */
using System.Data;
using System.Linq;
using WelleNex.Extensions;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DbModel.DAL
{
    public static class DokumentRechnungPosition
    {
        static readonly DalTable<DbModel.TableDescription.DokumentRechnungPosition> table = new DalTable<DbModel.TableDescription.DokumentRechnungPosition>("DokumentRechnungPosition");

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DokumentRechnungPosition> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DokumentRechnungPosition> ConvertFromBase(TrulyObservableCollection<DbModel.TableDescription.DokumentPosition> aDokumentpositionen)
        {
            // Null input yields an empty collection; otherwise each position is wrapped through
            // the constructor, in the same order.
            var retval = new TrulyObservableCollection<DbModel.TableDescription.DokumentRechnungPosition>();
            if (aDokumentpositionen != null)
            {
                foreach (var position in aDokumentpositionen)
                {
                    retval.Add(new DbModel.TableDescription.DokumentRechnungPosition(position));
                }
            }
            return retval;
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            // addWhere is passed to the shared positions query as extra filter text; the empty
            // default adds no condition.
            return DokumentPositionen.GetDataTable(table.TableName, addWhere);
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DokumentRechnungPosition> Get()
        {
            var positionen = DalBase.SQL_select<DbModel.TableDescription.DokumentRechnungPosition>("SELECT * FROM " + table.TableName);
            return new TrulyObservableCollection<DbModel.TableDescription.DokumentRechnungPosition>(positionen);
        }

        public static void Delete(DbModel.TableDescription.DokumentRechnungPosition position)
        {
            position._DELETE = true;
            DokumentRechnungPosition.UpdateInsertDelete(position);
        }

        public static int UpdateInsertDelete(DbModel.TableDescription.DokumentRechnungPosition position)
        {
            // Null input returns 0 and writes nothing.
            if (position == null)
            {
                return 0;
            }

            if (position.Product != null)
            {
                // The product is saved before the position row, so the position refers to the
                // product as it was stored.
                position.SetProduct(Product.UpdateInsertDelete(position.Product));
            }

            DalBase.UpdateInsertDelete(table.TableName, position, false);
            // Returns the position's ID after the write, not a value from
            // DalBase.UpdateInsertDelete.
            return position.ID;
        }

        public static DbModel.TableDescription.DokumentRechnungPosition GetOne(int id)
        {
            // Returns null when no row has this ID and throws if more than one does.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
