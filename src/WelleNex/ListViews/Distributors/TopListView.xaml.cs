/*
 * Handles the toolbar buttons of the distributor list. Each handler reads the selection of
 * ListView.Instance.ListViewDistributors and then does one of these: hands a distributor to
 * DistributorDataView.Instance and switches content through Start.Instance, deletes the
 * distributor through ListView.Helper, or opens a modal status or export window. Add and edit use
 * two properties of the data view together. SelectedDistributor is the listed record that is being
 * edited, or null for a new one, and NewDistributor is the object the data view works on. The
 * private constructor and the static Instance keep the control to a single object.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using WelleNex.Common;
using WelleNex.DataViews;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;
using WelleNex._Resources.Languages;

namespace WelleNex.ListViews.Distributors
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

        /// <summary>
        /// Runs once, on first use of the type, so Instance is already set when any caller reads
        /// it.
        /// </summary>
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

        /// <summary>
        /// A null SelectedDistributor tells the data view that no listed record is being edited,
        /// and a fresh Distributor(false) becomes the object it fills in.
        /// </summary>
        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            DistributorDataView.Instance.SelectedDistributor = null;
            DistributorDataView.Instance.NewDistributor = new Distributor(false);
            Start.Instance.SwitchContent(Start.SwitchContentType.DistributorsData, null);
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, the click does nothing.
            if (ListView.Instance.ListViewDistributors.SelectedItem != null)
            {
                //  Bearbeitet wird eine Kopie, die erst beim Speichern den gewählten Datensatz ersetzt
                DistributorDataView.Instance.SelectedDistributor = ListView.Instance.ListViewDistributors.SelectedItem;
                // Clone returns object, hence the cast back to Distributor.
                DistributorDataView.Instance.NewDistributor = (Distributor)DistributorDataView.Instance.SelectedDistributor.Clone();
                Start.Instance.SwitchContent(Start.SwitchContentType.DistributorsData, null);
            }
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, the click does nothing.
            if (ListView.Instance.ListViewDistributors.SelectedItem != null)
            {
                // The delete must run before the selection is cleared, because the selected item
                // is its argument; clearing first would pass null.
                ListView.Helper.DoInsertUpdateDelete(ListView.Instance.ListViewDistributors.SelectedItem, ElementAction.Delete, null);

                // Afterwards the data view is reset as for Add, so it no longer refers to the
                // deleted record.
                DistributorDataView.Instance.SelectedDistributor = null;
                ListView.Instance.ListViewDistributors.SelectedItem = null;
                DistributorDataView.Instance.NewDistributor = new Distributor(false);
            }
        }

        private void ButtonStatus_Click(object sender, RoutedEventArgs e)
        {
            Distributor selected = ListView.Instance.ListViewDistributors.SelectedItem;

            if (selected != null)
            {
                StatusView view = new StatusView(selected);
                // ShowDialog blocks until the status window is closed.
                view.ShowDialog();
            }
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // Converts the helper's Collection, not the rows the list control currently shows; the
            // invoice list builds its export from Items instead.
            DataTable dt = ExportView.ConvertToDataTable(ListView.Helper.Collection);

            ExportView exportView = new ExportView(Strings.LIEFERANTEN, dt);
            exportView.ShowDialog();
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.CustomersList);
        }

        #endregion
    }
}
