/*
 * Drives the toolbar above the carrier edit view and works on the shared CarrierDataView.Instance.
 * Edits are held in NewCarrier. SelectedCarrier is non-null while an existing carrier is edited
 * and null while a new one is entered. Saving writes NewCarrier through the carrier list helper as
 * an update or an insert and then returns to the previous view. Going back discards the edits
 * after a confirmation.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Interaktionslogik für CarrierTopDataView.xaml
    /// </summary>
    public partial class CarrierTopDataView : UserControl
    {
        private CarrierTopDataView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static CarrierTopDataView Instance { get; private set; }

        static CarrierTopDataView()
        {
            // Created once when the type is initialized; the constructor is private, so Instance
            // is the only way to reach this view.
            Instance = new CarrierTopDataView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Events

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show(_Resources.Languages.Strings.OHNE_SPEICHERN_SCHLIESSEN_FRAGE,
                "Warnung", MessageBoxButton.OKCancel);

            // Cancel keeps the user in the edit view; OK returns to the previous content without
            // writing NewCarrier anywhere.
            if (result == MessageBoxResult.Cancel)
            {
                return;
            }

            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonSaveQuit_Click(object sender, RoutedEventArgs e)
        {
            //  Updaten oder Einfügen?
            if (CarrierDataView.Instance.SelectedCarrier != null)
            {
                // Passes the edited copy together with the original, so the helper gets both the
                // new values and the element they replace.
                ListViews.Carriers.ListView.Helper.DoInsertUpdateDelete(CarrierDataView.Instance.NewCarrier, Extensions.Lists.ElementAction.Update,
                    CarrierDataView.Instance.SelectedCarrier);

                //  Die NewCarrier-Instanz, Änderungen aus SelectedCarrier zuweisen
                CarrierDataView.Instance.SelectedCarrier = CarrierDataView.Instance.NewCarrier;

                //  Die ListView soll den geänderten Carrier auswählen
                ListViews.Carriers.ListView.Instance.ListViewCarriers.SelectedItem = CarrierDataView.Instance.NewCarrier;

                //  Die NewCarrier-Instanz muss neu erstellt werden sonst hängen die Daten noch in der SelectedCarrier
                CarrierDataView.Instance.NewCarrier = new DbModel.TableDescription.Carrier(false);
            }
            else
            {
                //  Prüfen ob die Nummer bereits in der DB existiert.
                if (CarrierDataView.Instance.NewCarrier.CheckForDoubleNumber())
                {
                    // A duplicate number does not block the save: Yes continues the insert, and
                    // only No cancels and keeps the view open.
                    MessageBoxResult result = MessageBox.Show(_Resources.Languages.Strings.NUMMER_BEREITS_VORHANDEN,
                        _Resources.Languages.Strings.FORTSETZEN, MessageBoxButton.YesNo);

                    if (result == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                ListViews.Carriers.ListView.Helper.DoInsertUpdateDelete(CarrierDataView.Instance.NewCarrier, Extensions.Lists.ElementAction.Insert, null);

                // Runs after the insert, so it receives NewCarrier.ID as it stands at that point.
                // NewCarrier is replaced only on the next line, because its ID is read here.
                CarrierDataView.Instance.Dateien.MoveFiles(0, CarrierDataView.Instance.NewCarrier.ID);

                CarrierDataView.Instance.NewCarrier = new DbModel.TableDescription.Carrier(false);
            }

            // Both branches end here; the early returns above are the only paths that keep the
            // edit view open.
            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.CustomersEdit);
        }

        #endregion
    }
}
