using System.Windows;
using WelleNex._Resources.Languages;

namespace WelleNex.Einstellungen.SubEinstellungen
{
    /// <summary>
    ///     Auswahl des Mandanten beim Start: die Hauptversion und die Mandanten aus mandanten.ini
    /// </summary>
    public partial class MandantenStart : Window
    {
        static MandantenStart()
        {
            Instance = new MandantenStart();
        }

        private MandantenStart()
        {
            InitializeComponent();
            var mandanten = StaticMandantenListe.Mandanten;
            Open = mandanten.Count > 0;
            ListBoxMandanten.Items.Add(new Mandant { Name = Strings.HAUPTVERSION });
            foreach (var mandant in mandanten)
            {
                ListBoxMandanten.Items.Add(mandant);
            }
            ListBoxMandanten.SelectedIndex = 0;
        }

        public static MandantenStart Instance { get; private set; }

        /// <summary>
        ///     Name des gewählten Mandanten; leer bei der Hauptversion
        /// </summary>
        public static string CurrentMandant { get; private set; }

        /// <summary>
        ///     Ob Mandanten angelegt sind: dann wird die Auswahl beim Start geöffnet und der Wechsel angeboten
        /// </summary>
        public bool Open { get; private set; }

        private void ButtonStarten_Click(object sender, RoutedEventArgs e)
        {
            var mandant = ListBoxMandanten.SelectedItem as Mandant;
            if (mandant == null)
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_ZUERST_EINEN_MANDANTEN_AUS);
                return;
            }
            Mandanten.Instance.Oeffnen(mandant);
            CurrentMandant = string.IsNullOrEmpty(mandant.Nummer) ? null : mandant.Name;
            DialogResult = true;
        }
    }
}
