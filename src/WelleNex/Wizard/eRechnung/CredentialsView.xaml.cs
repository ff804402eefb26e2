/*
 * Exports a Dokument as e-invoice XML through eRechnungManager.ExportXML, using the chosen mode,
 * server choice, credentials and target path. When the export returns true, a success panel is
 * shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WelleNex.Common;
using WelleNex.Extensions;

namespace WelleNex.Wizard.eRechnung
{
    /// <summary>
    /// Interaktionslogik für CredentialsView.xaml
    /// </summary>
    public partial class CredentialsView : WellenexWindow
    {
        private readonly DbModel.TableDescription.Dokument _dokument;

        public CredentialsView(DbModel.TableDescription.Dokument dokument)
        {
            _dokument = dokument;
            InitializeComponent();
        }

        private void BtnERechnung_Click(object sender, RoutedEventArgs e)
        {
            // The save flag is true for the "save" and "upload and save" buttons, and the upload
            // flag for "upload" and "upload and save". Username and password are trimmed, but the
            // path is passed as typed.
            var erg = eRechnungManager.ExportXML(_dokument, rbUploadSpeichern.IsChecked == true || rbSpeichern.IsChecked == true, rbUpload.IsChecked == true || rbUploadSpeichern.IsChecked == true, CkbTestserver.IsChecked == true, TbUsername.Text.Trim(), TbPassword.Text.Trim(), TbZiel.Text);
            if (erg)
            {
                StkPanelErfolgreichGespeichert.Visibility = Visibility.Visible;
            }
        }

        // Speicherort für XML auswählen
        private void DateiAuswahl(object sender, RoutedEventArgs e)
        {
            string path = WellenexFileDialog.SaveFileDialog(null, "xml", _dokument.Betreff.Value, "");

            if (!string.IsNullOrEmpty(path))
            {
                // The chosen path is also kept in the application settings.
                Einstellungen.Settings.Instance.ERechnungPath = path;
                TbZiel.Text = path;
            }
        }

        private void CredentialsViewIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hides the success panel on every visibility change, so a message from an earlier
            // export is not shown again.
            StkPanelErfolgreichGespeichert.Visibility = Visibility.Collapsed;
        }
    }
}
