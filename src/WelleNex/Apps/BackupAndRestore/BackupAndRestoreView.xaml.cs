/*
 * A window that writes a backup into a chosen folder and restores chosen parts of a backup zip.
 * The folder box starts at the configured backup folder, and each edit refreshes the hint about
 * whether today's backup already exists there. Choosing a zip loads its parts into the list, and
 * restoring works only on the parts the user has ticked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using WelleNex._Resources.Languages;
using WelleNex.ExceptionHandler;
using WelleNex.FileUtility;

namespace WelleNex.Apps.BackupAndRestore
{
    /// <summary>
    /// Interaktionslogik für BackupAndRestoreView.xaml
    /// </summary>
    public partial class BackupAndRestoreView : Window
    {
        /// <summary>
        /// Parts read from the chosen zip and also used as the list's items, so ticking a part sets
        /// IsSelected on these objects; null before a choice or when the zip is not a valid backup.
        /// </summary>
        private List<Backup.Backup.BackupAndRestoreInstructionEntry> _teile;

        public BackupAndRestoreView()
        {
            InitializeComponent();
            TextBoxOrdner.Text = Paths.BackupOrdner.AbsoluterPfad;
        }

        private void TextBoxOrdner_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBlockSicherungHeute.Text = Backup.Backup.DoesBackupExist(TextBoxOrdner.Text)
                ? Strings.DATENSICHERUNG_UEBERSCHREIBEN
                : "In diesem Ordner liegt noch keine Sicherung von heute.";
        }

        private void ButtonOrdnerWaehlen_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFolderDialog { InitialDirectory = TextBoxOrdner.Text };
            if (dialog.ShowDialog(this) == true)
            {
                TextBoxOrdner.Text = dialog.FolderName;
            }
        }

        private void ButtonSichern_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                // An existing folder is left as it is, so a newly typed folder also works.
                Directory.CreateDirectory(TextBoxOrdner.Text);
                Backup.Backup.DoBackup(TextBoxOrdner.Text, CheckBoxKingNotes.IsChecked == true);
                // The wait cursor is cleared before the modal message, so it doesn't stay over the
                // box.
                Mouse.OverrideCursor = null;
                MessageBox.Show(this, "Die Daten wurden gesichert: " + Path.Combine(TextBoxOrdner.Text, Backup.Backup.BackupFileName));
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                Handler.HandleException("BackupAndRestoreView.ButtonSichern_Click", ex, true);
                MessageBox.Show(this, "Die Sicherung ist fehlgeschlagen: " + ex.Message);
            }
            // Rechecks the hint with the same folder, since a successful backup now counts as
            // today's.
            TextBoxOrdner_TextChanged(null, null);
        }

        private void ButtonSicherungWaehlen_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "Sicherung (*.zip)|*.zip", InitialDirectory = TextBoxOrdner.Text };
            if (dialog.ShowDialog(this) != true)
            {
                return;
            }
            TextBoxSicherung.Text = dialog.FileName;
            _teile = Backup.Backup.RestorePreperation(dialog.FileName);
            ListBoxTeile.ItemsSource = _teile;
            // The list is bound before this check, so an invalid zip also clears the old parts.
            if (_teile == null)
            {
                MessageBox.Show(this, Strings.KEIN_GUELTIGES_KB2014_BACKUP);
            }
        }

        private void ButtonWiederherstellen_Click(object sender, RoutedEventArgs e)
        {
            if (_teile == null || !_teile.Any(teil => teil.IsSelected))
            {
                MessageBox.Show(this, "Bitte wählen Sie eine Sicherung und die Teile, die wiederhergestellt werden sollen.");
                return;
            }
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                // A failing restore isn't caught here, so the success message is skipped; finally
                // still clears the cursor.
                Backup.Backup.Restore(_teile.Where(teil => teil.IsSelected));
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
            MessageBox.Show(this, Strings.WIEDERHERSTELLUNG_ERFOLGREICH + " " + Strings.NEUSTART_ERFORDERLICH);
        }
    }
}
