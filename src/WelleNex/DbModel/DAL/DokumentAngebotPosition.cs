/*
 * Wraps one shared DalTable for the DokumentAngebotPosition table in static methods: reads pass an
 * integer-built filter to table.Get, and Delete and UpdateInsertDelete share one save path that
 * persists any attached Product before the position.
 */
using WelleNex.DbModel.TableDescription;
using WelleNex.ExceptionHandler;
using System.Runtime.CompilerServices;
using WelleNex.Extensions;
using System.Linq;
using WelleNex.DbModel;

namespace WelleNex.DbModel.DAL
{
	/// <summary>
	/// Beschreibungsklasse für die Tabelle »DokumentAngebotPositionen«
	/// </summary>
	public static class DokumentAngebotPosition
	{
        //###################################################### table
        private static readonly DalTable<DbModel.TableDescription.DokumentAngebotPosition> table = new DalTable<DbModel.TableDescription.DokumentAngebotPosition>("DokumentAngebotPosition");

        
        /// <summary>
        /// Filter is formatted from x, so x = 10 gives "ID &gt; 10".
        /// </summary>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentAngebotPosition> GetHigherIdThen(int x)
        {
            return table.Get(string.Format("ID > {0}", x));
        }

        public static long Checksum()
        {
            return table.Checksum();
        }

        /// <summary>
        /// get the entire table
        /// </summary>
        /// <returns>observable collection of generated class</returns>
        public static TrulyObservableCollection<DbModel.TableDescription.DokumentAngebotPosition> Get()
        {
            return table.Get("");
        }

        public static void Delete(DbModel.TableDescription.DokumentAngebotPosition dokumentAngebotPosition)
        {
            // Deleting is a flag plus the normal save path, so an attached Product is still saved
            // first.
            dokumentAngebotPosition._DELETE = true;

            UpdateInsertDelete(dokumentAngebotPosition);
        }

        public static int UpdateInsertDelete(DbModel.TableDescription.DokumentAngebotPosition dokumentAngebotPosition)
        {
            if (dokumentAngebotPosition == null)
                return 0;

            if (dokumentAngebotPosition.Product != null)
                dokumentAngebotPosition.SetProduct(Product.UpdateInsertDelete(dokumentAngebotPosition.Product));

            return table.UpdateInsertDelete(dokumentAngebotPosition);
        }

        public static DbModel.TableDescription.DokumentAngebotPosition GetOne(int id)
        {
            // SingleOrDefault yields null when no row matches and throws when several do.
            return table.Get(string.Format("ID = {0}", id)).SingleOrDefault();
        }
    }
}
