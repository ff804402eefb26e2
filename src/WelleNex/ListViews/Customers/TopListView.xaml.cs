/*
 * The toolbar above the central customer list. Its handlers act on the selection in
 * ListView.Instance and switch to the customer data view, a status dialog, import, export or help.
 * Deletes go through the shared ListView.Helper. Export converts that helper's Collection into a
 * table.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using WelleNex.Common;
using WelleNex.DataViews;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;
using WelleNex._Resources.Languages;

namespace WelleNex.ListViews.Customers
{
    /// <summary>
    ///     Interaktionslogik für TopListView.xaml
    /// </summary>
    public partial class TopListView : UserControl
    {
        private TopListView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static TopListView Instance { get; private set; }

        static TopListView()
        {
            Instance = new TopListView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Events

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            // Add and edit differ only in what they set. Add clears SelectedCustomer and passes a
            // fresh Customer(false); edit keeps the selected customer and passes a clone.
            CustomerDataView.Instance.SelectedCustomer = null;
            CustomerDataView.Instance.NewCustomer = new Customer(false);
            Start.Instance.SwitchContent(Start.SwitchContentType.CustomersData, null);
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection, edit, delete and status do nothing.
            if (ListView.Instance.ListViewCustomers.SelectedItem != null)
            {
                //  Bearbeitet wird eine Kopie, die erst beim Speichern den gewählten Datensatz ersetzt
                CustomerDataView.Instance.SelectedCustomer = ListView.Instance.ListViewCustomers.SelectedItem;
                CustomerDataView.Instance.NewCustomer = (Customer)CustomerDataView.Instance.SelectedCustomer.Clone();
                Start.Instance.SwitchContent(Start.SwitchContentType.CustomersData, null);
            }
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            if (ListView.Instance.ListViewCustomers.SelectedItem != null)
            {
                ListView.Helper.DoInsertUpdateDelete(ListView.Instance.ListViewCustomers.SelectedItem, ElementAction.Delete, null);

                // After the delete, the data view and the list both lose their selection, and the
                // data view gets a fresh Customer. This is the same state the add button sets up.
                CustomerDataView.Instance.SelectedCustomer = null;
                ListView.Instance.ListViewCustomers.SelectedItem = null;
                CustomerDataView.Instance.NewCustomer = new Customer(false);
            }
        }

        private void ButtonStatus_Click(object sender, RoutedEventArgs e)
        {
            Customer selected = ListView.Instance.ListViewCustomers.SelectedItem;

            if (selected != null)
            {
                StatusView view = new StatusView(selected);
                // ShowDialog blocks until the status dialog is closed.
                view.ShowDialog();
            }
        }

        private void ButtonImport_Click(object sender, RoutedEventArgs e)
        {
            Apps.Import.Start.ShowInstance(Apps.Import.Start.ImportSourceType.Customer);
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // The table is built from the helper's Collection with user-readable column headers
            // and titled with the localized customers string.
            DataTable dt = ExportView.ConvertDataToDataTableWithUserReadableHeaders(ListView.Helper.Collection);

            ExportView exportView = new ExportView(Strings.KUNDEN, dt);
            exportView.ShowDialog();
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.CustomersList);
        }

        #endregion
    }
}
