/*
 * Provides the application's top bar as a single shared control instance, whose buttons open modal
 * dialogs, open web pages, switch the Mandant or shut the application down. The static constructor
 * builds that instance through the private constructor. After loading the XAML, the private
 * constructor sets button visibility from MandantenStart.Instance and Credential.Instance. Both
 * must therefore be ready before this type is first touched.
 */
using WelleNex.Apps.BackupAndRestore;
using WelleNex.Mirage;
using WelleNex.Einstellungen.SubEinstellungen;
using System.Windows;
using System.Windows.Controls;

namespace WelleNex.Home
{
    /// <summary>
    /// Interaktionslogik für TopContentView.xaml
    /// </summary>
    public partial class TopContentView : UserControl
    {
        /// <summary>
        /// Runs once, on the first access to the type. Because the instance constructor is private,
        /// Instance is the only way to reach the control.
        /// </summary>
        static TopContentView()
        {
            Instance = new TopContentView();
        }

        private TopContentView()
        {
            InitializeComponent();
            InitIsMandanten();
            InitIsDemo();
        }

        public static TopContentView Instance { get; private set; }

        /// <summary>
        /// The change button is shown only while MandantenStart.Instance reports Open. Otherwise it
        /// is collapsed, so it takes no layout space.
        /// </summary>
        private void InitIsMandanten()
        {
            if (MandantenStart.Instance.Open)
            {
                ButtonChangeMandant.Visibility = Visibility.Visible;
            }
            else
            {
                ButtonChangeMandant.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// In demo mode the module unlock button is collapsed. Otherwise its visibility is left as
        /// the XAML sets it.
        /// </summary>
        private void InitIsDemo()
        {
            if (Credential.Instance.IsDemo())
            {
                ButtonModuleFreischalten.Visibility = Visibility.Collapsed;
            }
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            App.Shutdown();
        }

        /// <summary>
        /// Uses the bool constructor, which skips the full licence startup check, then switches to
        /// the module activation page before the window is shown modally.
        /// </summary>
        private void ButtonModuleFreischalten_Click(object sender, RoutedEventArgs e)
        {
            MirageStart miragestart = new MirageStart(true);
            miragestart.SwitchContent("ActivateModule");
            miragestart.ShowDialog();
        }

        private void ButtonBackup_Click(object sender, RoutedEventArgs e)
        {
            BackupAndRestoreView carstart = new BackupAndRestoreView();
            carstart.ShowDialog();
        }

        private void ButtonSettings_Click(object sender, RoutedEventArgs e)
        {
            EinstellungenStart carstart = new EinstellungenStart();
            carstart.ShowDialog();
        }

        private void ButtonHandbuch_Click(object sender, RoutedEventArgs e)
        {
            CommonCode.OpenLink("http://www.vendor.example/handbuch/index.html");
        }
        private void ButtonUpdate_Click(object sender, RoutedEventArgs e)
        {
            CommonCode.OpenLink("http://www.vendor.example/produkte/update/index.html");
        }

        private void ButtonChangeMandant_Click(object sender, RoutedEventArgs e)
        {
            Mandanten.Instance.ChangeMandant();
        }

    }
}
