/*
 * Runs the toolbar of the repeating-invoice list. Edit takes
 * InRepetitionListView.Instance.SelectedRechnung and opens it in the wizard as a copy, with copied
 * positions. The due button creates invoices through DokumentRechnungWiederholung and stores each
 * one through the invoice list's helper as an insert. The other two buttons switch back or show
 * help through Start.Instance.
 */
using System.Windows;
using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;
using WelleNex.Extensions.Lists;
using WelleNex.Wizard;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    ///     Leiste der Rechnungswiederholungen: zurück, die gewählte Rechnung im Wizard bearbeiten, die fälligen Rechnungen erstellen, Hilfe
    /// </summary>
    public partial class InRepetitionTopView : UserControl
    {
        public static InRepetitionTopView Instance { get; private set; }

        static InRepetitionTopView()
        {
            Instance = new InRepetitionTopView();
        }

        private InRepetitionTopView()
        {
            InitializeComponent();
        }

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            var rechnung = InRepetitionListView.Instance.SelectedRechnung;
            // No selection means no wizard.
            if (rechnung == null)
            {
                return;
            }
            // The wizard receives a clone together with the original invoice.
            var viewModel = new BodyWizardViewModel((DokumentRechnung)rechnung.Clone(), rechnung);
            // The clone's Positionen is replaced by a new collection, and each position is cloned
            // into it. Changing positions in the wizard then leaves the positions of the listed
            // invoice unchanged.
            viewModel.NewDocument.Positionen = new TrulyObservableCollection<DokumentPosition>();
            foreach (DokumentPosition position in rechnung.Positionen)
            {
                viewModel.NewDocument.Positionen.Add((DokumentPosition)position.Clone());
            }
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, viewModel);
        }

        /// <summary>
        ///     Macht die fälligen Rechnungen der Wiederholungen und speichert sie über die Rechnungsliste
        /// </summary>
        private void ButtonFaellige_Click(object sender, RoutedEventArgs e)
        {
            // Each created invoice is inserted through InvoicesListView's helper, which stores the
            // ID returned by the DAL. Reading InvoicesListView.Instance runs that type's static
            // constructor first, which loads its list, if that has not happened yet.
            DokumentRechnungWiederholung.ErstelleFaelligeRechnungen(rechnung => InvoicesListView.Instance.Helper.DoInsertUpdateDelete(rechnung, ElementAction.Insert));
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.Documents);
        }
    }
}
