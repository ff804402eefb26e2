/*
 * Lets the user pick the folder of an older installation and migrates its database on a background
 * worker, showing the progress percentage and message in the window. When the worker completes,
 * the window closes, showing an error message first if the run threw or returned false without
 * being aborted. Closing while the migration runs aborts the worker and cancels the close, so the
 * window waits for completion.
 */
using System.ComponentModel;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using WelleNex._Resources.Languages;
using WelleNex.FileUtility;

namespace WelleNex.DbModel.DBUpdate
{
    /// <summary>
    ///     Die Übernahme einer alten Installation beim Start ohne Datenbank: ihr Ordner und ob sie älter als 2011 ist;
    ///     "Nichts übernehmen" schließt, dann entsteht die leere Datenbank
    /// </summary>
    public partial class MigrationView : Window
    {
        private readonly AbortableBackgroundWorker _worker = new AbortableBackgroundWorker { WorkerReportsProgress = true };

        public MigrationView()
        {
            InitializeComponent();
            // BackgroundWorker raises ProgressChanged on the UI thread that started it, so the bar
            // and text can be set directly.
            _worker.ProgressChanged += (sender, e) =>
            {
                ProgressBarUebernahme.Value = e.ProgressPercentage;
                TextBlockMeldung.Text = (string)e.UserState;
            };
            _worker.RunWorkerCompleted += (sender, e) =>
            {
                // Abort() schaltet WorkerSupportsCancellation ein: ein Abbruch ist kein Fehler
                if (!_worker.WorkerSupportsCancellation && (e.Error != null || !(bool)e.Result))
                {
                    MessageBox.Show(this, Strings.FEHLER_BEI_DER_MIGRATION);
                }
                Close();
            };
        }

        private void ButtonOrdnerWaehlen_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFolderDialog();
            if (dialog.ShowDialog(this) == true)
            {
                TextBoxOrdner.Text = dialog.FolderName;
            }
        }

        private void ButtonUebernehmen_Click(object sender, RoutedEventArgs e)
        {
            var ordner = TextBoxOrdner.Text;
            // Maps the database path onto the chosen folder. If no database is found there, the
            // window stays open for another choice.
            var datenbank = Paths.DatabaseDatei.GetPathWithAnotherRoot(ordner);
            if (!File.Exists(datenbank))
            {
                MessageBox.Show(this, Strings.DIE_IMPORT_DATENBANK_WURDE_NICHT_GEFUNDEN);
                return;
            }
            // Folder and checkbox are read here because the worker thread must not touch the
            // controls.
            var vor2011 = CheckBoxVor2011.IsChecked == true;
            // The panel is not enabled again; the window closes when the worker completes.
            StackPanelButtons.IsEnabled = false;
            TextBlockMeldung.Text = Strings.DATENUEBERNAHME_LAEUFT;
            _worker.DoWork += (o, args) => args.Result = DatabaseUpdater.MigrationDatabaseUpdate(ordner, datenbank,
                (prozent, meldung) => _worker.ReportProgress(prozent, meldung), _worker, vor2011);
            _worker.RunWorkerAsync();
        }

        private void ButtonNichtsUebernehmen_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // während der Übernahme schließt das Fenster erst, wenn sie endet
            if (_worker.IsBusy)
            {
                // RunWorkerCompleted later calls Close again, and IsBusy is false by then, so that
                // second close goes through.
                _worker.Abort();
                e.Cancel = true;
            }
        }
    }
}
