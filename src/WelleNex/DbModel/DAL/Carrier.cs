/*
 * Data access for carrier records, including their attached contact persons. Saving a new carrier
 * first reconciles its number with the carrier number pattern kept in the settings, asking the
 * user through a dialog when the two differ. UpdateInsertDelete then deletes stored contacts that
 * are no longer in the edited list, saves the carrier, links and saves the remaining contacts,
 * refreshes the shared contact cache and saves the carrier once more.
 */
using System.Data;
using System.Linq;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    public static class Carrier
    {
        private static readonly DalTable<TableDescription.Carrier> table = new DalTable<TableDescription.Carrier>("Carrier");

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static TrulyObservableCollection<TableDescription.Carrier> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }
   
        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        public static TrulyObservableCollection<TableDescription.Carrier> Get()
        {
            return table.Get("");
        }

        public static void Delete(TableDescription.Carrier carriers)
        {
            carriers._DELETE = true;
            UpdateInsertDelete(carriers);
        }

        public static TrulyObservableCollection<TableDescription.Carrier> Get(int id)
        {
            return table.Get(" ID = " + id);
        }

		// nach dieser methode sollte aber bitte gespeichert werden damit die nummer aktuell in die datenbank geschrieben wird
		
		private static void CarrierNumberCheck(TableDescription.Carrier carrier)
        {
            // The user needs to be able to add/modify/delete at any time
            WelleNex.Einstellungen.Settings.Instance.RefreshNummern();

            // Increment current numbersystem
            var newNumbersystem = new Dokumente.Hochzaehlen(WelleNex.Einstellungen.Settings.Instance.SpediteursnummerNn);
            // The number the settings pattern produces next, compared below with the number
            // already on the carrier.
            var newNumber = newNumbersystem.Increment();
            
            // Here the supposed number doesn't match the new generated one
            // Now we need to align them
            if (carrier.Nummer.Value != newNumber)
            {
                var information = Dokumente.Hochzaehlen.GetMessageBoxTextWithExamples(carrier.Nummer.Value, newNumber);

                // Ask the user how to continue
                var result = System.Windows.MessageBox.Show(information, WelleNex._Resources.Languages.Strings.NUMMERNSYSTEM_HAT_SICH_GEAENDERT, System.Windows.MessageBoxButton.YesNo);
                // Only Yes replaces the pattern; No leaves the settings unchanged and the carrier
                // keeps its own number.
                if (result == System.Windows.MessageBoxResult.Yes)
                {
                    // The user wants to overwrite the numbersystem
                    var checkForYouAreUsingRightSystem = new Dokumente.Hochzaehlen(carrier.Nummer.Value);
                    // The stored pattern becomes the one derived from the carrier's number, so
                    // later numbers continue from it.
                    WelleNex.Einstellungen.Settings.Instance.SpediteursnummerNn = checkForYouAreUsingRightSystem.SourceString;
                }
            }
            else
            {
                // Here we are setting the numbersystem to the previous one in order to not exceed it!
                var numbersystemNow = new WelleNex.Dokumente.Hochzaehlen(carrier.Nummer.Value);
                // When the numbers match, the pattern is rebuilt from the carrier's number, so the
                // stored setting moves on to the number just used.
                WelleNex.Einstellungen.Settings.Instance.SpediteursnummerNn = numbersystemNow.SourceString;
            }
        }

        public static int UpdateInsertDelete(TableDescription.Carrier carrier)
        {
            if (carrier == null)
                return 0;

            // Only records with ID 0, that is not yet stored, go through the number check.
            if (carrier.ID == 0)
                CarrierNumberCheck(carrier);

            // The stored version is read before saving, so contacts removed in the editor can be
            // found by comparing the two lists.
            var altCarrier = First(carrier.ID);
            if (altCarrier != null)
            {
                // Stored contacts whose ID is missing from the edited list; with stored IDs 3, 4,
                // 7 and edited IDs 3, 7, contact 4 is deleted.
                var löschenAnsprechpartner = 
                    from altePosition in altCarrier.Ansprechpartner
                    where
                        carrier.Ansprechpartner.All(neuePosition =>
                            neuePosition.ID != altePosition.ID)
                    select altePosition;
                foreach (var a in löschenAnsprechpartner)
                {
                    a._DELETE = true;
                    DbModel.DAL.Ansprechpartner.UpdateInsertDelete(a);
                }
            }

            // Saving the carrier first gives a new carrier its ID before the contacts are linked
            // to it.
            carrier.ID = table.UpdateInsertDelete(carrier);

            foreach (var a in carrier.Ansprechpartner.Where(position => position != null))
                {
                    a.ID_Carrier = carrier.ID;
                    // A carrier marked for deletion passes the flag on to every contact, while a
                    // contact already flagged stays flagged.
                    a._DELETE |= carrier._DELETE;
                    DbModel.DAL.Ansprechpartner.UpdateInsertDelete(a);
                }

            // The shared contact cache is reloaded so it reflects the rows just written.
            StaticTables.Ansprechpartner.Refresh();
            // A second save of the carrier, now with its ID set; the method returns that call's
            // result.
            return table.UpdateInsertDelete(carrier);
        }

        public static TableDescription.Carrier First(int id)
        {
            var tmp = Get(id);
            TableDescription.Carrier carrier = null;
            // Null when no row matches; otherwise the first match.
            if (tmp.Count > 0)
                carrier = tmp[0];
            return carrier;
        }

        public static TableDescription.Carrier GetOne(int id)
        {
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
