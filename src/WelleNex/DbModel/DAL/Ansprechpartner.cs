/*
 * Static data-access wrapper for contact-person rows around one DalTable bound to the
 * Ansprechpartner table. Each method forwards to it with a where-fragment string. Carrier and
 * Customer also call UpdateInsertDelete here to save or remove the contacts attached to their
 * records.
 */
using System.Data;
using System.Linq;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    public static class Ansprechpartner
    {
        private static readonly DalTable<TableDescription.Ansprechpartner> table = new DalTable<TableDescription.Ansprechpartner>("Ansprechpartner");

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static TrulyObservableCollection<TableDescription.Ansprechpartner> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        public static TrulyObservableCollection<TableDescription.Ansprechpartner> Get()
        {
            return table.Get("");
        }

        public static void Delete(TableDescription.Ansprechpartner ansprechpartner)
        {
            // Deleting is a save with the flag set; the value returned by UpdateInsertDelete is
            // dropped here.
            ansprechpartner._DELETE = true;
            UpdateInsertDelete(ansprechpartner);
        }

        public static int UpdateInsertDelete(TableDescription.Ansprechpartner ansprechpartner)
        {
            return table.UpdateInsertDelete(ansprechpartner);
        }

        public static TableDescription.Ansprechpartner GetOne(int id)
        {
            // Null when no row matches the ID.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
