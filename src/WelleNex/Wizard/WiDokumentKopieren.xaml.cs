/*
 * Window that turns a document into another document type. On button click DokumenteKopieren makes
 * the copy. An error is reported and leaves the window open. On success the window closes and the
 * wizard opens with the copy as its new document.
 */
using System;
using System.Windows;
using WelleNex.DbModel.TableDescription;
using WelleNex._Resources.Languages;

namespace WelleNex.Wizard
{
    /// <summary>
    ///     Kopiert ein Dokument in einen anderen Dokumenttyp (DokumenteKopieren) und öffnet die Kopie im Wizard
    /// </summary>
    public partial class WiDokumentKopieren : Window
    {
        private readonly DokumenteKopieren _kopieren;

        public WiDokumentKopieren(Dokument dokument, CopyTargetType ziel)
        {
            InitializeComponent();
            _kopieren = new DokumenteKopieren(ziel, dokument);
            // The enum member's name, for example Rechnung, is shown as the target.
            TextBlockZiel.Text = string.Format(Strings.KOPIEREN_IN_X, ziel);
            TextBlockQuelle.Text = dokument.Betreff + " " + dokument.KundeName;
        }

        private void ButtonKopieren_Click(object sender, RoutedEventArgs e)
        {
            Dokument kopie;
            try
            {
                kopie = _kopieren.ExecuteCopy();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handler.HandleException("WiDokumentKopieren", ex, true);
                MessageBox.Show(Strings.BEIM_KOPIEREN_IST_EIN_FEHLER_AUFGETRETEN);
                return;
            }
            Close();
            // The wizard gets the copy without a selected document. Save then inserts it or
            // updates it depending on the copy's ID.
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(kopie));
        }
    }
}
