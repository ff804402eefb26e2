/*
 * Handles the top-bar buttons of the product editor, working on the record held by the
 * ProductDataView singleton and returning to the previous view through
 * Start.Instance.SwitchContent. Saving first calls Check() on NewProduct. It then either updates
 * the selected product or inserts the new one after an optional duplicate-number prompt. After an
 * insert, the attached files and the picture ProductDataView saved for the unsaved product are
 * moved to the new ID, and the editor gets a fresh Product(false).
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using WelleNex.FileUtility;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Interaktionslogik für ProductTopDataView.xaml
    /// </summary>
    public partial class ProductTopDataView : UserControl
    {
        /// <summary>
        /// The constructor is private; the static constructor creates the single instance kept in
        /// Instance.
        /// </summary>
        private ProductTopDataView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static ProductTopDataView Instance { get; private set; }

        static ProductTopDataView()
        {
            Instance = new ProductTopDataView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Events

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            // Leaving discards the edits; only Cancel keeps the editor open.
            MessageBoxResult result = MessageBox.Show(_Resources.Languages.Strings.OHNE_SPEICHERN_SCHLIESSEN_FRAGE,
                "Warnung", MessageBoxButton.OKCancel);

            if (result == MessageBoxResult.Cancel)
            {
                return;
            }

            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonSaveQuit_Click(object sender, RoutedEventArgs e)
        {
            // Check() runs before the branch, so updates and inserts both pass through it.
            ProductDataView.Instance.NewProduct.Check();

            //  Updaten oder Einfügen?
            if (ProductDataView.Instance.SelectedProduct != null)
            {
                // The helper gets the edited copy and the selected product it was copied from.
                ListViews.Products.ListView.Helper.DoInsertUpdateDelete(ProductDataView.Instance.NewProduct, Extensions.Lists.ElementAction.Update,
                    ProductDataView.Instance.SelectedProduct);

                // Selection and list highlight move to the saved copy before the NewProduct setter
                // replaces DataContext and Dateien.ID with an empty product.
                ProductDataView.Instance.SelectedProduct = ProductDataView.Instance.NewProduct;
                ListViews.Products.ListView.Instance.ListViewProdukte.SelectedItem = ProductDataView.Instance.NewProduct;
                ProductDataView.Instance.NewProduct = new DbModel.TableDescription.Product(false);
            }
            else
            {
                //  Prüfen ob die Nummer bereits in der DB existiert.
                if (ProductDataView.Instance.NewProduct.CheckForDoubleNumber())
                {
                    // Yes inserts despite the duplicate number. No returns without saving and
                    // leaves the editor as it was.
                    MessageBoxResult result = MessageBox.Show(_Resources.Languages.Strings.NUMMER_BEREITS_VORHANDEN,
                        _Resources.Languages.Strings.FORTSETZEN, MessageBoxButton.YesNo);

                    if (result == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                ListViews.Products.ListView.Helper.DoInsertUpdateDelete(ProductDataView.Instance.NewProduct, Extensions.Lists.ElementAction.Insert, null);

                // Files gathered under ID 0 while the product was new move to the ID it has after
                // the insert.
                ProductDataView.Instance.Dateien.MoveFiles(0, ProductDataView.Instance.NewProduct.ID);
                // ProductDataView names the picture NewProduct.ID + ".jpg", so an unsaved
                // product's picture is 0.jpg. If no picture was chosen, the file is absent and
                // nothing moves. With overwrite true, an existing picture under the new ID is
                // replaced.
                var bild = Path.Combine(Paths.ArtikelBilderRootOrdner, "0.jpg");
                if (File.Exists(bild)) File.Move(bild, Path.Combine(Paths.ArtikelBilderRootOrdner, ProductDataView.Instance.NewProduct.ID + ".jpg"), true);

                ProductDataView.Instance.NewProduct = new DbModel.TableDescription.Product(false);
            }

            Start.Instance.SwitchContent(Start.SwitchContentType.Last, null);
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.ShowHelp(Start.SwitchHelp.ProductsEdit);
        }

        #endregion
    }
}
