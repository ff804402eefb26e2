/*
 * Toolbar code-behind for the delivery-note list, driving the shared DeliveryNotesListView
 * instance. Buttons read DeliveryNotesListView.Instance.SelectedLieferschein when clicked, so they
 * depend on the list's current selection rather than on any state of their own. Copying goes
 * through a modal WiDokumentKopieren dialog keyed by CopyTargetType. Creating and editing hand a
 * BodyWizardViewModel to Start.Instance.SwitchContent to show the wizard in place. Licence flags
 * from Credential decide which copy targets appear, applied by InitCredential when the singleton
 * is built.
 */
using WelleNex.Common;
using WelleNex.DbModel.TableDescription;
using WelleNex.Wizard;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelleNex._Resources.Languages;

namespace WelleNex.ListViews.Documents
{
    public partial class DeliveryNotesTopListView
    {
        /// <summary>
        /// The shared toolbar. It is set only by the static constructor, because the setter is
        /// private.
        /// </summary>
        public static DeliveryNotesTopListView Instance { get; private set; }
        /// <summary>
        /// Builds the instance once, before the first use of any static member.
        /// </summary>
        static DeliveryNotesTopListView()
        {
            Instance = new DeliveryNotesTopListView();
        }

        /// <summary>
        /// Private, so the static constructor is the only caller. The buttons set in InitCredential
        /// exist only after InitializeComponent has run, so the order matters.
        /// </summary>
        private DeliveryNotesTopListView()
        {
            InitializeComponent();
            InitCredential();
        }

        /// <summary>
        /// Can be called again to reapply licence rules. When not in demo mode, Smart hides the
        /// Angebot copy, and the Auftrag, Lieferschein and Gutschrift copies need Premium. Demo
        /// mode leaves those four as they are.
        /// </summary>
        public void InitCredential()
        {
            if (!Credential.Instance.IsDemo())
            {
                ButtonCopyToAngebot.Visibility = Credential.Instance.IsSmart() ? Visibility.Collapsed : Visibility.Visible;
                ButtonCopyToAuftrag.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
                ButtonCopyToLieferschein.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
                ButtonCopyToGutschrift.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
            }
            // Outside the demo check, so it also applies in demo mode. Either the Lager licence or
            // an active Lager trial shows the Bestellung copy.
            ButtonCopyToBestellung.Visibility = Credential.Instance.Lager || Credential.Instance.LagerTestActive ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            // A null selection makes the delete a silent no-op.
            if (DeliveryNotesListView.Instance.SelectedLieferschein != null)
            {
                DeliveryNotesListView.Instance.Helper.DoInsertUpdateDelete(DeliveryNotesListView.Instance.SelectedLieferschein, Extensions.Lists.ElementAction.Delete, null);
                // Resetting the selection stops the other toolbar actions from reaching the
                // removed document.
                DeliveryNotesListView.Instance.SelectedLieferschein = null;
            }
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // The element type is given as a type argument instead of a Cast call, so the helper's
            // collection is passed as is. Every row is exported, not only the selection.
            DataTable listDataTable =
            ExportView.ConvertToDataTable<DokumentLieferschein>(DeliveryNotesListView.Instance.Helper.Collection);

            ExportView personListView = new ExportView(Strings.LIEFERSCHEINE, listDataTable);
            // Modal: control returns here only after the export window closes.
            personListView.ShowDialog();
        }

        /// <summary>
        /// Every copy handler follows this pattern and varies only the CopyTargetType. Without a
        /// selection the user gets a prompt and no dialog opens.
        /// </summary>
        private void ButtonCopyToAngebot_Click(object sender, RoutedEventArgs e)
        {
            if (DeliveryNotesListView.Instance.SelectedLieferschein != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(DeliveryNotesListView.Instance.SelectedLieferschein, CopyTargetType.Angebot);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToAuftrag_Click(object sender, RoutedEventArgs e)
        {
            if (DeliveryNotesListView.Instance.SelectedLieferschein != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(DeliveryNotesListView.Instance.SelectedLieferschein, CopyTargetType.Auftrag);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToLieferschein_Click(object sender, RoutedEventArgs e)
        {
            if (DeliveryNotesListView.Instance.SelectedLieferschein != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(DeliveryNotesListView.Instance.SelectedLieferschein, CopyTargetType.Lieferschein);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        /// <summary>
        /// The Rechnung copy button is not among those that InitCredential shows or hides.
        /// </summary>
        private void ButtonCopyToRechnung_Click(object sender, RoutedEventArgs e)
        {
            if (DeliveryNotesListView.Instance.SelectedLieferschein != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(DeliveryNotesListView.Instance.SelectedLieferschein, CopyTargetType.Rechnung);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToGutschrift_Click(object sender, RoutedEventArgs e)
        {
            if (DeliveryNotesListView.Instance.SelectedLieferschein != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(DeliveryNotesListView.Instance.SelectedLieferschein, CopyTargetType.Gutschrift);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToBestellung_Click(object sender, RoutedEventArgs e)
        {
            if (DeliveryNotesListView.Instance.SelectedLieferschein != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(DeliveryNotesListView.Instance.SelectedLieferschein, CopyTargetType.Bestellung);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            // Start owns the main content area, and the wizard from add and edit is also shown
            // through it.
            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonStatus_Click(object sender, RoutedEventArgs e)
        {
            // Taken once into a local, so the check and StatusView use the same document. With no
            // selection the click does nothing.
            var selected = DeliveryNotesListView.Instance.SelectedLieferschein;

            if (selected != null)
            {
                StatusView statusView = new StatusView(selected);
                statusView.ShowDialog();
            }
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            // The new document is passed with a null second argument, while edit passes the
            // original there.
            DokumentLieferschein dok = new DokumentLieferschein(true);

            BodyWizardViewModel wvm = new BodyWizardViewModel(dok, null);
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, wvm);
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            if (DeliveryNotesListView.Instance.SelectedLieferschein != null)
            {
                // The clone is what the wizard edits, and the selected original goes in as the
                // second argument.
                BodyWizardViewModel wvm = new BodyWizardViewModel((Dokument)DeliveryNotesListView.Instance.SelectedLieferschein.Clone(), DeliveryNotesListView.Instance.SelectedLieferschein);
                // Replaces the clone's position list with a new collection, so that list changes
                // in the wizard stay off the selected document's collection. The loop then adds a
                // clone of each of SelectedDocument's positions.
                wvm.NewDocument.Positionen = new Extensions.TrulyObservableCollection<DokumentPosition>();

                foreach (DokumentPosition item in wvm.SelectedDocument.Positionen)
                {
                    wvm.NewDocument.Positionen.Add((DokumentPosition)item.Clone());
                }

                Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, wvm);
            }
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same Documents help page as the credit-note toolbar.
            Start.Instance.ShowHelp(Start.SwitchHelp.Documents);
        }
    }
}
