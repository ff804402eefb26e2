/*
 * Lets the user pick columns of a DataTable and export them to an xlsx file. The constructor
 * creates one selected ExportColumn per table column, with the first row's value as an example.
 * The export button asks for a target, refuses a file that is already open, passes the selected
 * columns to Export, and then either opens the file or reports success. The static helpers forward
 * to Export so that callers can build the DataTable first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using WelleNex.DbModel.TableDescription;
using WelleNex._Resources.Languages;

namespace WelleNex.Common
{
    /// <summary>
    ///     Interaktionslogik für ExportView.xaml: wählt die Spalten einer Tabelle und schreibt sie als xlsx (Export)
    /// </summary>
    public partial class ExportView : Window
    {
        private readonly DataTable _dataTable;
        private readonly List<Export.ExportColumn> _spalten;

        public ExportView(string titel, DataTable dataTable)
        {
            InitializeComponent();
            Title = titel;
            _dataTable = dataTable;
            // An empty table gives empty examples. Values are converted with the current culture,
            // and a DBNull cell becomes an empty string.
            _spalten = dataTable.Columns.Cast<DataColumn>().Select(column => new Export.ExportColumn
            {
                Name = column.ColumnName,
                Example = dataTable.Rows.Count > 0 ? Convert.ToString(dataTable.Rows[0][column], CultureInfo.CurrentCulture) : "",
                Selected = true
            }).ToList();
            DataGridSpalten.ItemsSource = _spalten;
        }

        #region Methods

        public static DataTable ConvertToDataTable<T>(IEnumerable<T> items)
        {
            return Export.ConvertToDataTable(items);
        }

        public static DataTable ConvertDataToDataTableWithUserReadableHeaders<T>(IEnumerable<T> items) where T : IPropertyNames, new()
        {
            return Export.ConvertDataToDataTableWithUserReadableHeaders(items);
        }

        #endregion

        #region Events

        private void CheckBoxAlle_Click(object sender, RoutedEventArgs e)
        {
            foreach (var spalte in _spalten)
            {
                // Every column follows the check box; Items.Refresh makes the grid read the
                // changed flags again.
                spalte.Selected = CheckBoxAlle.IsChecked == true;
            }
            DataGridSpalten.Items.Refresh();
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // The suggested file name is the window title plus ".xlsx".
            var dialog = new SaveFileDialog { FileName = Title + ".xlsx", Filter = "Excel (*.xlsx)|*.xlsx" };
            if (dialog.ShowDialog(this) != true)
            {
                return;
            }

            // A target file that is already open is refused before any export is attempted, and
            // the window stays open.
            if (Export.IsPathAlreadyOpen(dialog.FileName))
            {
                MessageBox.Show(Strings.DIE_ANGEGEBENE_DATEI_IST_BEREITS_IN_VERWENDUNG);
                return;
            }

            // Only selected columns are passed; a false result shows an error and keeps the window
            // open.
            if (!new Export(_dataTable).ExportInExcel(dialog.FileName, _spalten.Where(spalte => spalte.Selected).ToArray()))
            {
                MessageBox.Show(Strings.FEHLER_BEIM_EXPORT);
                return;
            }

            if (CheckBoxOeffnen.IsChecked == true)
            {
                // UseShellExecute opens the file with the program registered for xlsx files.
                Process.Start(new ProcessStartInfo(dialog.FileName) { UseShellExecute = true });
            }
            else
            {
                MessageBox.Show(Strings.ERFOLGREICH_EXPORTIERT);
            }
            Close();
        }

        #endregion
    }
}
