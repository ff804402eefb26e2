/*
 * Shows outstanding payments through an OutstandingPayments object built around this window, which
 * serves both as data context for the bindings and as target of the list double-click; the close
 * button just closes the window.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace WelleNex.Apps.OutstandingPayments
{
    /// <summary>
    /// Interaktionslogik für MainView.xaml
    /// </summary>
    public partial class MainView : Window, IComponentConnector, IStyleConnector
    {
        private readonly global::WelleNex.Apps.OutstandingPayments.OutstandingPayments _context;

        public MainView()
        {
            this.InitializeComponent();
            _context = new OutstandingPayments(this);
            this.DataContext = _context;
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ListViewOutstandings_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Checks CanExecute first, so a double-click does nothing while the command is
            // disabled.
            if (_context.OeffneBuchungsFenster.CanExecute(null))
                _context.OeffneBuchungsFenster.Execute(null);
        }
    }
}
