/*
 * Code-behind for the product list's toolbar, created once as a static singleton and used as a
 * shared view. On construction it shows one of two stock areas according to the credentials, then
 * binds the open, copy and delete buttons to the item selected in the central product list. The
 * command handlers then act on that bound product. They fill ProductDataView's SelectedProduct and
 * NewProduct before Start switches to the product data page. Delete, print, import, goods-receipt
 * and export work directly from here.
 */
using WelleNex.Apps.Import;
using WelleNex.Common;
using WelleNex.DataViews;
using WelleNex.DbModel.TableDescription;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.Enums;
using WelleNex.Extensions;
using WelleNex.Extensions.Lists;
using WelleNex.FileUtility;
using WelleNex._Resources.Languages;
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace WelleNex.ListViews.Products
{
    public partial class TopListView
    {
        /// <summary>
        /// Set once by the static constructor; the private constructor stops any other instance
        /// being created.
        /// </summary>
        public static TopListView Instance { get; private set; }

        static TopListView()
        {
            Instance = new TopListView();
        }

        private TopListView()
        {
            InitializeComponent();
            // Needs Credential.Instance to be readable when the static constructor runs.
            InitCredential(); //Geschuetzte Buttons
            InitCommandParameter();
        }

        #region Credentials

        private void InitCredential()
        {
            // The two areas take opposite visibilities, so exactly one is shown: with
            // LagerTestActive or Lager set, BereichLagerJa is visible and BereichLagerNein
            // collapsed.
            BereichLagerNein.Visibility = (Credential.Instance.LagerTestActive || Credential.Instance.Lager) ?
                                            Visibility.Collapsed : Visibility.Visible;
            BereichLagerJa.Visibility = (Credential.Instance.LagerTestActive || Credential.Instance.Lager) ?
                                            Visibility.Visible : Visibility.Collapsed;

        }

        #endregion

        #region CommandParameter

        //  Öffnen, Kopieren und Löschen gelten dem in der zentralen Liste gewählten Artikel
        private void InitCommandParameter()
        {
            // One binding object is shared by all three buttons, so each one receives the current
            // selection as its command parameter.
            var auswahl = new Binding("SelectedItem") { Source = ListView.Instance.ListViewProdukte.ListViewProdukte };
            ButtonOpen.SetBinding(ButtonBase.CommandParameterProperty, auswahl);
            ButtonCopy.SetBinding(ButtonBase.CommandParameterProperty, auswahl);
            ButtonDelete.SetBinding(ButtonBase.CommandParameterProperty, auswahl);
        }

        #endregion

        #region Executed-region

        private void BackExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Last);
        }

        private void NewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Clearing SelectedProduct marks the data page as holding a new, unsaved product
            // rather than an edit of a list entry.
            ProductDataView.Instance.SelectedProduct = null;
            ProductDataView.Instance.NewProduct = new Product(false);            
            Start.Instance.SwitchContent(Start.SwitchContentType.ProductsData);
        }

        private void CanOpenExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // With no row selected the parameter is null, which disables the button, so
            // OpenExecuted can cast without a null check.
            e.CanExecute = e.Parameter != null;
        }

        private void OpenExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var product = (Product) e.Parameter;
            ProductDataView.Instance.SelectedProduct = product;
            // SelectedProduct keeps the list's own object, while editing happens on a clone, so
            // the list entry stays unchanged during editing.
            ProductDataView.Instance.NewProduct = (Product) product.Clone();
            Start.Instance.SwitchContent(Start.SwitchContentType.ProductsData);
        }

        private void CanCopyExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = e.Parameter != null;
        }

        private void CopyExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var product = (Product) e.Parameter;
            //Zwischenspeichern damit keine Refs
            ProductDataView.Instance.SelectedProduct = null;
            ProductDataView.Instance.NewProduct = (Product) product.Clone();
            //Neue ID
            ProductDataView.Instance.NewProduct.ID = 0;
            // Resetting ID to 0 on both the product and its file data gives the copy new
            // identities instead of the original's.
            ProductDataView.Instance.Dateien.ID = 0;
            //Keine Bestandsmenge wird kopiert
            ProductDataView.Instance.NewProduct.StockTot = 0;
            //Keine Bestandsbewegungen werden kopiert
            ProductDataView.Instance.NewProduct.ProductMovements = new TrulyObservableCollection<ProductMovement>();
            //Keine Preise werden kopiert, sie gehoeren dem Original
            ProductDataView.Instance.NewProduct.Productprices = new TrulyObservableCollection<ProductPrice>();
            //Falls im Netzwerk zaehler aktualisieren
            if (Settings.Instance.NetworkInUse == "1") Settings.Instance.RefreshNummern();
            //Neue Artikelnummer
            ProductDataView.Instance.NewProduct.CodeNr = new NumberString(new Hochzaehlen(Settings.Instance.ArtikelnummerNn).Increment());
            // The copy reaches the data page like a new product: SelectedProduct is null, and its
            // number, stock, movements and prices are reset.
            Start.Instance.SwitchContent(Start.SwitchContentType.ProductsData);
        }

        private void CanDeleteExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = e.Parameter != null;
        }

        private void DeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var product = (Product) e.Parameter;
            //Delete File and Folders
            try
            {
                //Delete Photo;
                string photoPath = product.PhotoPath;
                // File and folder removal share one try block, so a failure on the photo also
                // skips the folder; either failure is only logged.
                if (File.Exists(photoPath)) File.Delete(photoPath);
                //Deletefolder
                string productDirectory = Path.Combine(Paths.ArtikelDateienOrdner.AbsoluterPfad, product.ID.ToString(CultureInfo.InvariantCulture));
                if (Directory.Exists(productDirectory)) Directory.Delete(productDirectory, true);
            }
            catch (Exception ex)
            {
                // The product is still deleted below even when removing its files failed.
                Logger.Warning(ex.StackTrace );
            }
 
            
            //Delete Product
            ListView.Helper.DoInsertUpdateDelete(product, ElementAction.Delete);
            // Clearing both selections and giving the data view a fresh product means neither view
            // still refers to the deleted product.
            ProductDataView.Instance.SelectedProduct = null;
            ListViews.Products.ListView.Instance.ListViewProdukte.SelectedItem = null;
            ProductDataView.Instance.NewProduct = new Product(false);
        }

        private void PrintExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The parameter is a nullable enum, so any other parameter type yields null and
            // nothing is printed.
            var param = e.Parameter as ProductPrintType?;
            if (param != null)
            {
                // Each print type fills PrintView with its own list before the same dialog is
                // shown; a single parameter matches at most one branch.
                if (param == ProductPrintType.Bestand)
                {
                    // The stock list covers only the group currently selected in the product list.
                    PrintView.Instance.ErstelleArtikelListe(ListViews.Products.ListView.Instance.SelectedGruppe);
                    PrintView.Instance.ShowDialog();
                }
                if (param == ProductPrintType.Lagerbewegungen)
                {
                    PrintView.Instance.ErstelleArtikelListeLagerbewegungen();
                    PrintView.Instance.ShowDialog();
                }
                if (param == ProductPrintType.NachbestellungsListe)
                {
                    PrintView.Instance.ArtikelListeNachbestellungen();
                    PrintView.Instance.ShowDialog();
                }
            }
        }

        private void HelpExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.ProductsList);
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("ToDo");
        }

        private void ButtonImport_Click(object sender, RoutedEventArgs e)
        {

            Apps.Import.Start.ShowInstance(Apps.Import.Start.ImportSourceType.Product);
            // The list is refreshed once the import call returns, so imported products appear.
            ListView.Helper.Refresh();

        }

        private void BereichLagerJa_Click(object sender, RoutedEventArgs e)
        {
            // The context menu is anchored to the button, so a left click opens it in the same
            // place as a right click would.
            BereichLagerJa.ContextMenu.PlacementTarget = BereichLagerJa;
            BereichLagerJa.ContextMenu.IsOpen = true;
        }

        private void ButtonWareneingangArtikel_Click(object sender, RoutedEventArgs e)
        {
            // The article-based receipt passes true and the order-based receipt passes false to
            // the same view.
            new WareneingangView(true).ShowDialog();
        }

        private void ButtonWareneingangBestellung_Click(object sender, RoutedEventArgs e)
        {
            new WareneingangView(false).ShowDialog();
        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports the products held by the list view as a table with readable column headers,
            // shown in a dialog titled with the article string.
            var dt = ExportView.ConvertDataToDataTableWithUserReadableHeaders(ListViews.Products.ListView.Instance.Products);

            var exportView = new ExportView(Strings.ARTIKEL, dt);
            exportView.ShowDialog();

        }
        #endregion






    }
}
