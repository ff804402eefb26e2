/*
 * Lets the user pick one Ansprechpartner of a customer or distributor and copies that entry's
 * contact data into a cloned record. A caller first calls one of the SetData overloads on the
 * shared Instance, shows the window, then reads DialogResult and GetDataCustomer or
 * GetDataDistributor. Only one of Customer and Distributor is non-null at a time, and
 * SelectAnsprechpartner checks Customer first. Instance is replaced by a new window each time the
 * current one closes.
 */
using System.Windows;
using System.Windows.Input;
using WelleNex.Common;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.Wizard
{
    /// <summary>
    /// Interaktionslogik für _wiAnsprechpartner.xaml
    /// </summary>
    public partial class _wiAnsprechpartner : WellenexWindow
    {
        #region Class members
        /// <summary>
        /// This public field hides the inherited Window.DialogResult. Each SetData resets it to
        /// false, and only SelectAnsprechpartner sets it to true, just before closing.
        /// </summary>
        public bool DialogResult;
        #endregion

        #region Singelton

        static _wiAnsprechpartner()
        {
            // Creates the first window the first time the type is used; the Closed handler
            // supplies every later one.
            Instance = new _wiAnsprechpartner();
        }

        private _wiAnsprechpartner()
        {
            InitializeComponent();
            // ein geschlossenes Fenster lässt sich nicht wieder zeigen: für das nächste Mal ein neues
            Closed += (sender, e) => Instance = new _wiAnsprechpartner();
        }

        public static _wiAnsprechpartner Instance { get; private set; }

        #endregion

        #region Properties
        private Customer Customer { get; set; }
        private Distributor Distributor { get; set; }
        #endregion

        #region public functions
        public void SetData(Customer customer)
        {
            DialogResult = false;
            // The edits in SelectAnsprechpartner go to the object returned by Clone, which the
            // caller gets back through GetDataCustomer.
            Customer = (Customer)customer.Clone();
            // Clearing the other record matters because SelectAnsprechpartner chooses its branch
            // by which record is non-null.
            Distributor = null;
            ListViewAnsprechpartner.ItemsSource = Customer.Ansprechpartner;
        }

        public void SetData(Distributor distributor)
        {
            DialogResult = false;
            Distributor = (Distributor)distributor.Clone();
            // Clearing the customer matters here too, since a non-null Customer would take
            // priority over the distributor.
            Customer = null;
            ListViewAnsprechpartner.ItemsSource = Distributor.Ansprechpartner;
        }

        public Customer GetDataCustomer()
        {
            return Customer;
        }

        public Distributor GetDataDistributor()
        {
            return Distributor;
        }
        #endregion

        #region private functions
        //Zurück Button
        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            // Closes without touching DialogResult, so it stays false from SetData.
            Close();
        }

        //Übernehmen Button
        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            SelectAnsprechpartner();
        }

        private void ListViewAnsprechpartner_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SelectAnsprechpartner();
        }

        /// <summary>
        /// Both the save button and a double-click on the list end here. With no item selected, the
        /// method returns early and the window stays open.
        /// </summary>
        private void SelectAnsprechpartner()
        {
            if (Customer != null)
            {
                Ansprechpartner selectet = (Ansprechpartner)ListViewAnsprechpartner.SelectedItem;
                if (selectet != null)
                {
                    //Adresse überschreiben
                    if (AdresseCheckBox.IsChecked == true)
                    {
                        // The address fields are only overwritten when the checkbox is ticked.
                        // Phone, email and contact person are always replaced.
                        Customer.Straße = selectet.Adresse;
                        Customer.PLZ = selectet.PLZ;
                        Customer.Ort = selectet.Ort;
                    }
                    Customer.TelefonFirma = selectet.Telefon;
                    Customer.Email = selectet.Email;
                    Customer.TelefonMobil = selectet.Mobil;

                    // With an empty Firma, the customer's existing Firma is kept and only
                    // Kontaktperson is set, for example to "V N".
                    if (string.IsNullOrEmpty(selectet.Firma))
                    {
                        Customer.Kontaktperson = selectet.Vorname + " " + selectet.Nachname;
                    }
                    else
                    {
                        Customer.Firma = selectet.Firma;
                        Customer.Kontaktperson = selectet.Vorname + " " + selectet.Nachname;
                    }

                }
                else
                {
                    return;
                }
            }
            else if (Distributor != null)
            {
                Ansprechpartner selectet = (Ansprechpartner)ListViewAnsprechpartner.SelectedItem;
                if (selectet != null)
                {
                    //Adresse überschreiben
                    if (AdresseCheckBox.IsChecked == true)
                    {
                        Distributor.Straße = selectet.Adresse;
                        Distributor.PLZ = selectet.PLZ;
                        Distributor.Ort = selectet.Ort;
                    }
                    Distributor.TelefonFirma = selectet.Telefon;
                    Distributor.Email = selectet.Email;
                    // The name is built from first name, last name and, if present, Firma. For
                    // example, "V", "N" and "F" give "V N F", and an empty Firma gives "V N".
                    Distributor.Name = selectet.Vorname + " " + selectet.Nachname + (string.IsNullOrEmpty(selectet.Firma) ? "" : " " + selectet.Firma);
                }
                else
                {
                    return;
                }
            }
            // If neither record was set, both branches are skipped and the window still closes
            // with true.
            DialogResult = true;
            Close();
        }
        #endregion
    }
}
