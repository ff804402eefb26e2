/*
 * Collects the serial number, e-mail and name for a licence activation and passes them to the
 * MirageStart window that hosts this control.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelleNex.Mirage
{
    /// <summary>
    ///     Aktivierung mit Seriennummer, E-Mail und Name über den Aktivierungsserver
    /// </summary>
    public partial class ActivateLicence : UserControl
    {
        public ActivateLicence()
        {
            InitializeComponent();
        }

        public string SerienNummer
        {
            get { return TextBoxSerienNummer.Text; }
            set { TextBoxSerienNummer.Text = value; }
        }

        /// <summary>
        /// The cast needs a MirageStart host window. Whitespace around all three inputs is removed
        /// before the call.
        /// </summary>
        private void ButtonAktivieren_Click(object sender, RoutedEventArgs e)
        {
            ((MirageStart)Window.GetWindow(this)).MirageActivateLicence(SerienNummer.Trim(), TextBoxEmail.Text.Trim(), TextBoxName.Text.Trim());
        }
    }
}
