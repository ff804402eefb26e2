/*
 * Reads and saves invoice repetition records through a shared table helper and direct SELECT
 * queries. Deleting sets the _DELETE flag and reuses the combined save, which decides between
 * insert, update and delete.
 */
using System.Data;
using System.Linq;
using WelleNex.Extensions;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DbModel.DAL
{
    public static class DokumentRechnungWiederholung
    {
        static readonly DalTable<DbModel.TableDescription.DokumentRechnungWiederholung> table = new DalTable<DbModel.TableDescription.DokumentRechnungWiederholung>("DokumentRechnungWiederholung");

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DokumentRechnungWiederholung> GetHigherIdThen(int x)
        {
            // Returns rows whose ID is strictly greater than x; x is inserted into the filter text
            // unchanged.
            return table.Get("ID > " + x);
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            // The empty default passes no extra filter to the table helper.
            return table.GetDataTable(addWhere);
        }

        public static TrulyObservableCollection<DbModel.TableDescription.DokumentRechnungWiederholung> Get()
        {
            var wiederholungen = DalBase.SQL_select<DbModel.TableDescription.DokumentRechnungWiederholung>("SELECT * FROM " + table.TableName);
            return new TrulyObservableCollection<DbModel.TableDescription.DokumentRechnungWiederholung>(wiederholungen);
        }

        public static void Delete(DbModel.TableDescription.DokumentRechnungWiederholung wiederholung)
        {
            // Only sets the flag; the row is removed through the save path below.
            wiederholung._DELETE = true;
            DokumentRechnungWiederholung.UpdateInsertDelete(wiederholung);
        }

        public static int UpdateInsertDelete(DbModel.TableDescription.DokumentRechnungWiederholung wiederholung)
        {
            // Null input returns 0 and writes nothing.
            if (wiederholung == null)
            {
                return 0;
            }

            DalBase.UpdateInsertDelete(table.TableName, wiederholung, false);
            // Returns the record's ID after the write.
            return wiederholung.ID;
        }

        public static DbModel.TableDescription.DokumentRechnungWiederholung GetOne(int id)
        {
            // Returns null when no row matches and throws if several rows share the ID.
            return table.Get( "ID = " + id).SingleOrDefault();
        }
    }
}
