/*
 * Handles the top-bar buttons of the distributor editor. They act on the record held by the
 * DistributorDataView singleton and end by returning to the previous view through
 * Start.Instance.SwitchContent. Saving branches on SelectedDistributor: NewDistributor goes to the
 * distributor list helper either as an update of the selected record or as an insert. Both
 * branches then put a fresh Distributor(false) into the editor.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Interaktionslogik für DistributorTopDataView.xaml
    /// </summary>
    public partial class DistributorTopDataView : UserControl
    {
        /// <summary>
        /// The constructor is private, so the only instance is the one the static constructor
        /// stores in Instance.
        /// </summary>
        private DistributorTopDataView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static DistributorTopDataView Instance { get; private set; }

        static DistributorTopDataView()
        {
            Instance = new DistributorTopDataView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Events

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            // Leaving discards the edits, so the user confirms first, and a Cancel answer keeps
            // the editor open unchanged.
            MessageBoxResult result = MessageBox.Show(_Resources.Languages.Strings.OHNE_SPEICHERN_SCHLIESSEN_FRAGE,
                "Warnung", MessageBoxButton.OKCancel);

            if (result == MessageBoxResult.Cancel)
            {
                return;
            }

            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonSaveQuit_Click(object sender, RoutedEventArgs e)
        {
            //  Updaten oder Einfügen?
            if (DistributorDataView.Instance.SelectedDistributor != null)
            {
                // The helper receives the edited copy together with the selected record that copy
                // was made from.
                ListViews.Distributors.ListView.Helper.DoInsertUpdateDelete(DistributorDataView.Instance.NewDistributor, Extensions.Lists.ElementAction.Update,
                    DistributorDataView.Instance.SelectedDistributor);

                // Selection and list highlight move to the saved copy before the editor gets an
                // empty record. The NewDistributor setter also resets DataContext, the contact
                // collection and Dateien.ID, so this order keeps the saved copy reachable through
                // SelectedDistributor.
                DistributorDataView.Instance.SelectedDistributor = DistributorDataView.Instance.NewDistributor;
                ListViews.Distributors.ListView.Instance.ListViewDistributors.SelectedItem = DistributorDataView.Instance.NewDistributor;
                DistributorDataView.Instance.NewDistributor = new DbModel.TableDescription.Distributor(false);
            }
            else
            {
                //  Prüfen ob die Nummer bereits in der DB existiert.
                if (DistributorDataView.Instance.NewDistributor.CheckForDoubleNumber())
                {
                    // Yes saves despite the duplicate number. No returns with the editor and its
                    // data unchanged, so the number can be corrected and saved again.
                    MessageBoxResult result = MessageBox.Show(_Resources.Languages.Strings.NUMMER_BEREITS_VORHANDEN,
                        _Resources.Languages.Strings.FORTSETZEN, MessageBoxButton.YesNo);

                    if (result == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                // The insert branch leaves SelectedDistributor null, so the next save of a new
                // record again takes this path.
                ListViews.Distributors.ListView.Helper.DoInsertUpdateDelete(DistributorDataView.Instance.NewDistributor, Extensions.Lists.ElementAction.Insert, null);

                // Dateien.ID follows NewDistributor.ID, so files attached while the record was new
                // are kept under 0. After the insert they move to the record's ID as it stands
                // now.
                DistributorDataView.Instance.Dateien.MoveFiles(0, DistributorDataView.Instance.NewDistributor.ID);

                DistributorDataView.Instance.NewDistributor = new DbModel.TableDescription.Distributor(false);
            }

            // Both save paths end here; only a No to the duplicate prompt skips leaving the
            // editor.
            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.CustomersEdit);
        }

        #endregion
    }
}
