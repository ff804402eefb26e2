/*
 * Holds the central product list together with a group filter. The static constructor creates the
 * single view and then a ProductsHelper over StaticTables.Products, kept in a static Helper
 * property, and loads it. The helper's overrides point it at this view's controls, with the inner
 * list of the ProductsListView child as its list. The group combo box feeds the filter in two
 * ways: IsShown adds the group test to the base filter, and a new selection calls Helper.Search
 * again. Products gives the helper's collection narrowed by the group alone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;

namespace WelleNex.ListViews.Products
{
    /// <summary>
    ///     Interaktionslogik für ListView.xaml: die zentrale Liste der Artikel mit Suche
    /// </summary>
    public partial class ListView : UserControl
    {
        private ListView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static ListView Instance { get; private set; }

        public static ProductsHelper Helper { get; private set; }

        static ListView()
        {
            // Instance is assigned before the helper is built and loaded, because the overrides
            // and IsShown read Instance.
            Instance = new ListView();
            Helper = new ProductsHelper(StaticTables.Products);
            Helper.Load();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Gruppe

        /// <summary>
        ///     Die gewählte Artikelgruppe (Category); leer für alle
        /// </summary>
        public string SelectedGruppe
        {
            // A null result (nothing selected) and the empty first entry both mean every group.
            get { return ComboBoxGruppe.SelectedItem as string; }
        }

        /// <summary>
        ///     Die Artikel der gewählten Gruppe
        /// </summary>
        public IEnumerable<Product> Products
        {
            // Filters by group only, not by the search text, and reads the combo box again on each
            // enumeration.
            get { return Helper.Collection.Where(IstInGruppe); }
        }

        private bool IstInGruppe(Product product)
        {
            // Example: with "Tools" selected, a product whose Category is "Bolts" is excluded,
            // while with "" or no selection every product passes.
            return string.IsNullOrEmpty(SelectedGruppe) || product.Category == SelectedGruppe;
        }

        private void ComboBoxGruppe_DropDownOpened(object sender, System.EventArgs e)
        {
            // The selection is saved because ItemsSource is about to be replaced, and it is set
            // again afterwards.
            var gruppe = SelectedGruppe;
            // The list is rebuilt from the categories present at the moment the drop-down opens:
            // empty and null values are dropped, duplicates removed, and the rest sorted, with ""
            // placed first. Example: categories Tools, null, Bolts, Tools give "", Bolts, Tools.
            ComboBoxGruppe.ItemsSource = new[] { "" }.Concat(Helper.Collection.Select(product => product.Category)
                .Where(category => !string.IsNullOrEmpty(category)).Distinct().OrderBy(category => category)).ToList();
            ComboBoxGruppe.SelectedItem = gruppe;
        }

        private void ComboBoxGruppe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Running the helper's search again lets the list reflect the newly chosen group.
            Helper.Search();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Helper

        public class ProductsHelper : ListHelperClass<Product>
        {
            public ProductsHelper(TableHandler<Product> collectionHandler)
                : base(collectionHandler)
            {
            }

            protected override Button GetRefreshButton()
            {
                return Instance.RefreshButton;
            }

            protected override TextBox GetSearchTextBox()
            {
                return Instance.TextBoxSearch;
            }

            protected override Button GetSearchButton()
            {
                return Instance.SearchButton;
            }

            protected override WelleNexListView GetListView()
            {
                // ListViewProdukte is the ProductsListView child, and its own ListViewProdukte is
                // the list control the helper drives.
                return Instance.ListViewProdukte.ListViewProdukte;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return Instance.TextBlockAnzahl;
            }

            protected override ProgressBar GetProgressBar()
            {
                return Instance.ProgressBarSearch;
            }

            protected override bool IsShown(object item)
            {
                // An item is shown only if it passes both the base filter and the group test. The
                // cast assumes every item is a Product.
                return base.IsShown(item) && Instance.IstInGruppe((Product)item);
            }

            protected override void InsertUpdateDelete(Product element, ElementAction action, Product oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                    {
                        element.ID = DbModel.DAL.Product.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Update:
                    {
                        DbModel.DAL.Product.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Delete:
                    {
                        // Unlike the document lists, a product is deleted through a separate
                        // DAL.Product.Delete and not through a flag on UpdateInsertDelete.
                        DbModel.DAL.Product.Delete(element);
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
