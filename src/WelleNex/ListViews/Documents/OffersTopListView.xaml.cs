/*
 * A singleton toolbar for the offers list. Its handlers act on OffersListView.Instance: they
 * delete or copy the selected offer, export the whole list, show a status dialog, or switch the
 * main Start content to the document wizard. InitCredential runs once in the constructor and sets
 * which copy buttons are visible from the current Credential. The selection lives in
 * OffersListView, and this control keeps no state of its own beyond the singleton.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;
using WelleNex._Resources.Languages;
using WelleNex.Extensions.Lists;
using WelleNex.Wizard;
using WelleNex.Common;
using WelleNex.Extensions;
using System.Collections.ObjectModel;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    /// Interaktionslogik für OffersTopListView.xaml
    /// </summary>
    public partial class OffersTopListView : UserControl
    {
        /// <summary>
        /// Assigned once by the static constructor. The constructor is private, so no other
        /// instance can be created.
        /// </summary>
        public static OffersTopListView Instance { get; private set; }

        static OffersTopListView()
        {
            Instance = new OffersTopListView();
        }

        private OffersTopListView()
        {
            InitializeComponent();
            InitCredential();
        }

        /// <summary>
        /// The first four copy buttons are only changed when not in demo mode, so in demo mode they
        /// keep their XAML visibility. The Bestellung button is set in every mode, and the Rechnung
        /// copy button is never changed here.
        /// </summary>
        public void InitCredential()
        {
            if (!Credential.Instance.IsDemo())
            {
                // Smart hides copying to Angebot, while the next three buttons are shown only for
                // premium.
                ButtonCopyToAngebot.Visibility = Credential.Instance.IsSmart() ? Visibility.Collapsed : Visibility.Visible;
                ButtonCopyToAuftrag.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
                ButtonCopyToLieferschein.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
                ButtonCopyToGutschrift.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
            }
            // Visible if either Lager or LagerTestActive is true.
            ButtonCopyToBestellung.Visibility = Credential.Instance.Lager || Credential.Instance.LagerTestActive ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            if (OffersListView.Instance.SelectedAngebot != null)
            {
                OffersListView.Instance.Helper.DoInsertUpdateDelete(OffersListView.Instance.SelectedAngebot, ElementAction.Delete, null);
                // Clearing the selection after the delete stops later handlers from acting on the
                // removed offer.
                OffersListView.Instance.SelectedAngebot = null;
            }
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports every offer in Helper.Collection, not only the selected one.
            System.Data.DataTable toExport = ExportView.ConvertToDataTable(OffersListView.Instance.Helper.Collection);
            ExportView ev = new ExportView(Strings.ANGEBOTE, toExport);
            ev.ShowDialog();
        }

        /// <summary>
        /// Each copy handler passes the selected offer and its own CopyTargetType to a modal
        /// WiDokumentKopieren dialog. With no selection it shows a message instead.
        /// </summary>
        private void ButtonCopyToAngebot_Click(object sender, RoutedEventArgs e)
        {
            if (OffersListView.Instance.SelectedAngebot != null)
            {
				WiDokumentKopieren copy = new WiDokumentKopieren(OffersListView.Instance.SelectedAngebot, CopyTargetType.Angebot);
                copy.ShowDialog();
                // Returning here keeps the no-selection message from showing after the dialog
                // closes.
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToAuftrag_Click(object sender, RoutedEventArgs e)
        {
            if (OffersListView.Instance.SelectedAngebot != null)
            {
                WiDokumentKopieren copy = new WiDokumentKopieren(OffersListView.Instance.SelectedAngebot, CopyTargetType.Auftrag);
                copy.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToLieferschein_Click(object sender, RoutedEventArgs e)
        {
            if (OffersListView.Instance.SelectedAngebot != null)
            {
                WiDokumentKopieren copy = new WiDokumentKopieren(OffersListView.Instance.SelectedAngebot, CopyTargetType.Lieferschein);
                copy.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToRechnung_Click(object sender, RoutedEventArgs e)
        {
            if (OffersListView.Instance.SelectedAngebot != null)
            {
                WiDokumentKopieren copy = new WiDokumentKopieren(OffersListView.Instance.SelectedAngebot, CopyTargetType.Rechnung);
                copy.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToGutschrift_Click(object sender, RoutedEventArgs e)
        {
            if (OffersListView.Instance.SelectedAngebot != null)
            {
                WiDokumentKopieren copy = new WiDokumentKopieren(OffersListView.Instance.SelectedAngebot, CopyTargetType.Gutschrift);
                copy.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToBestellung_Click(object sender, RoutedEventArgs e)
        {
            if (OffersListView.Instance.SelectedAngebot != null)
            {
                WiDokumentKopieren copy = new WiDokumentKopieren(OffersListView.Instance.SelectedAngebot, CopyTargetType.Bestellung);
                copy.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            // Navigates back to the previously shown content; no payload is needed.
            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonStatus_Click(object sender, RoutedEventArgs e)
        {
            DokumentAngebot t = OffersListView.Instance.SelectedAngebot;
            // With no selection this handler does nothing, unlike the copy handlers, which show a
            // message.
            if (t != null)
            {
                StatusView sw = new StatusView(t);
                sw.ShowDialog();
            }
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            // A new offer goes to the wizard with null as the second argument, whereas Edit passes
            // the existing document there.
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(new DokumentAngebot(true), null));
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            if (OffersListView.Instance.SelectedAngebot != null)
            {
                // The wizard works on a clone while the selected original goes in as the second
                // argument, so edits land on the copy.
                BodyWizardViewModel wvm = new BodyWizardViewModel((Dokument)(OffersListView.Instance.SelectedAngebot.Clone()), OffersListView.Instance.SelectedAngebot);
                // The clone gets a new positions collection filled with cloned positions. Whatever
                // Clone does with Positionen, adding, removing or changing positions in the wizard
                // then leaves the original's list alone.
                wvm.NewDocument.Positionen = new TrulyObservableCollection<DokumentPosition>();
                foreach (DokumentPosition pos in wvm.SelectedDocument.Positionen)
                {
                    wvm.NewDocument.Positionen.Add((DokumentPosition)pos.Clone());
                }
                Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, wvm);
            }
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            // Opens help for the documents section.
            Start.Instance.ShowHelp(Start.SwitchHelp.Documents);
        }
    }
}
