/*
 * A toolbar for the order-confirmation list whose buttons act on
 * OrderConfirmationsListView.Instance.SelectedAuftrag. The toolbar exists only once, created by
 * the static constructor, and its visibility rules come from the licence flags on
 * Credential.Instance. Copy buttons open the WiDokumentKopieren dialog with a target document
 * type. Edit and Add switch the Start window to the wizard, and Back and Help go through
 * Start.Instance as well. Delete and export go through the list view's Helper.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using WelleNex._Resources.Languages;
using WelleNex.Common;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;
using WelleNex.Extensions.Lists;
using WelleNex.Wizard;

namespace WelleNex.ListViews.Documents
{
    public partial class OrderConfirmationsTopListView
    {
        #region Fields

        /// <summary>
        /// Set once by the static constructor, so the private constructor runs a single time and
        /// every caller shares this toolbar.
        /// </summary>
        public static OrderConfirmationsTopListView Instance { get; private set; }

        #endregion

        #region Constructor
        static OrderConfirmationsTopListView()
        {
            Instance = new OrderConfirmationsTopListView();
        }

        private OrderConfirmationsTopListView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets the visibility of buttons defined in
            // XAML.
            InitCredential();
        }

        #endregion

        #region Methods

        /// <summary>
        /// In demo mode the first four copy buttons keep their XAML visibility. Otherwise Angebot
        /// is hidden for Smart, and Auftrag, Lieferschein and Gutschrift show only for Premium; for
        /// example, a non-demo Premium licence that is not Smart shows all four. Bestellung depends
        /// only on Lager or LagerTestActive, demo or not. The Rechnung button is not touched here.
        /// </summary>
        public void InitCredential()
        {
            if (!Credential.Instance.IsDemo())
            {
                ButtonCopyToAngebot.Visibility = Credential.Instance.IsSmart() ? Visibility.Collapsed : Visibility.Visible;
                ButtonCopyToAuftrag.Visibility =  Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
                ButtonCopyToLieferschein.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
                ButtonCopyToGutschrift.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
            }
            ButtonCopyToBestellung.Visibility = Credential.Instance.Lager || Credential.Instance.LagerTestActive ?
                Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// Does nothing when nothing is selected.
        /// </summary>
        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            if (OrderConfirmationsListView.Instance.SelectedAuftrag != null)
            {
                OrderConfirmationsListView.Instance.Helper.DoInsertUpdateDelete(OrderConfirmationsListView.Instance.SelectedAuftrag, ElementAction.Delete);

                // Clears the selection after deleting, so later buttons do not act on the removed
                // document.
                OrderConfirmationsListView.Instance.SelectedAuftrag = null;
            }
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports the whole Helper.Collection, not just the selected document.
            DataTable dt = ExportView.ConvertToDataTable(OrderConfirmationsListView.Instance.Helper.Collection);
            var frm = new ExportView(Strings.AUFTRAEGE, dt);
            frm.ShowDialog();
        }

        /// <summary>
        /// Each copy handler follows the same pattern and differs only in the CopyTargetType
        /// passed. The dialog is modal, and a missing selection shows a message instead.
        /// </summary>
        private void ButtonCopyToAngebot_Click(object sender, RoutedEventArgs e)
        {
            if (OrderConfirmationsListView.Instance.SelectedAuftrag != null)
            {
                var frm = new WiDokumentKopieren(OrderConfirmationsListView.Instance.SelectedAuftrag, CopyTargetType.Angebot);
                frm.ShowDialog();
            }
            else
            {
                System.Windows.MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToAuftrag_Click(object sender, RoutedEventArgs e)
        {
            if (OrderConfirmationsListView.Instance.SelectedAuftrag != null)
            {
                var frm = new WiDokumentKopieren(OrderConfirmationsListView.Instance.SelectedAuftrag, CopyTargetType.Auftrag);
                frm.ShowDialog();
            }
            else
            {
                System.Windows.MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToLieferschein_Click(object sender, RoutedEventArgs e)
        {
            if (OrderConfirmationsListView.Instance.SelectedAuftrag != null)
            {
                var frm = new WiDokumentKopieren(OrderConfirmationsListView.Instance.SelectedAuftrag, CopyTargetType.Lieferschein);
                frm.ShowDialog();
            }
            else
            {
                System.Windows.MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToRechnung_Click(object sender, RoutedEventArgs e)
        {
            if (OrderConfirmationsListView.Instance.SelectedAuftrag != null)
            {
                var frm = new WiDokumentKopieren(OrderConfirmationsListView.Instance.SelectedAuftrag, CopyTargetType.Rechnung);
                frm.ShowDialog();
            }
            else
            {
                System.Windows.MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToGutschrift_Click(object sender, RoutedEventArgs e)
        {
            if (OrderConfirmationsListView.Instance.SelectedAuftrag != null)
            {
                var frm = new WiDokumentKopieren(OrderConfirmationsListView.Instance.SelectedAuftrag, CopyTargetType.Gutschrift);
                frm.ShowDialog();
            }
            else
            {
                System.Windows.MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }


        /// <summary>
        /// The button for this target is shown by the Lager flags in InitCredential, not by the
        /// licence tier.
        /// </summary>
        private void ButtonCopyToBestellung_Click(object sender, RoutedEventArgs e)
        {
            if (OrderConfirmationsListView.Instance.SelectedAuftrag != null)
            {
                var frm = new WiDokumentKopieren(OrderConfirmationsListView.Instance.SelectedAuftrag, CopyTargetType.Bestellung);
                frm.ShowDialog();
            }
            else
            {
                System.Windows.MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Last);
        }
        /// <summary>
        /// Unlike the copy buttons, this silently does nothing when no document is selected.
        /// </summary>
        private void ButtonStatus_Click(object sender, RoutedEventArgs e)
        {
            var dokument = OrderConfirmationsListView.Instance.SelectedAuftrag;
            if (dokument != null)
            {
                var sview = new StatusView(dokument);
                sview.ShowDialog();
            } 
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(new DokumentAuftrag(true)));
        }

        /// <summary>
        /// Does nothing without a selection. The wizard is given a clone together with the selected
        /// original, so edits happen on a copy.
        /// </summary>
        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            if (OrderConfirmationsListView.Instance.SelectedAuftrag != null)
            {
                //document clone are neccesary to prevent fresh adding of existing documents to get document number is -1 in the db.
                var doc = (Dokument) OrderConfirmationsListView.Instance.SelectedAuftrag.Clone();
                var viewModel = new BodyWizardViewModel(doc, OrderConfirmationsListView.Instance.SelectedAuftrag);
                // Replaces the clone's Positionen with an empty collection, so the clone does not
                // share the original's position list before the copies are added.
                viewModel.NewDocument.Positionen = new TrulyObservableCollection<DokumentPosition>();

                //document positions clone are neccesary to prevent fresh adding of existing document positions to get id is -1 in the db.
                foreach (DokumentPosition position in viewModel.SelectedDocument.Positionen)
                {
                    // Each position is cloned on its own, so editing a position in the wizard
                    // leaves the original's positions unchanged.
                    viewModel.NewDocument.Positionen.Add((DokumentPosition) position.Clone());
                }

                // Switches to the wizard only after the clone holds all of its copied positions.
                Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, viewModel);
            }
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.Documents);
        }

        #endregion
    }
}
