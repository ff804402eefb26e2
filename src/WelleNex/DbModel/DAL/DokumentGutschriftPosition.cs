using System.Data;
using System.Linq;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    /// <summary>
    /// Data access for the DokumentGutschriftPosition table through one static DalTable instance.
    /// </summary>
    public static class DokumentGutschriftPosition
    {
        private static readonly DalTable<TableDescription.DokumentGutschriftPosition> table = new DalTable<TableDescription.DokumentGutschriftPosition>("DokumentGutschriftPosition");

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static TrulyObservableCollection<TableDescription.DokumentGutschriftPosition> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }

        /// <summary>
        /// Liefert die Gutschriftpositionen als DataTable über DokumentPositionen::GetDataTable.
        /// </summary>
        /// <param name="addWhere">Where-Statement</param>
        /// <returns>DataTable</returns>
        public static DataTable GetDataTable(string addWhere = "")
        {
            // addWhere is passed through unchanged. The default empty string adds no condition of
            // its own here.
            return DokumentPositionen.GetDataTable(table.TableName, addWhere);
        }



        /// <summary>
        /// Lädt alle Gutschriftpositionen
        /// </summary>
        public static TrulyObservableCollection<TableDescription.DokumentGutschriftPosition> Get()
        {
            var resList = DalBase.SQL_select<TableDescription.DokumentGutschriftPosition>("SELECT * FROM " + table.TableName);
            return new TrulyObservableCollection<TableDescription.DokumentGutschriftPosition>(resList);
        }

        /// <summary>
        /// Beim Löschen einer Gutschriftposition, wird nur das _DELETE flag gesetzt
        /// </summary>
        /// <param name="position">Gutschriftposition</param>
        public static void Delete(TableDescription.DokumentGutschriftPosition position)
        {
            position._DELETE = true;
            UpdateInsertDelete(position);
        }

        /// <summary>
        /// Aktualisiert die Datenbank mit einem Objekt.
        /// Ist die ID 0 dann wird ein neues Objekt angelegt und die ID wird zurückgegeben.
        /// </summary>
        /// <param name="position">DokumentGutschriftPosition</param>
        /// <returns>ID</returns>
        public static int UpdateInsertDelete(TableDescription.DokumentGutschriftPosition position)
        {
            // A null position returns 0 and nothing is saved.
            if (position == null)
                return 0;

            if (position.Product != null)
            {
                // The product is saved first. The position then keeps the object returned by that
                // save.
                position.SetProduct(Product.UpdateInsertDelete(position.Product));
            }
            
            DalBase.UpdateInsertDelete(table.TableName, position, false);
            // Returns position.ID after the save. The return value of DalBase.UpdateInsertDelete
            // is not used.
            return position.ID;
        }

        public static TableDescription.DokumentGutschriftPosition GetOne(int id)
        {
            // Returns null if no row matches and throws if more than one does.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
