/*
 * Data access for distributors together with their child rows, the contact persons
 * (Ansprechpartner) and product prices. UpdateInsertDelete is the write path. For a new
 * distributor it first reconciles the entered number with the stored numbering setting. It then
 * deletes stored children that are missing from the incoming lists, writes the distributor itself,
 * and writes each remaining child with the distributor's ID and delete flag. Finally it refreshes
 * the shared static tables for contacts and prices.
 */
using WelleNex.Extensions;
using System.Data;
using System.Linq;

namespace WelleNex.DbModel.DAL
{
    public static class Distributor
    {
        private static readonly DalTable<DbModel.TableDescription.Distributor> table = new DalTable<DbModel.TableDescription.Distributor>("Distributor");

        public static TrulyObservableCollection<DbModel.TableDescription.Distributor> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        /// <summary>
        /// Returns the first row with the given ID, or null when there is none.
        /// </summary>
        public static DbModel.TableDescription.Distributor First(int id)
        {
            var list = Get(id);
            DbModel.TableDescription.Distributor ret = null;
            if (list.Count > 0)
            {
                ret = list[0];
            }
            return ret;
        }

        public static TrulyObservableCollection<DbModel.TableDescription.Distributor> Get()
        {
            return table.Get();
        }

        public static void Delete(DbModel.TableDescription.Distributor carriers)
        {
            carriers._DELETE = true;
            UpdateInsertDelete(carriers);
        }

        public static TrulyObservableCollection<DbModel.TableDescription.Distributor> Get(int id)
        {
            return table.Get(" ID = " + id);
        }

        /// <summary>
        /// Compares the entered number with the next number produced from the stored counter
        /// pattern. If they differ, the user is asked whether to adopt the entered numbering. On
        /// Yes, or when the numbers match, the stored pattern is replaced by the source string
        /// built from the entered number; on No the setting stays unchanged.
        /// </summary>
        private static void DistributorNumberCheck(DbModel.TableDescription.Distributor distributor)
        {
            // Reloads the numbering settings so the comparison uses the current stored counter.
            Einstellungen.Settings.Instance.RefreshNummern();
            var newDistributorNumber = new Dokumente.Hochzaehlen(Einstellungen.Settings.Instance.LieferantennummerNn).Increment();

            if (distributor.Nummer.Value != newDistributorNumber)
            {
                var s = Dokumente.Hochzaehlen.GetMessageBoxTextWithExamples(distributor.Nummer.Value,
                    newDistributorNumber);
                var dialog = System.Windows.MessageBox.Show(s, _Resources.Languages.Strings.NUMMERNSYSTEM_HAT_SICH_GEAENDERT,
                    System.Windows.MessageBoxButton.YesNo);

                if (dialog == System.Windows.MessageBoxResult.Yes)
                {
                    var hochzaehlen = new Dokumente.Hochzaehlen(distributor.Nummer.Value);
                    Einstellungen.Settings.Instance.LieferantennummerNn = hochzaehlen.SourceString;
                }
            }
            else
            {
                var hochzaehlen = new Dokumente.Hochzaehlen(distributor.Nummer.Value);
                Einstellungen.Settings.Instance.LieferantennummerNn = hochzaehlen.SourceString;
            }
        }

        public static int UpdateInsertDelete(DbModel.TableDescription.Distributor distributor)
        {
            if (distributor == null)
            {
                return 0;
            }
            else
            {
                // An ID of 0 marks a distributor that has not yet been written to the table.
                var isnew = distributor.ID == 0;


                if (isnew)
                {
                    DistributorNumberCheck(distributor);                    
                }

                var known = First(distributor.ID);

                // Children are matched by ID only. A stored contact or price whose ID is not in
                // the incoming lists is flagged and deleted. When no stored row is found, nothing
                // is removed.
                if (known != null)
                {
                    //Position löschen, die nicht enthalten sind:
                    foreach (var altePosition in known.Ansprechpartner.Where(altePosition => distributor.Ansprechpartner.All(neuePosition => neuePosition.ID != altePosition.ID)))
                    {
                        altePosition._DELETE = true;
                        Ansprechpartner.UpdateInsertDelete(altePosition);
                    }

                    foreach (var altePosition in known.Productprices.Where(altePosition => distributor.Productprices.All(neuePosition => neuePosition.ID != altePosition.ID)))
                    {
                        altePosition._DELETE = true;
                        ProductPrice.UpdateInsertDelete(altePosition);
                    }
                }
                // The ID returned by the write is stored back before the children are written, so
                // that new children receive the distributor's key.
                distributor.ID = table.UpdateInsertDelete(distributor);

                foreach (var position in distributor.Ansprechpartner.Where(position => position != null))
                {
                    position.ID_Distributor = distributor.ID;
                    // Using OR keeps a child that is already flagged for deletion, and it deletes
                    // every child when the distributor itself is being deleted.
                    position._DELETE |= distributor._DELETE;
                    Ansprechpartner.UpdateInsertDelete(position);
                }

                foreach (var position in distributor.Productprices.Where(position => position != null))
                {
                    position.ID_Distributor = distributor.ID;
                    position._DELETE |= distributor._DELETE;
                    ProductPrice.UpdateInsertDelete(position);
                }
                // The cached static tables are reloaded so that other code sees the changed
                // children.
                StaticTables.Ansprechpartner.Refresh();
                StaticTables.ProductPrices.Refresh();
            }
            // Returns 0 for null input, otherwise the ID produced by the table write.
            return distributor.ID;
        }

        public static DbModel.TableDescription.Distributor GetOne(int id)
        {
            // Returns null when no row matches and throws if more than one row matches.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
