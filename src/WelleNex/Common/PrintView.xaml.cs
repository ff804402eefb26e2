/*
 * Prints the carrier, product, stock movement and reorder lists and the customer detail sheet with
 * List & Label into the preview of one shared window. Each public list method refreshes its static
 * table, filters or joins the rows, and hands them with a project file to Drucke. Drucke sets the
 * title and report variables, binds the data and prints into the preview control. The window is
 * created once and only hidden on close, so the same ListLabel object and its variables carry over
 * from one print to the next.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using combit.ListLabel19;
using WelleNex.DbModel;
using WelleNex.Einstellungen;
using WelleNex.FileUtility;
using WelleNex._Resources.Languages;

namespace WelleNex.Common
{
    /// <summary>
    ///     Interaktionslogik für PrintView.xaml: Vorschau und Druck der Listen (Spediteure, Artikel, Lager) und des Kunden-Detailblatts über List &amp; Label
    /// </summary>
    public partial class PrintView : Window
    {
        private readonly ListLabel _ll;

        private PrintView()
        {
            InitializeComponent();
            // Because it is bound to the preview control and both dialogs are off, Print renders
            // straight into this window without asking the user for a file or print options.
            _ll = new ListLabel
            {
                PreviewControl = Vorschau,
                AutoShowSelectFile = false,
                AutoShowPrintOptions = false,
                Language = LlLanguage.German
            };
        }

        //---------------------------------------------------------------------
        #region Instance

        public static PrintView Instance { get; private set; }

        /// <summary>
        /// Runs once, on first use of the class, so Instance holds the one window that every caller
        /// shares.
        /// </summary>
        static PrintView()
        {
            Instance = new PrintView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Listen

        public void ErstelleSpediteureListe()
        {
            StaticTables.Carriers.Refresh();
            Drucke(Strings.SPEDITEURE, Path.Combine(Paths.ReportsOrdnerNetzwerk.AbsoluterPfad, "Spediteure.lst"),
                Export.ConvertToDataTable(StaticTables.Carriers.Collection));
        }

        public void ErstelleArtikelListe(string gruppe)
        {
            StaticTables.Products.Refresh();
            // A null or empty group keeps every product; otherwise only products whose Category
            // equals it exactly are kept.
            var artikel = StaticTables.Products.Collection.Where(product => string.IsNullOrEmpty(gruppe) || product.Category == gruppe);
            _ll.Variables.Add("Gruppe", gruppe ?? "");
            Drucke(Strings.ARTIKELLISTE, Path.Combine(Paths.ReportsOrdnerNetzwerk.AbsoluterPfad, "Artikelliste.lst"),
                Export.ConvertDataToDataTableWithUserReadableHeaders(artikel));
        }

        public void ErstelleArtikelListeLagerbewegungen()
        {
            StaticTables.Products.Refresh();
            StaticTables.ProductMovements.Refresh();
            // This is an inner join, so movements whose product is missing from the product table
            // are left out; rows come in date order.
            var bewegungen = from bewegung in StaticTables.ProductMovements.Collection
                             join product in StaticTables.Products.Collection on bewegung.ID_Product equals product.ID
                             orderby bewegung.MovementDate
                             select new
                             {
                                 Artikelnummer = product.CodeNr.Value, Artikel = product.Name, Datum = bewegung.MovementDate,
                                 Eingang = bewegung.Incoming, Menge = bewegung.Quantity, Kommentar = bewegung.Comment, bewegung.Author
                             };
            Drucke(Strings.LAGERBEWEGUNGEN, Path.Combine(Paths.ReportsOrdnerNetzwerk.AbsoluterPfad, "Lagerbewegungen.lst"), bewegungen.ToList());
        }

        public void ArtikelListeNachbestellungen()
        {
            StaticTables.Products.Refresh();
            // Only products that have UseStock set and a negative StockDiff go into this list.
            var artikel = StaticTables.Products.Collection.Where(product => product.UseStock && product.StockDiff < 0);
            Drucke(Strings.ARTIKELLISTE, Paths.ReorderReportDatei.AbsoluterPfad, Export.ConvertDataToDataTableWithUserReadableHeaders(artikel));
        }

        public void ErstelleKundenDetailBlatt(DbModel.TableDescription.Customer kunde)
        {
            Drucke(Strings.KUNDE, Paths.DetailCustomerListDatei.AbsoluterPfad, new[] { new DbModel.ListLabel.KundenDetailBlatt(kunde) });
        }

        private void Drucke(string titel, string projektDatei, object daten)
        {
            Title = titel;
            _ll.Variables.Add("Titel", titel);
            _ll.Variables.Add("MeineFirma.Firmenname", Settings.Instance.Firma);
            // The data and the project file must be set before Print, which reads both; a List &
            // Label error is shown to the user instead of being thrown.
            _ll.DataSource = daten;
            _ll.AutoProjectFile = projektDatei;
            try
            {
                _ll.Print();
            }
            catch (ListLabelException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        //---------------------------------------------------------------------
        #region Events

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            Vorschau.PrintAllPages(true);
        }

        private void ButtonDesign_Click(object sender, RoutedEventArgs e)
        {
            // Printing again after the designer closes redraws the preview with the edited layout.
            _ll.Design();
            _ll.Print();
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            //  Das Fenster wird wiederverwendet (Instance), darum nur ausblenden
            e.Cancel = true;
            Hide();
        }

        #endregion
    }
}
