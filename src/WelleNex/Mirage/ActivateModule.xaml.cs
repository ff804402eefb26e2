/*
 * Shows the licence state of five add-on modules, read from the shared Credential instance. The
 * test, key and licence-viewer buttons forward their requests to the hosting MirageStart window.
 * The status texts are filled only when InitWhatIsActivated runs; the constructor calls it once,
 * and nothing here updates them when the credential state changes later.
 */
using System.Windows;
using System.Windows.Controls;

namespace WelleNex.Mirage
{
    /// <summary>
    ///     Die Zusatzmodule: was aktiviert oder im Test ist, 30 Tage testen, einen Aktivierungsschlüssel anwenden
    /// </summary>
    public partial class ActivateModule : UserControl
    {
        public ActivateModule()
        {
            InitializeComponent();
            InitWhatIsActivated();
        }

        public void InitWhatIsActivated()
        {
            var credential = Credential.Instance;
            TextBlockStatistik.Text = Zustand(credential.Statistik, credential.StatistikTestActive, credential.StatistikDaysLeft);
            TextBlockLager.Text = Zustand(credential.Lager, credential.LagerTestActive, credential.LagerDaysLeft);
            TextBlockKassenbuch.Text = Zustand(credential.Kassenbuch, credential.KassenbuchTestActive, credential.KassenbuchDaysLeft);
            TextBlockAusgaben.Text = Zustand(credential.Ausgaben, credential.AusgabenTestActive, credential.AusgabenDaysLeft);
            TextBlockProvisionen.Text = Zustand(credential.Provisionen, credential.ProvisionenTestActive, credential.ProvisionenDaysLeft);
        }

        /// <summary>
        /// A running test takes precedence over activation. For example, (true, true, 12) gives "im
        /// Test, noch 12 Tage", and (true, false, 0) gives "aktiviert".
        /// </summary>
        private static string Zustand(bool aktiviert, bool testAktiv, int tageUebrig)
        {
            if (testAktiv)
            {
                return "im Test, noch " + tageUebrig + " Tage";
            }
            return aktiviert ? "aktiviert" : "nicht aktiviert";
        }

        private MirageStart MirageFenster
        {
            get { return (MirageStart)Window.GetWindow(this); }
        }

        /// <summary>
        /// All test buttons share this handler. Each button's Tag names its module, and that string
        /// is passed on unchanged, so a button without a string Tag cannot work here.
        /// </summary>
        private void ButtonTesten_Click(object sender, RoutedEventArgs e)
        {
            MirageFenster.MirageApplyTest((string)((Button)sender).Tag);
        }

        private void ButtonSchluessel_Click(object sender, RoutedEventArgs e)
        {
            MirageFenster.MirageApplyActivationKey(TextBoxSchluessel.Text.Trim());
        }

        private void ButtonLizenzAnzeigen_Click(object sender, RoutedEventArgs e)
        {
            MirageFenster.MirageLoadViewer();
        }
    }
}
