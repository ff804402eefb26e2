/*
 * Static wrapper that passes reads, the checksum and writes for the "DatensatzInformation" table
 * to one shared DalTable instance. Filters are WHERE fragments built by joining the integer id
 * onto the text.
 */
using System.Data;
using WelleNex.Extensions;
using System.Linq;

namespace WelleNex.DbModel.DAL
{
    public static class DatensatzInformation
    {
        private static readonly DalTable<DbModel.TableDescription.DatensatzInformation> table = new DalTable<DbModel.TableDescription.DatensatzInformation>("DatensatzInformation");

        public static TrulyObservableCollection<DbModel.TableDescription.DatensatzInformation> GetHigherIdThen(int id)
        {
            return table.Get("ID > " + id);
        }

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DatensatzInformation> Get()
        {
            return table.Get();
        }

        public static DbModel.TableDescription.DatensatzInformation GetOne(int id)
        {
            // SingleOrDefault gives null when no row has this ID and throws if more than one row
            // does.
            return table.Get("ID = " + id).SingleOrDefault();
        }

        public static void Delete(DbModel.TableDescription.DatensatzInformation ansprechpartner)
        {
            // Deleting uses the same write path as insert and update, signalled by the _DELETE
            // flag on the object itself.
            ansprechpartner._DELETE = true;
            UpdateInsertDelete(ansprechpartner);
        }


        public static int UpdateInsertDelete(DbModel.TableDescription.DatensatzInformation ansprechpartner)
        {
            return table.UpdateInsertDelete(ansprechpartner);
        }
    }
}
