/*
 * Shown once the test period has ended: the user can switch the hosting MirageStart window to
 * licence activation, or close it.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelleNex.Mirage
{
    /// <summary>
    ///     Der Testzeitraum ist abgelaufen: Seriennummer eingeben oder beenden
    /// </summary>
    public partial class ExpiredView : UserControl
    {
        public ExpiredView()
        {
            InitializeComponent();
        }

        private void ButtonSeriennummer_Click(object sender, RoutedEventArgs e)
        {
            ((MirageStart)Window.GetWindow(this)).SwitchContent("ActivateLicence");
        }

        private void ButtonBeenden_Click(object sender, RoutedEventArgs e)
        {
            // Closes the whole host window, not just this view.
            Window.GetWindow(this).Close();
        }
    }
}
