/*
 * Code-behind for the wizard's top toolbar, which drives a document being edited through a shared
 * BodyWizardViewModel. The step buttons switch the body content by name and disable the button of
 * the active step, and the help button reads that enabled state back to pick its topic. Most
 * handlers redraw the preview through the view model's WizardView only while NewDocument is set.
 * Saving either refreshes in place, or on save-and-quit resets the document and the matching list
 * selection before navigating back.
 */
using System.Windows;
using WelleNex.Common;
using WelleNex.DbModel.TableDescription;
using WelleNex.ListViews.Documents;
using WelleNex.Wizard.eRechnung;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using Screen = System.Windows.Forms.Screen;
using TextBox = System.Windows.Controls.TextBox;


// ReSharper disable once CheckNamespace
namespace WelleNex.Wizard
{
	/// <summary>
	/// Interaction logic for TopView.xaml
	/// </summary>
	public partial class TopView
	{
		#region Variables

		private readonly BodyWizardViewModel _viewModel;

		#endregion // Variables

		#region Main functions

		public TopView(BodyWizardViewModel vm)
		{
			_viewModel = vm;
			// DataContext is assigned before InitializeComponent, so the XAML bindings already see
			// the view model when the markup is built.
			DataContext = vm;
			InitializeComponent();
		}

		#endregion // Main functions

		#region local functions

		private void ButtonAktualisieren_Click(object sender, RoutedEventArgs e)
		{
			if (_viewModel.NewDocument != null)
				_viewModel.WizardView.Refresh(_viewModel.NewDocument);
		}

		private void ButtonOeffnen_Click(object sender, RoutedEventArgs e)
		{
			if (_viewModel.NewDocument != null)
			{
				// The single-document view is a shared singleton, so it is given the current
				// document before being shown modally.
				DokumentEinzelnView.Instance.WizardView.Refresh(_viewModel.NewDocument);
				DokumentEinzelnView.Instance.ShowDialog();
				// Runs only after the modal dialog closes: the preview control is rebuilt first,
				// and the following Refresh then draws the document into it.
				_viewModel.WizardView.InitPreviewControl();
				_viewModel.WizardView.Refresh(_viewModel.NewDocument);
			}
		}

		private void ButtonBack_Click(object sender, RoutedEventArgs e)
		{
			// Only OK continues; Cancel leaves the wizard untouched, and unsaved edits are dropped
			// by navigating away.
			var result = MessageBox.Show(_Resources.Languages.Strings.OHNE_SPEICHERN_SCHLIESSEN_FRAGE, @"Warnung", MessageBoxButton.OKCancel);
			if (result == MessageBoxResult.Cancel)
				return;
			Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
		}

		private void ButtonGeneral_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.SwitchContent("General");
			// Exactly one of the three step buttons is disabled at a time, marking the active
			// step; ButtonHelp_Click depends on this.
			ButtonGeneral.IsEnabled = false;
			ButtonCustomer.IsEnabled = true;
			ButtonProduct.IsEnabled = true;
			if (_viewModel.NewDocument != null)
				_viewModel.WizardView.Refresh(_viewModel.NewDocument);
		}

		private void ButtonCustomer_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.SwitchContent("Customer");
			ButtonGeneral.IsEnabled = true;
			ButtonCustomer.IsEnabled = false;
			ButtonProduct.IsEnabled = true;
			if (_viewModel.NewDocument != null)
				_viewModel.WizardView.Refresh(_viewModel.NewDocument);
		}

		private void ButtonProduct_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.SwitchContent("Product");
			ButtonGeneral.IsEnabled = true;
			ButtonCustomer.IsEnabled = true;
			ButtonProduct.IsEnabled = false;
			if (_viewModel.NewDocument != null)
				_viewModel.WizardView.Refresh(_viewModel.NewDocument);
		}

		private void ButtonSaveQuit_Click(object sender, RoutedEventArgs e)
		{
			// Nothing happens if Save returns false, so the user stays in the wizard with the
			// document intact.
			if (_viewModel.Save())
			{
				// For each of the six document types, the list's selection and the wizard's
				// SelectedDocument are cleared and NewDocument is replaced by a fresh empty
				// instance of the same type.
				if (_viewModel.NewDocument is DokumentRechnung)
				{
					_viewModel.SelectedDocument = null;
					InvoicesListView.Instance.SelectedRechnung = null;
					_viewModel.ClearNewDocument(new DokumentRechnung(true));
				}
				else if (_viewModel.NewDocument is DokumentLieferschein)
				{
					_viewModel.SelectedDocument = null;
					DeliveryNotesListView.Instance.SelectedLieferschein = null;
					_viewModel.ClearNewDocument(new DokumentLieferschein(true));
				}
				else if (_viewModel.NewDocument is DokumentAngebot)
				{
					_viewModel.SelectedDocument = null;
					OffersListView.Instance.SelectedAngebot = null;
					_viewModel.ClearNewDocument(new DokumentAngebot(true));
				}
				else if (_viewModel.NewDocument is DokumentAuftrag)
				{
					_viewModel.SelectedDocument = null;
					OrderConfirmationsListView.Instance.SelectedAuftrag = null;
					_viewModel.ClearNewDocument(new DokumentAuftrag(true));
				}
				else if (_viewModel.NewDocument is DokumentBestellung)
				{
					_viewModel.SelectedDocument = null;
					OrdersListView.Instance.SelectedBestellung = null;
					_viewModel.ClearNewDocument(new DokumentBestellung(true));
				}
				else if (_viewModel.NewDocument is DokumentGutschrift)
				{
					_viewModel.SelectedDocument = null;
					CreditNotesListView.Instance.SelectedGutschrift = null;
					_viewModel.ClearNewDocument(new DokumentGutschrift(true));
				}
				// Navigation back happens after any successful save, even when NewDocument matches
				// none of the six types and nothing was reset.
				Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
			}
		}

		private void ButtonSave_Click(object sender, RoutedEventArgs e)
		{
			if (_viewModel.Save() && _viewModel.NewDocument != null)
				_viewModel.WizardView.Refresh(_viewModel.NewDocument);
		}

		private void ButtonERechnung_Click(object sender, RoutedEventArgs e)
		{
			// The dialog receives NewDocument as it stands, which may be null.
			new CredentialsView(_viewModel.NewDocument).ShowDialog();
		}

		private void ButtonHelp_Click(object sender, RoutedEventArgs e)
		{
			// Customer and product are checked first; if neither button is disabled, the
			// general-step help is shown.
			if (!ButtonCustomer.IsEnabled)
				Start.Instance.ShowHelp(Start.SwitchHelp.WizardStepCustomer);
			else if (!ButtonProduct.IsEnabled)
				Start.Instance.ShowHelp(Start.SwitchHelp.WizardStepProduct);
			else
				Start.Instance.ShowHelp(Start.SwitchHelp.WizardStepGeneral);
		}

		#endregion // local functions
	}
}
