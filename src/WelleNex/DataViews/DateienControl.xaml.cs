/*
 * Lists, adds, opens and deletes the files attached to one record, kept in a folder named after
 * the record's ID under RootOrdner. Setting ID redraws the list. MoveFiles moves the files from
 * one ID folder to another, for example from 0 to the new ID after an insert, and Loeschen removes
 * a deleted record's folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using WelleNex._Resources.Languages;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Interaktionslogik für DateienControl.xaml: die angehängten Dateien eines Datensatzes, im Ordner RootOrdner\ID
    ///     (ein neuer Datensatz sammelt sie unter der ID 0, MoveFiles bringt sie nach dem Einfügen in seinen Ordner)
    /// </summary>
    public partial class DateienControl : UserControl
    {
        private int _id;

        public DateienControl()
        {
            InitializeComponent();
        }

        #region Properties

        public string RootOrdner { get; set; }

        public int ID
        {
            get { return _id; }
            set
            {
                _id = value;
                // Every set, even to the same ID, reads the folder again.
                Anzeigen();
            }
        }

        private string Ordner
        {
            get { return OrdnerVon(RootOrdner, ID); }
        }

        #endregion

        #region Methods

        public void MoveFiles(int alteId, int neueId)
        {
            var quelle = OrdnerVon(RootOrdner, alteId);
            if (Directory.Exists(quelle))
            {
                var ziel = OrdnerVon(RootOrdner, neueId);
                Directory.CreateDirectory(ziel);
                foreach (var datei in Directory.GetFiles(quelle))
                {
                    // A file of the same name already in the target is overwritten.
                    File.Move(datei, Path.Combine(ziel, Path.GetFileName(datei)), true);
                }
                // The source is deleted recursively, so its subfolders go as well, although only
                // its top-level files were moved.
                Directory.Delete(quelle, true);
            }
            // Setting ID last shows the files in the target folder.
            ID = neueId;
        }

        /// <summary>
        ///     Löscht den Dateiordner eines gelöschten Datensatzes
        /// </summary>
        public static void Loeschen(string rootOrdner, int id)
        {
            var ordner = OrdnerVon(rootOrdner, id);
            // IDs of 0 or less are skipped, so the shared folder of unsaved records is never
            // removed here.
            if (id > 0 && Directory.Exists(ordner))
            {
                Directory.Delete(ordner, true);
            }
        }

        private static string OrdnerVon(string rootOrdner, int id)
        {
            // Example: root "Dateien" and ID 42 give "Dateien\42"; the invariant culture keeps the
            // digits independent of the user's settings.
            return Path.Combine(rootOrdner, id.ToString(CultureInfo.InvariantCulture));
        }

        private void Anzeigen()
        {
            // RootOrdner is checked first because Ordner builds a path from it; a missing folder
            // shows an empty list.
            ListBoxDateien.ItemsSource = RootOrdner != null && Directory.Exists(Ordner)
                ? Directory.GetFiles(Ordner).Select(Path.GetFileName).ToList()
                : new List<string>();
        }

        #endregion

        #region Events

        private void ButtonHinzufuegen_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Multiselect = true };
            if (dialog.ShowDialog() != true)
            {
                return;
            }
            Directory.CreateDirectory(Ordner);
            foreach (var datei in dialog.FileNames)
            {
                try
                {
                    // An existing file of the same name is overwritten; a failure is reported for
                    // that file, and the remaining files are still copied.
                    File.Copy(datei, Path.Combine(Ordner, Path.GetFileName(datei)), true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Strings.BEIM_HINZUFUEGEN_DER_DATEI_X_WURDE_EIN_FEHLER_AUSGELOEST + "\n" + datei + "\n" + ex.Message);
                }
            }
            Anzeigen();
        }

        private void ButtonOeffnen_Click(object sender, RoutedEventArgs e)
        {
            var datei = ListBoxDateien.SelectedItem as string;
            if (datei != null)
            {
                // Shell execute opens the file with the program that Windows associates with it.
                Process.Start(new ProcessStartInfo(Path.Combine(Ordner, datei)) { UseShellExecute = true });
            }
        }

        private void ButtonLoeschen_Click(object sender, RoutedEventArgs e)
        {
            var datei = ListBoxDateien.SelectedItem as string;
            if (datei != null && MessageBox.Show(Strings.MOECHTEN_SIE_DIE_DATEI_LOESCHEN, Strings.DATEI_LOESCHEN, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                File.Delete(Path.Combine(Ordner, datei));
                Anzeigen();
            }
        }

        #endregion
    }
}
