/*
 * Provides the footer bar as one shared control: the static constructor builds it once, and the
 * private constructor loads the XAML and then sets up the contact buttons from CommonCode
 * settings. The three click handlers start a remote-support program, a mail client or the
 * homepage. Country and online settings are read only at construction, so later changes to them do
 * not reach the buttons.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using WelleNex.ExceptionHandler;
using WelleNex.FileUtility;
using WelleNex._Resources.Languages;

namespace WelleNex.Common
{
    /// <summary>
    /// Interaktionslogik für BottomView.xaml
    /// </summary>
    public partial class BottomView : UserControl
    {
        //---------------------------------------------------------------------
        #region Instance

        public static BottomView Instance { get; private set; }

        /// <summary>
        /// Runs once, before Instance is first used, so every caller shares the same control. A WPF
        /// element can have only one visual parent, so it cannot sit in two containers at the same
        /// time.
        /// </summary>
        static BottomView()
        {
            Instance = new BottomView();
        }
        
        
        private BottomView()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because it writes to the named buttons and text
            // blocks that the XAML load creates; before that call they are null.
            ManageButtonsUrlButtonEmail();
        }

        private void ManageButtonsUrlButtonEmail()
        {
            // In online mode the email, remote-support and homepage buttons are hidden, but the
            // country branch below still fills in their text and images.
            if (CommonCode.IsKbOnline)
            {
                ButtonEmail.Visibility = Visibility.Collapsed;
                ButtonFernwartung.Visibility = Visibility.Collapsed;
                ButtonHomepage.Visibility = Visibility.Collapsed;
            }
            
            // The country ID picks the email text, homepage text and icon. IDs 1, 2 and 3 use the
            // De, At and Ch constants with a flag, and 0 uses the Com constants with an earth
            // image. Any other ID matches no branch and keeps whatever the XAML set.
            if (CommonCode.ApplicationCountrySetting.ID == 1)
            {
                ButtonEmailText.Text = PublicConst.StandardEmailDe;
                ButtonHomepageText.Text = PublicConst.StandardHomepageDe;
                ButtonHomepageImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SolvoZo;component/_Resources/16/flagDe.png", UriKind.RelativeOrAbsolute));
            }
            else if (CommonCode.ApplicationCountrySetting.ID == 2)
            {
                ButtonEmailText.Text = PublicConst.StandardEmailAt;
                ButtonHomepageText.Text = PublicConst.StandardHomepageAt;
                ButtonHomepageImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SolvoZo;component/_Resources/16/flagAt.png", UriKind.RelativeOrAbsolute));
            }
            else if (CommonCode.ApplicationCountrySetting.ID == 3)
            {
                ButtonEmailText.Text = PublicConst.StandardEmailCh;
                ButtonHomepageText.Text = PublicConst.StandardHomepageCh;
                ButtonHomepageImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SolvoZo;component/_Resources/16/flagCh.png", UriKind.RelativeOrAbsolute));

            }
            else if (CommonCode.ApplicationCountrySetting.ID == 0)
            {
                ButtonEmailText.Text = PublicConst.StandardEmailCom;
                ButtonHomepageText.Text = PublicConst.StandardHomepageCom;
                ButtonHomepageImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SolvoZo;component/_Resources/16/earth2.png", UriKind.RelativeOrAbsolute));

            }
        }
        #endregion
        //---------------------------------------------------------------------
        #region Events

        private void ButtonFernwartung_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //  Wenn die Datei da ist, dann führe sie aus, andernfalls verweise auf die Homepage
                if (File.Exists(Paths.FernwartungsDatei.AbsoluterPfad))
                {
                    // With UseShellExecute false the file is started directly as an executable, so
                    // the path must point at a runnable program rather than a document.
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = Paths.FernwartungsDatei.AbsoluterPfad,
                        UseShellExecute = false
                    };
                    Process.Start(startInfo);
                }
                else
                {
                    // The message and the fallback link appear only when the file is missing; a
                    // failure while starting an existing file goes to the catch block instead.
                    MessageBox.Show(Strings.DIE_DATEI + Paths.FernwartungsDatei.AbsoluterPfad + Strings.WURDE_NICHT_GEFUNDEN);

                    CommonCode.OpenLink("http://www.vendor.example/kontakt/fernwartung/index.html");
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Common.BottomView.ButtonFernwartung_Click", ex);
            }
        }

        private void ButtonEmail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The address is the text shown on the button, so it follows the country branch
                // chosen at construction; for example, button text X becomes mailto:X.
                string mail = string.Format("mailto:{0}", ButtonEmailText.Text);

                // UseShellExecute true is required because a mailto URI is not an executable; the
                // shell passes it to the registered mail handler.
                Process.Start(new ProcessStartInfo(mail) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Customer.DataView.ButtonEmail_Click", ex);
            }
        }


        private void ButtonHomepage_Click(object sender, RoutedEventArgs e)
        {
            // There is no try block here, so an exception from OpenLink is not passed to Handler.
            CommonCode.OpenLink(PublicConst.StandardHomepage);
        }
        #endregion
    }
}
