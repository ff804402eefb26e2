using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelleNex.Common;
using WelleNex.DataViews;
using WelleNex.DbModel.TableDescription;
using WelleNex.ExceptionHandler;
using WelleNex.Extensions.Lists;
using WelleNex._Resources.Languages;

namespace WelleNex.ListViews.Carriers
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

        #endregion //  Instance

        //---------------------------------------------------------------------
        #region Events

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            //  Informiert den Carrier-DataView das ein neuer Carrier eingegeben wird
            CarrierDataView.Instance.SelectedCarrier = null;

            //  Definiert einen leeren Carrier, der dann in den ButtonSaveQuit eingefügt wird.
            CarrierDataView.Instance.NewCarrier = new Carrier(false);

            //  Lädt die View mit der Carrier-Daten
            Start.Instance.SwitchContent(Start.SwitchContentType.CarriersData, null);
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            //  Prüft ob ein Carrier in der Liste ausgewählt wurde
            if (ListView.Instance.ListViewCarriers.SelectedItem != null)
            {
                //  Informiert den Carrier-DataView das es Änderungen an einen bestehenden Carrier sind
                CarrierDataView.Instance.SelectedCarrier = ListView.Instance.ListViewCarriers.SelectedItem;

                //  Erstellt eine Kopie des Carriers, der dann in den SaveQuit-Button eingefügt wird
                //  Dieser verfahren hilft dabei das die Daten eingefügt und nur bei Erfolg den SelectedCarrier geändert wird
                CarrierDataView.Instance.NewCarrier = (Carrier)CarrierDataView.Instance.SelectedCarrier.Clone();

                //  Lädt die View mit den Carrier-Daten
                Start.Instance.SwitchContent(Start.SwitchContentType.CarriersData, null);
            }
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            if (ListView.Instance.ListViewCarriers.SelectedItem != null)
            {
                ListView.Helper.DoInsertUpdateDelete(ListView.Instance.ListViewCarriers.SelectedItem, ElementAction.Delete, null);

                CarrierDataView.Instance.SelectedCarrier = null;
                ListView.Instance.ListViewCarriers.SelectedItem = null;
                CarrierDataView.Instance.NewCarrier = new Carrier(false);
            }
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            WelleNex.Common.PrintView.Instance.ErstelleSpediteureListe();
            WelleNex.Common.PrintView.Instance.ShowDialog();
        }

        private void ButtonStatus_Click(object sender, RoutedEventArgs e)
        {
            //  Der in der ListView ausgewählte Spediteur
            Carrier carrier = ListView.Instance.ListViewCarriers.SelectedItem;

            if (carrier != null)
            {
                //  Erstellt die Auswertung zum Spediteur
                StatusView view = new StatusView(carrier);
                view.ShowDialog();
            }
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            //  Wandelt die Spediteure der ListView in eine Tabelle um
            DataTable dt = ExportView.ConvertToDataTable(ListView.Helper.Collection);

            //  Erstellt den Export der Spediteure
            ExportView exportView = new ExportView(Strings.SPEDITEURE, dt);
            exportView.ShowDialog();
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.CustomersList);
        }
        #endregion  //  Events
    }
}
