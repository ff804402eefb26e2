/*
 * Window for two imports, chosen by ImportSourceType: a customer taken from a view model, or
 * products read from a semicolon-separated file. ShowInstance shows the window modally and, after
 * it closes, inserts any customer the customer view produced, with a newly assigned number. The
 * product path runs from choosing a file to ImportiereArtikel, which maps header cells to Product
 * properties, converts each cell with Wert and saves each row as soon as it is read.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;
using WelleNex._Resources.Languages;

namespace WelleNex.Apps.Import
{
    /// <summary>
    ///     Interaktionslogik für Start.xaml: Import von Artikeln aus einer CSV-Datei oder eines Kunden aus einer eingefügten Zeile
    /// </summary>
    public partial class Start : Window
    {
        public enum ImportSourceType
        {
            Product,
            Customer
        }

        private Start(ImportSourceType importSourceType)
        {
            InitializeComponent();
            // Only the chosen import panel is made visible; for customers, the view model's
            // RequestClose closes the window.
            if (importSourceType == ImportSourceType.Customer)
            {
                Title = Strings.EINEN_KUNDEN_IMPORTIEREN;
                KundeImport.Visibility = Visibility.Visible;
                KundeImport.ViewModel.RequestClose += (sender, e) => Close();
            }
            else
            {
                Title = Strings.DATEN_IMPORTIEREN;
                ArtikelImport.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        ///     Zeigt den Import und speichert, was importiert wurde
        /// </summary>
        public static void ShowInstance(ImportSourceType importSourceType)
        {
            var start = new Start(importSourceType);
            start.ShowDialog();

            // This is read after ShowDialog returns; a null Customer means there is nothing to
            // save, as always happens on the product path.
            var kunde = start.KundeImport.ViewModel.Customer;
            if (kunde != null)
            {
                // The number is replaced by the one a new Customer(false) receives, and the
                // customer is then inserted through the customer list helper.
                kunde.Nummer = new Customer(false).Nummer;
                ListViews.Customers.ListView.Helper.DoInsertUpdateDelete(kunde, ElementAction.Insert);
            }
        }

        #region Artikel

        private void ButtonDatei_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "CSV (*.csv;*.txt)|*.csv;*.txt" };
            if (dialog.ShowDialog(this) == true)
            {
                TextBoxDatei.Text = dialog.FileName;
            }
        }

        private void ButtonImport_Click(object sender, RoutedEventArgs e)
        {
            // A missing or mistyped path stops here with a message, and the window stays open.
            if (!File.Exists(TextBoxDatei.Text))
            {
                MessageBox.Show(Strings.BITTE_WAEHLEN_SIE_EINE_DATEI_FUER_DEN_IMPORT_AUS);
                return;
            }
            // Any exception from reading, parsing or saving is logged and reported. Rows saved
            // before the failure stay saved, because each row is written as soon as it is
            // processed.
            try
            {
                var anzahl = ImportiereArtikel(TextBoxDatei.Text, RadioButtonNeuUndBestehend.IsChecked == true);
                MessageBox.Show(Strings.DATEN_WURDEN_ERFOLGREICH_IMPORTIERT + " (" + anzahl + ")");
                Close();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
                MessageBox.Show(Strings.DIE_AUSGEWAEHLTE_DATEI_KONNTE_NICHT_VERARBEITET_WERDEN);
            }
        }

        /// <summary>
        ///     Liest je Zeile einen Artikel; die Spalten heißen wie die Eigenschaften oder wie ihre lesbaren Namen.
        ///     Ein Artikel mit einer vorhandenen Artikelnummer wird nur mit bestehendeAktualisieren übernommen.
        /// </summary>
        private static int ImportiereArtikel(string datei, bool bestehendeAktualisieren)
        {
            // Blank lines are dropped, so the first non-blank line is the header. A file holding
            // only blank lines makes zeilen[0] throw, and the caller's catch reports it.
            var zeilen = File.ReadAllLines(datei).Where(zeile => !string.IsNullOrWhiteSpace(zeile)).ToList();
            var lesbareNamen = new Product().GetPropertyDisplayNames();
            // Each header is trimmed and looked up among the display names. On a match, its key is
            // used as the property name; otherwise the header itself is tried, so both "CodeNr"
            // and its readable name work. Unknown headers give null, and that column is skipped.
            var spalten = zeilen[0].Split(';').Select(kopf => kopf.Trim()).Select(kopf =>
                typeof(Product).GetProperty(lesbareNamen.Where(name => name.Value == kopf).Select(name => name.Key).FirstOrDefault() ?? kopf))
                .ToArray();
            // This is -1 when no column maps to CodeNr, and then every row creates a new product.
            var spalteNummer = Array.FindIndex(spalten, spalte => spalte != null && spalte.Name == "CodeNr");

            // Refreshing first lets the numbers in the file match the current database contents.
            StaticTables.Products.Refresh();
            var anzahl = 0;
            foreach (var werte in zeilen.Skip(1).Select(zeile => zeile.Split(';')))
            {
                var nummer = spalteNummer >= 0 && spalteNummer < werte.Length ? werte[spalteNummer].Trim() : "";
                // An empty number never matches, so a row without a number always creates a new
                // product.
                var product = StaticTables.Products.Collection.FirstOrDefault(artikel => nummer != "" && artikel.CodeNr.Value == nummer);
                if (product != null && !bestehendeAktualisieren)
                {
                    continue;
                }
                // A new product starts with the row's number; the loop below may set CodeNr again
                // from the same cell.
                product = product ?? new Product { CodeNr = new NumberString(nummer) };

                // The loop stops at the shorter of header and row, so extra cells are ignored and
                // missing cells leave their properties unchanged.
                for (var i = 0; i < spalten.Length && i < werte.Length; i++)
                {
                    // Only writable properties of a type the DAL supports are set; all other
                    // columns are skipped.
                    if (spalten[i] != null && spalten[i].CanWrite && DbModel.DAL.DalBase.IsDataBaseSupportedType(spalten[i].PropertyType))
                    {
                        spalten[i].SetValue(product, Wert(werte[i].Trim(), spalten[i].PropertyType));
                    }
                }
                product.Check();
                DbModel.DAL.Product.UpdateInsertDeleteWithoutDependencies(product);
                anzahl++;
            }
            return anzahl;
        }

        /// <summary>
        /// Converts a trimmed cell to the property type. An empty decimal or int becomes 0, an
        /// empty DateTime? becomes null, and numbers and dates are parsed with the current culture
        /// (e.g. "12,5" gives 12.5 under a comma-decimal culture). A bool is true only for "1",
        /// "true", "ja" or "wahr" in any case, and any other type gets the text. Malformed numbers
        /// or dates, and any empty or malformed TimeSpan, throw and end the import.
        /// </summary>
        private static object Wert(string text, Type typ)
        {
            if (typ == typeof(NumberString))
            {
                return new NumberString(text);
            }
            if (typ == typeof(decimal))
            {
                return text == "" ? 0m : decimal.Parse(text, CultureInfo.CurrentCulture);
            }
            if (typ == typeof(int))
            {
                return text == "" ? 0 : int.Parse(text, CultureInfo.CurrentCulture);
            }
            if (typ == typeof(bool))
            {
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase) || text.Equals("ja", StringComparison.OrdinalIgnoreCase)
                       || text.Equals("wahr", StringComparison.OrdinalIgnoreCase);
            }
            if (typ == typeof(DateTime?))
            {
                return text == "" ? (DateTime?)null : DateTime.Parse(text, CultureInfo.CurrentCulture);
            }
            if (typ == typeof(TimeSpan))
            {
                return TimeSpan.Parse(text, CultureInfo.CurrentCulture);
            }
            return text;
        }

        #endregion
    }
}
