/*
 * Shows the payments of an OutstandingPayments object handed in by the caller, which becomes the
 * data context and receives deletions and saved invoice information; after a deletion the invoice
 * panel is refreshed.
 */
using System.Windows;
using System.Windows.Input;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.Apps.OutstandingPayments
{
    /// <summary>
    /// Interaktionslogik für PaymentsView.xaml
    /// </summary>
    public partial class PaymentsView : WellenexWindow
    {
        private readonly global::WelleNex.Apps.OutstandingPayments.OutstandingPayments _context;

        public PaymentsView(global::WelleNex.Apps.OutstandingPayments.OutstandingPayments context)
        {
            _context = context;
            DataContext = context;
            // DataContext is already set here, so the elements built by InitializeComponent
            // inherit it from the start.
            InitializeComponent();
        }

        private void DeleteCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Delete is enabled only when the command carries a parameter, which DeleteExecuted
            // casts to Payment.
            e.CanExecute = e.Parameter != null;
        }

        private void DeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var payment = (Payment) e.Parameter;
            _context.LoescheZahlung(payment);
            Rechnungsinformationen.Refresh();
        }

        private void Rechnungsinformationen_OnSaveClicked(object sender, WelleNex.Common.SaveClickedArgs args)
        {
            if (args.Rechnung == null)
                return;

            _context.SpeichereRechnungsInformationen(args.Rechnung);
        }
    }
}
