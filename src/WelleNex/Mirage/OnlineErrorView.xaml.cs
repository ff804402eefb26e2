using System.Windows;
using System.Windows.Controls;

namespace WelleNex.Mirage
{
    /// <summary>
    ///     Fehler bei der Aktivierung über den Server; zurück zur Eingabe der Seriennummer
    /// </summary>
    public partial class OnlineErrorView : UserControl
    {
        public OnlineErrorView()
        {
            InitializeComponent();
        }

        public string FehlerMsg
        {
            get { return TextBlockFehler.Text; }
            set { TextBlockFehler.Text = value; }
        }

        private void ButtonZurueck_Click(object sender, RoutedEventArgs e)
        {
            ((MirageStart)Window.GetWindow(this)).SwitchContent("ActivateLicence");
        }
    }
}
