/*
 * Top bar of the customer edit view: it leaves without saving after confirmation, saves the
 * customer shown in CustomerDataView, prints its detail sheet or opens help. Saving updates the
 * list entry when a customer was selected. Otherwise it inserts a new one, asking first when the
 * number already exists, and moves the attached files to the new record's folder. It then resets
 * the edit view and returns to the previous content.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Interaktionslogik für CustomerTopDataView.xaml
    /// </summary>
    public partial class CustomerTopDataView : UserControl
    {
        private CustomerTopDataView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static CustomerTopDataView Instance { get; private set; }

        static CustomerTopDataView()
        {
            Instance = new CustomerTopDataView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Events

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show(_Resources.Languages.Strings.OHNE_SPEICHERN_SCHLIESSEN_FRAGE,
                "Warnung", MessageBoxButton.OKCancel);

            // Cancel keeps the user on the edit view with the changes intact.
            if (result == MessageBoxResult.Cancel)
            {
                return;
            }

            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonSaveQuit_Click(object sender, RoutedEventArgs e)
        {
            // CHECK runs on the record before both the update and the insert.
            CustomerDataView.Instance.NewCustomer.CHECK();

            //  Updaten oder Einfügen?
            if (CustomerDataView.Instance.SelectedCustomer != null)
            {
                ListViews.Customers.ListView.Helper.DoInsertUpdateDelete(CustomerDataView.Instance.NewCustomer, Extensions.Lists.ElementAction.Update,
                    CustomerDataView.Instance.SelectedCustomer);

                // The saved record replaces the selection and is selected in the list, so the list
                // shows its saved state.
                CustomerDataView.Instance.SelectedCustomer = CustomerDataView.Instance.NewCustomer;
                ListViews.Customers.ListView.Instance.ListViewCustomers.SelectedItem = CustomerDataView.Instance.NewCustomer;
                // A fresh customer clears the edit view for its next use.
                CustomerDataView.Instance.NewCustomer = new DbModel.TableDescription.Customer(false);
            }
            else
            {
                //  Prüfen ob die Nummer bereits in der DB existiert.
                if (CustomerDataView.Instance.NewCustomer.CheckForDoubleNumber())
                {
                    MessageBoxResult result = MessageBox.Show(_Resources.Languages.Strings.NUMMER_BEREITS_VORHANDEN,
                        _Resources.Languages.Strings.FORTSETZEN, MessageBoxButton.YesNo);

                    // No returns before anything is saved and leaves the view open.
                    if (result == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                ListViews.Customers.ListView.Helper.DoInsertUpdateDelete(CustomerDataView.Instance.NewCustomer, Extensions.Lists.ElementAction.Insert, null);

                // Files collected under ID 0 while the record was new move into the folder of the
                // ID read after the insert, so this step must follow the insert.
                CustomerDataView.Instance.Dateien.MoveFiles(0, CustomerDataView.Instance.NewCustomer.ID);

                CustomerDataView.Instance.NewCustomer = new DbModel.TableDescription.Customer(false);
            }

            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            // Fills the shared print window first; closing that window only hides it, so it can be
            // shown again.
            Common.PrintView.Instance.ErstelleKundenDetailBlatt(CustomerDataView.Instance.NewCustomer);
            Common.PrintView.Instance.ShowDialog();
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.CustomersEdit);
        }

        #endregion
    }
}
