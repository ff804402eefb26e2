using System.Windows;
using System.Windows.Controls;

namespace WelleNex.Mirage
{
    /// <summary>
    ///     Testversion: wie lange noch getestet werden kann; weiter testen oder eine Seriennummer eingeben
    /// </summary>
    public partial class DemoView : UserControl
    {
        public DemoView()
        {
            InitializeComponent();
        }

        public int DemoDaysLeft { get; set; }

        public void WieLangeNochTesten()
        {
            TextBlockTage.Text = "Sie können WelleNex noch " + DemoDaysLeft + " Tage testen.";
        }

        private void ButtonWeiterTesten_Click(object sender, RoutedEventArgs e)
        {
            // nur mit verbleibenden Testtagen startet das Programm
            if (DemoDaysLeft > 0)
            {
                Window.GetWindow(this).DialogResult = true;
            }
        }

        private void ButtonSeriennummer_Click(object sender, RoutedEventArgs e)
        {
            ((MirageStart)Window.GetWindow(this)).SwitchContent("ActivateLicence");
        }
    }
}
