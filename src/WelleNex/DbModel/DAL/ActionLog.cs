/*
 * Static data-access wrapper around one DalTable bound to the ActionLog table. Every method
 * forwards to that table object, and filters are passed as SQL where-fragments built by string
 * concatenation. Delete sets the record's _DELETE flag and sends it down the same
 * UpdateInsertDelete path used for saving.
 */
using System.Data;
using System.Linq;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

#pragma warning disable 642

namespace WelleNex.DbModel.DAL
{
    public static class ActionLog
    {
        private static readonly DalTable<TableDescription.ActionLog> table = new DalTable<TableDescription.ActionLog>("ActionLog");

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        public static TrulyObservableCollection<TableDescription.ActionLog> Get()
        {
            return table.Get("");
        }

        public static TrulyObservableCollection<TableDescription.ActionLog> GetHigherIdThen(int x)
        {
            // With x = 5 the filter becomes "ID > 5", so only rows with a larger ID come back.
            return table.Get("ID > " + x);
        }

        public static void Delete(TableDescription.ActionLog actionLog)
        {
            actionLog._DELETE = true;
            UpdateInsertDelete(actionLog);
        }

        public static int UpdateInsertDelete(TableDescription.ActionLog actionLog)
        {
            return table.UpdateInsertDelete(actionLog);
        }

        public static TableDescription.ActionLog GetOne(int id)
        {
            // SingleOrDefault returns null when no row has this ID.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
