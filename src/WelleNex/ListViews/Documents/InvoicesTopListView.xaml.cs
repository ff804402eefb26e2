/*
 * A toolbar that acts on whichever invoice is selected in the shared InvoicesListView singleton:
 * it deletes, cancels, toggles the paid state, exports, copies into other document types, edits,
 * and shows status. Each action reads InvoicesListView.Instance.SelectedRechnung. Changing actions
 * clone that invoice, alter the clone, and pass clone and original to the list's Helper as an
 * update. The clone then becomes the new selection. In this code status 1 is treated as paid, 3 as
 * open and 2 as cancelled. Button visibility comes from the license flags in Credential.Instance.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;
using WelleNex._Resources.Languages;
using WelleNex.Extensions;
using WelleNex.Extensions.Lists;
using WelleNex.Wizard;
using WelleNex.Common;
using static WelleNex.DbModel.StaticTables;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    /// Interaktionslogik für InvoicesTopListView.xaml
    /// </summary>
    public partial class InvoicesTopListView : UserControl
    {
        /// <summary>
        /// The only instance, created by the static constructor; the private instance constructor
        /// prevents others from being made.
        /// </summary>
        public static InvoicesTopListView Instance { get; private set; }

        static InvoicesTopListView()
        {
            // Runs on first access to the type, so Credential.Instance is read for button
            // visibility at that moment.
            Instance = new InvoicesTopListView();
        }

        private InvoicesTopListView()
        {
            InitializeComponent();
            // Visibility is set once here; InitCredential is public so it can be called again to
            // refresh the buttons after the license state changes.
            InitCredential();
        }

        public void InitCredential()
        {
            // In demo mode these four buttons keep whatever visibility the XAML gives them.
            if (!Credential.Instance.IsDemo())
            {
                // Angebot copy is hidden only for Smart; Auftrag, Lieferschein and Gutschrift
                // copies are shown only for Premium.
                ButtonCopyToAngebot.Visibility = Credential.Instance.IsSmart() ? Visibility.Collapsed : Visibility.Visible;
                ButtonCopyToAuftrag.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
                ButtonCopyToLieferschein.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
                ButtonCopyToGutschrift.Visibility = Credential.Instance.IsPremium() ? Visibility.Visible : Visibility.Collapsed;
            }
            // Applied regardless of demo mode: visible when either Lager or LagerTestActive is
            // true.
            ButtonCopyToBestellung.Visibility = Credential.Instance.Lager || Credential.Instance.LagerTestActive ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection the click does nothing.
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
                // Delete passes null as the previous state, and the selection is cleared
                // afterwards so no button acts on the removed invoice.
                InvoicesListView.Instance.Helper.DoInsertUpdateDelete(InvoicesListView.Instance.SelectedRechnung, ElementAction.Delete, null);
                InvoicesListView.Instance.SelectedRechnung = null;
            }
        }

		/// <summary>
		/// Prüft, ob auf der Rechnung Provisionen liegen
		/// </summary>
		/// <param name="rechnung">zu prüfende Rechnung</param>
		/// <returns>True, wenn die Rechnung bereits Provisionen besitzt, ansonsten False</returns>
		private bool RechnungBeinhaltetProvisionen(DokumentRechnung rechnung)
		{
			// Rechnung selbst prüfen
			if (Provisionen.Collection.Any(prov => prov.ID_DokumentRechnung == rechnung.ID))
				return true;

			// gebuchte Kostenstellen prüfen
			foreach (DokumentPosition position in rechnung.Positionen)
			{
				// Returns on the first position that has a commission; with no positions the loop
				// is skipped and the result is false.
				if (Provisionen.Collection.Any(prov => prov.ID_DokumentRechnungPosition == position.ID))
					return true;
			}

			return false;
		}

        private void ButtonStorno_Click(object sender, RoutedEventArgs e)
        {
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
				MessageBoxResult storno;

				// The commission check only changes the warning text; both branches ask OK/Cancel
				// and continue identically.
				if (RechnungBeinhaltetProvisionen(InvoicesListView.Instance.SelectedRechnung))
				{
					storno = MessageBox.Show(Strings.FUER_DIESE_RECHNUNG_PROVISONEN_DENNOCH_STORNIEREN, 
											 Strings.HINWEIS, 
											 MessageBoxButton.OKCancel);
				}
				else
				{
					// aktuelle Warnung
					storno = MessageBox.Show(Strings.AUS_DER_DATENBANK_ENDGUELTIG_ALS_STORNIERT_EINTRAGEN, 
											 Strings.WARNUNG, 
											 MessageBoxButton.OKCancel);
				}

				// Dokument stornieren
				if (storno == MessageBoxResult.OK)
				{
					// The status is checked only after confirmation, so a user confirming on an
					// already cancelled invoice gets the refusal message instead.
					if (InvoicesListView.Instance.SelectedRechnung.Status != 2)
					{
						// Working on a clone keeps the original intact so it can be passed to
						// Helper as the previous state of the update.
						DokumentRechnung stornoRechnung = (DokumentRechnung)InvoicesListView.Instance.SelectedRechnung.Clone();
						stornoRechnung.Status = 2;
						// Clearing WiederholungStatus on cancellation switches off the invoice's
						// repeat flag.
						stornoRechnung.WiederholungStatus = false;
						InvoicesListView.Instance.Helper.DoInsertUpdateDelete(stornoRechnung, ElementAction.Update, InvoicesListView.Instance.SelectedRechnung);
						// Replacing the selection with the clone makes later button actions use
						// the updated object.
						InvoicesListView.Instance.SelectedRechnung = stornoRechnung;
					}
					else
					{
						MessageBox.Show(Strings.SIE_KOENNEN_STORNIERTE_RECHNUNGEN_NICHT_ENTSTORNIEREN);
					}
				}
			}
        }

        private void ButtonBezahltJaNein_Click(object sender, RoutedEventArgs e)
        {
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
                DokumentRechnung invoice = InvoicesListView.Instance.SelectedRechnung;
                DokumentRechnung newInvoice = (DokumentRechnung)invoice.Clone();
                // Paid invoice: the click reverts it to open by removing its payments.
                if (InvoicesListView.Instance.SelectedRechnung.Status == 1)
                {
                    // Confirmation is asked only for more than one payment; a single payment is
                    // removed without asking.
                    if (invoice.Payments.Count > 1)
                    {
                        MessageBoxResult dialogResult = MessageBox.Show("Es gibt mehr als eine Zahlung zu dieser Rechnung. Möchten Sie alle Zahlungen löschen?", "Warnung", MessageBoxButton.OKCancel);
                        if (dialogResult != MessageBoxResult.OK) { return; }
                    }
                    newInvoice.Payments.Clear();
                    newInvoice.Status = 3;
                    // Open amount returns to the full gross sum, e.g. SummeBrutto 119.00 gives
                    // OffeneBetrag 119.00.
                    newInvoice.OffeneBetrag = invoice.SummeBrutto;
                    InvoicesListView.Instance.Helper.DoInsertUpdateDelete(newInvoice, ElementAction.Update, invoice);
                    InvoicesListView.Instance.SelectedRechnung = newInvoice;
                }
                else if (InvoicesListView.Instance.SelectedRechnung.Status == 3)
                {
                    Payment payment = new Payment();
                    // A MahnStatus above 4 only shows a notice; the payment is still recorded.
                    if (invoice.MahnStatus > 4)
                    {
                        MessageBox.Show(Strings.BITTE_INFORMIEREN_SIE_DAS_INKASSOBUERO_USW);
                    }
                    payment.Bemerkungen = "";
                    // One payment covers the whole open amount, e.g. OffeneBetrag 50.00 becomes a
                    // payment of 50.00, then OffeneBetrag 0 and status 1.
                    payment.Betrag = invoice.OffeneBetrag;
                    payment.ID_DokumentRechnung = invoice.ID;
                    newInvoice.Payments.Add(payment);
                    newInvoice.Status = 1;
                    newInvoice.OffeneBetrag = 0;
                    InvoicesListView.Instance.Helper.DoInsertUpdateDelete(newInvoice, ElementAction.Update, invoice);
                    InvoicesListView.Instance.SelectedRechnung = newInvoice;
                }
                else
                {
                    // Reached for any status other than 1 or 3, including cancelled (2).
                    MessageBox.Show("Stornierte Rechnungen können nicht bezahlt werden");
                }
            }
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports the whole invoice collection, not just the selection.
            ExportView ev = new ExportView(Strings.RECHNUNGEN, InvoicesListView.Instance.Rechungen);
			ev.ShowDialog();
        }

        private void ButtonCopyToAngebot_Click(object sender, RoutedEventArgs e)
        {
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
                // Every copy button follows this pattern: the modal dialog gets the selected
                // invoice and a target type, and return skips the no-selection message.
                WiDokumentKopieren diag = new WiDokumentKopieren(InvoicesListView.Instance.SelectedRechnung, CopyTargetType.Angebot);
                diag.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToAuftrag_Click(object sender, RoutedEventArgs e)
        {
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
                WiDokumentKopieren diag = new WiDokumentKopieren(InvoicesListView.Instance.SelectedRechnung, CopyTargetType.Auftrag);
                diag.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToLieferschein_Click(object sender, RoutedEventArgs e)
        {
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
                WiDokumentKopieren diag = new WiDokumentKopieren(InvoicesListView.Instance.SelectedRechnung, CopyTargetType.Lieferschein);
                diag.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToRechnung_Click(object sender, RoutedEventArgs e)
        {
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
                // Unlike the other copy buttons, the Rechnung target has no visibility rule in
                // InitCredential.
                WiDokumentKopieren diag = new WiDokumentKopieren(InvoicesListView.Instance.SelectedRechnung, CopyTargetType.Rechnung);
                diag.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToGutschrift_Click(object sender, RoutedEventArgs e)
        {
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
                WiDokumentKopieren diag = new WiDokumentKopieren(InvoicesListView.Instance.SelectedRechnung, CopyTargetType.Gutschrift);
                diag.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonCopyToBestellung_Click(object sender, RoutedEventArgs e)
        {
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
                WiDokumentKopieren diag = new WiDokumentKopieren(InvoicesListView.Instance.SelectedRechnung, CopyTargetType.Bestellung);
                diag.ShowDialog();
                return;
            }
            MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EIN_DOKUMENT_ZUM_KOPIEREN_AUS);
        }

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            // Navigates back to the previously shown content.
            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonStatus_Click(object sender, RoutedEventArgs e)
        {
            DokumentRechnung t = InvoicesListView.Instance.SelectedRechnung;
            if (t != null)
            {
                // The modal status dialog receives the selected invoice object itself, not a
                // clone.
                StatusView sw = new StatusView(t);
                sw.ShowDialog();
            }
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            // A fresh invoice with no original to compare against, so the wizard starts a new
            // document.
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(new DokumentRechnung(true), null));
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            if (InvoicesListView.Instance.SelectedRechnung != null)
            {
                // The wizard gets a clone to edit and the original as reference.
                BodyWizardViewModel wvm = new BodyWizardViewModel((DokumentRechnung)(InvoicesListView.Instance.SelectedRechnung.Clone()), InvoicesListView.Instance.SelectedRechnung);
                // Positions are replaced by clones of the original's positions, so editing
                // positions in the wizard does not change the original's position objects before
                // saving.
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
            // Opens the documents section of the help.
            Start.Instance.ShowHelp(Start.SwitchHelp.Documents);
        }
    }
}
