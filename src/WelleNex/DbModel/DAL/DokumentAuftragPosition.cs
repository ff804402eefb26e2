/*
 * Static access to the DokumentAuftragPosition table through one shared DalTable: typed
 * collections come from table.Get with a filter built from an integer, a DataTable view comes from
 * DokumentPositionen using this table's name, and every write, including deletion, goes through
 * UpdateInsertDelete, which saves an attached Product before the position.
 */
using WelleNex.DbModel.TableDescription;
using System.Data;
using WelleNex.ExceptionHandler;
using System.Runtime.CompilerServices;
using WelleNex.Extensions;
using System.Linq;

namespace WelleNex.DbModel.DAL
{
	/// <summary>
	/// Beschreibungsklasse für die Tabelle »DokumentAuftragPositionen«
	/// </summary>
	public static class DokumentAuftragPosition
	{
        //###################################################### table
        private static readonly DalTable<DbModel.TableDescription.DokumentAuftragPosition> table = new DalTable<DbModel.TableDescription.DokumentAuftragPosition>("DokumentAuftragPosition");

        /// <summary>
        /// gibt die Checksum der Daten zurück
        /// </summary>
        public static long Checksum()
        {
            return table.Checksum();
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DokumentAuftragPosition> GetHigherIdThen(int x)
        {
            // The filter is formatted from x, so x = 7 becomes "ID > 7".
            return table.Get(string.Format("ID > {0}", x));
        }

        /// <summary>
        /// gibt die Auftragspositionen als DataTable zurück
        /// </summary>
        /// <returns>gefüllte DataTable</returns>
        public static DataTable GetDataTable(string addWhere = "")
        {
            // Hands only the table name and the optional extra condition to
            // DokumentPositionen.GetDataTable; this table's filters are not applied here.
            return DokumentPositionen.GetDataTable(table.TableName, addWhere);
        }

        /// <summary>
        /// get the entire table
        /// </summary>
        /// <returns>observable collection of generated class</returns>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentAuftragPosition> Get()
        {
            return table.Get("");
        }

		public static void Delete(DbModel.TableDescription.DokumentAuftragPosition oDokumentAuftragPositionen)
		{
			// Only the _DELETE flag is set here; the row is then handed to the shared save path
			// like any update.
			oDokumentAuftragPositionen._DELETE = true;

            UpdateInsertDelete(oDokumentAuftragPositionen);
		}


        public static int UpdateInsertDelete(DbModel.TableDescription.DokumentAuftragPosition position)
        {
            if (position == null)
                return 0;

            if (position.Product != null)
                position.SetProduct(Product.UpdateInsertDelete(position.Product));

            return table.UpdateInsertDelete(position);
        }

        public static DbModel.TableDescription.DokumentAuftragPosition GetOne(int id)
        {
            // SingleOrDefault returns null when no row has this ID and throws if more than one
            // matches.
            return table.Get(string.Format("ID = {0}", id)).SingleOrDefault();
        }
    }
}
