/*
 * Data access for customer records together with their contact persons and product prices. Get
 * builds its own SELECT and reads it through DalBase. Saving a new customer first reconciles its
 * number with the customer number pattern in the settings, asking the user when they differ.
 * UpdateInsertDelete deletes stored children that the edited lists no longer hold, saves the
 * customer, links and saves both child lists, refreshes both shared caches and returns the
 * customer's ID.
 */
using System.Data;
using System.Linq;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    public static class Customer
    {
        private static readonly DalTable<TableDescription.Customer> table = new DalTable<TableDescription.Customer>("Customer");

        public static long Checksum()
        {
            return table.Checksum();
        }

        public static TrulyObservableCollection<TableDescription.Customer> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        public static TrulyObservableCollection<TableDescription.Customer> Get(int id = -1)
        {
            string sql = "SELECT * FROM " + table.TableName;
            // The default id of -1 means no WHERE clause, so every customer is returned.
            if (id != -1)
                sql += " WHERE " + "ID" + " = " + id;

            var list = DalBase.SQL_select<TableDescription.Customer>(sql);
            return new TrulyObservableCollection<TableDescription.Customer>(list);
        }

        public static void Delete(TableDescription.Customer customer)
        {
            customer._DELETE = true;
            UpdateInsertDelete(customer);
        }

        public static TableDescription.Customer First(int id)
        {
            var tmp = Get(id);
            TableDescription.Customer customer = null;
            if (tmp.Count > 0)
                customer = tmp[0];
            return customer;
        }

        public static void ClearTable()
        {
            table.ClearTable();
        }

		// nach dieser methode sollte aber bitte gespeichert werden damit die nummer aktuell in die datenbank geschrieben wird

        private static void CustomerNumberCheck(TableDescription.Customer customer)
        {
            // The user needs to be able to add/modify/delete at any time
            WelleNex.Einstellungen.Settings.Instance.RefreshNummern();

            // Increment current numbersystem
            var newNumbersystem = new Dokumente.Hochzaehlen(WelleNex.Einstellungen.Settings.Instance.KundennummerNn);
            // The number the settings pattern produces next, compared below with the customer's
            // own number.
            var newNumber = newNumbersystem.Increment();
            
            // Here the supposed number doesn't match the new generated one
            // Now we need to align them
            if (customer.Nummer.Value != newNumber)
            {
                var information = WelleNex.Dokumente.Hochzaehlen.GetMessageBoxTextWithExamples(customer.Nummer.Value, newNumber);

                // Ask the user how to continue
                var result = System.Windows.MessageBox.Show(information, WelleNex._Resources.Languages.Strings.NUMMERNSYSTEM_HAT_SICH_GEAENDERT, System.Windows.MessageBoxButton.YesNo);
                // Only Yes adopts the customer's number as the new pattern; No leaves the settings
                // untouched.
                if (result == System.Windows.MessageBoxResult.Yes)
                {
                    // The user wants to overwrite the numbersystem
                    var checkForYouAreUsingRightSystem = new WelleNex.Dokumente.Hochzaehlen(customer.Nummer.Value);
                    WelleNex.Einstellungen.Settings.Instance.KundennummerNn = checkForYouAreUsingRightSystem.SourceString;
                }
            }
            else
            {
                // Here we are setting the numbersystem to the previous one in order to not exceed it!
                var numbersystemNow = new WelleNex.Dokumente.Hochzaehlen(customer.Nummer.Value);
                // When the numbers match, the pattern is rebuilt from this customer's number, so
                // the setting advances past the number now in use.
                WelleNex.Einstellungen.Settings.Instance.KundennummerNn = numbersystemNow.SourceString;
            }
        }

        public static int UpdateInsertDeleteWithoutDependencies(TableDescription.Customer customer)
        {
            // Writes only the customer row and copies the resulting ID back onto the object;
            // contacts and product prices are not touched.
            customer.ID = table.UpdateInsertDelete(customer);
            return customer.ID;
        }

        public static int UpdateInsertDelete(TableDescription.Customer customer)
        {
            if (customer == null)
                return 0;

            // Take care of the customer Nummer!
            bool kunde_is_new = customer.ID == 0;
            // The number check runs only for records with ID 0, which are not yet in the database.
            if (kunde_is_new)
                CustomerNumberCheck(customer);

            // The stored version supplies the old child lists that the deletions below compare
            // against.
            var altCustomer = First(customer.ID);

            // Delete Ansprechpartner and Productprice if necessary (remove instances not longer defined)
            if (altCustomer != null)
            {
                // Stored contacts missing from the edited list; with stored IDs 2, 5 and edited ID
                // 5, contact 2 is deleted.
                var löschenAnsprechpartner =
                    from altePosition in altCustomer.Ansprechpartner
                    where
                        customer.Ansprechpartner.All(neuePosition =>
                            neuePosition.ID != altePosition.ID)
                    select altePosition;
                foreach (var a in löschenAnsprechpartner)
                {
                    a._DELETE = true;
                    DbModel.DAL.Ansprechpartner.UpdateInsertDelete(a);
                }

                // Product prices use the same rule: any stored price whose ID no longer appears in
                // the edited list is flagged and deleted.
                var löschenProductprice =
                    from altePosition in altCustomer.Productprice
                    where
                        customer.Productprice.All(neuePosition =>
                            neuePosition.ID != altePosition.ID)
                    select altePosition;
                foreach (var a in löschenProductprice)
                {
                    a._DELETE = true;
                    DbModel.DAL.ProductPrice.UpdateInsertDelete(a);
                }
            }

            // Save to DB
            customer.ID = table.UpdateInsertDelete(customer);

            // Save SubTables to DB
            foreach (var a in customer.Ansprechpartner.Where(position => position != null))
            {
                // Linking happens after the customer row is saved, so a new customer already has
                // its ID here.
                a.ID_Customer = customer.ID;
                // Deleting the customer flags every contact for deletion; a contact already
                // flagged stays flagged.
                a._DELETE |= customer._DELETE;
                DbModel.DAL.Ansprechpartner.UpdateInsertDelete(a);
            }

            foreach (var a in customer.Productprice.Where(position => position != null))
            {
                a.ID_Customer = customer.ID;
                // Product prices inherit the customer's delete flag in the same way.
                a._DELETE |= customer._DELETE;
                DbModel.DAL.ProductPrice.UpdateInsertDelete(a);
            }

            // Both shared caches are reloaded so they match the rows just written.
            StaticTables.Ansprechpartner.Refresh();
            StaticTables.ProductPrices.Refresh();
            return customer.ID;
        }

        public static TableDescription.Customer GetOne(int id)
        {
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
