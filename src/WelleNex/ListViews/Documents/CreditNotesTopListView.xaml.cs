/*
 * Toolbar code-behind for the credit-note list, working on the single shared CreditNotesListView
 * instance. Every selection-based action reads CreditNotesListView.Instance.SelectedGutschrift at
 * click time, so those buttons act only after the user has picked a row there. Copy buttons open a
 * modal WiDokumentKopieren dialog with a target type. Add and edit build a BodyWizardViewModel and
 * pass it to Start.Instance.SwitchContent, which swaps the main content instead of opening a
 * window. InitCredential sets button visibility from the Credential licence flags once, at
 * construction.
 */
using WelleNex.Common;
using WelleNex.DbModel.TableDescription;
using WelleNex.Wizard;
using WelleNex._Resources.Languages;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WelleNex.ListViews.Documents
{
    public partial class CreditNotesTopListView
    {
        /// <summary>
        /// Only the static constructor assigns this shared instance, because the setter is private.
        /// </summary>
        public static CreditNotesTopListView Instance { get; private set; }
        /// <summary>
        /// Runs once, before the first use of any static member, so Instance is already built
        /// whenever another view reads it.
        /// </summary>
        static CreditNotesTopListView()
        {
            Instance = new CreditNotesTopListView();
        }

        /// <summary>
        /// The constructor is private, so no second toolbar can exist. InitCredential must come
        /// after InitializeComponent because it sets properties on the buttons that
        /// InitializeComponent creates.
        /// </summary>
        private CreditNotesTopListView()
        {
            InitializeComponent();
            InitCredential();
        }

        /// <summary>
        /// Public so the licence rules can be applied again later. Outside demo mode, Smart hides
        /// the Angebot copy, and only Premium shows the Auftrag, Lieferschein and Gutschrift
        /// copies. In demo mode this block is skipped and those four buttons are not changed.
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
            // Evaluated in every mode, demo included. The Bestellung copy is visible when Lager is
            // licensed or its trial is active.
            ButtonCopyToBestellung.Visibility = Credential.Instance.Lager || Credential.Instance.LagerTestActive ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            // With no selection the click does nothing and shows no message.
            if (CreditNotesListView.Instance.SelectedGutschrift != null)
            {
                CreditNotesListView.Instance.Helper.DoInsertUpdateDelete(CreditNotesListView.Instance.SelectedGutschrift, Extensions.Lists.ElementAction.Delete, null);
                // Clearing the selection afterwards keeps the other buttons from acting on the
                // deleted document.
                CreditNotesListView.Instance.SelectedGutschrift = null;
            }
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports the whole collection, not just the selection. Cast<Dokument> throws
            // InvalidCastException if any element is not a Dokument.
            DataTable listDataTable =
            ExportView.ConvertToDataTable(CreditNotesListView.Instance.Helper.Collection.Cast<Dokument>());

            // ShowDialog blocks until the export window closes.
            ExportView personListView = new ExportView(Strings.GUTSCHRIFT, listDataTable);
            personListView.ShowDialog();
        }

        /// <summary>
        /// The copy handlers differ only in the CopyTargetType they pass. A null selection shows a
        /// prompt instead of opening the dialog.
        /// </summary>
        private void ButtonCopyToAngebot_Click(object sender, RoutedEventArgs e)
        {
            if (CreditNotesListView.Instance.SelectedGutschrift != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(CreditNotesListView.Instance.SelectedGutschrift, CopyTargetType.Angebot);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToAuftrag_Click(object sender, RoutedEventArgs e)
        {
            if (CreditNotesListView.Instance.SelectedGutschrift != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(CreditNotesListView.Instance.SelectedGutschrift, CopyTargetType.Auftrag);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToLieferschein_Click(object sender, RoutedEventArgs e)
        {
            if (CreditNotesListView.Instance.SelectedGutschrift != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(CreditNotesListView.Instance.SelectedGutschrift, CopyTargetType.Lieferschein);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        /// <summary>
        /// InitCredential never changes the visibility of this button.
        /// </summary>
        private void ButtonCopyToRechnung_Click(object sender, RoutedEventArgs e)
        {
            if (CreditNotesListView.Instance.SelectedGutschrift != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(CreditNotesListView.Instance.SelectedGutschrift, CopyTargetType.Rechnung);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToGutschrift_Click(object sender, RoutedEventArgs e)
        {
            if (CreditNotesListView.Instance.SelectedGutschrift != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(CreditNotesListView.Instance.SelectedGutschrift, CopyTargetType.Gutschrift);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonCopyToBestellung_Click(object sender, RoutedEventArgs e)
        {
            if (CreditNotesListView.Instance.SelectedGutschrift != null)
            {
                WiDokumentKopieren win = new WiDokumentKopieren(CreditNotesListView.Instance.SelectedGutschrift, CopyTargetType.Bestellung);
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
            }
        }

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            // Navigation goes through Start, the same host that add and edit use to show the
            // wizard.
            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonStatus_Click(object sender, RoutedEventArgs e)
        {
            // The selection is read once into a local, so the null check and the dialog see the
            // same document. With nothing selected, nothing happens.
            var selected = CreditNotesListView.Instance.SelectedGutschrift;

            if (selected != null)
            {
                StatusView statusView = new StatusView(selected);
                statusView.ShowDialog();
            }
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            // A fresh DokumentGutschrift goes in with null as the second argument, whereas edit
            // passes the selected original there.
            BodyWizardViewModel wvm = new BodyWizardViewModel(new DokumentGutschrift(true), null);
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, wvm);
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            if (CreditNotesListView.Instance.SelectedGutschrift != null)
            {
                // The wizard receives a clone to work on, plus the selected document as its second
                // argument.
                BodyWizardViewModel wvm = new BodyWizardViewModel((Dokument)CreditNotesListView.Instance.SelectedGutschrift.Clone(), CreditNotesListView.Instance.SelectedGutschrift);
                // Gives the clone its own position collection, so adding or removing positions in
                // the wizard does not touch the selected document's collection. Each position from
                // SelectedDocument is then cloned into it one by one.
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
            // The delivery-note toolbar uses the same Documents help page.
            Start.Instance.ShowHelp(Start.SwitchHelp.Documents);
        }
    }
}
