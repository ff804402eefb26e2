/*
 * Goods receipt window wired to the WareneingangDataViewModel that XAML creates as DataContext.
 * The view model can close the window through RequestClose. Double-clicks on the product or order
 * lists pass the selected item to the view model.
 */
using System.Windows;
using System.Windows.Input;
using WelleNex.Data;
using WelleNex.DbModel.TableDescription;
using WelleNex.ListViews.Products;

namespace WelleNex.DataViews
{
    /// <summary>
    /// Interaktionslogik für WareneingangView.xaml
    /// </summary>
    public partial class WareneingangView : Window
    {
        private readonly WareneingangDataViewModel _context;

        public WareneingangView(bool showProducts)
        {
            InitializeComponent();

            _context = (WareneingangDataViewModel) DataContext;
            _context.ShowProduct = showProducts;
            _context.RequestClose += RequestClose;
            ListViewProducts.ListViewProdukte.ItemsSource = _context.Produkte;
        }

        /// <summary>
        /// This constructor skips the event subscription and product list setup.
        /// </summary>
        private WareneingangView()
        {
            InitializeComponent();
            _context = (WareneingangDataViewModel) DataContext;
        }

        private void RequestClose(object sender, System.EventArgs e)
        {
            Close();
        }

        private void ListViewProdukte_MouseDoubleClick(object sender, MouseButtonEventArgs args)
        {
            _context.AddProduct(ListViewProducts.SelectedItem);
        }

        private void ListViewOrders_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The cast throws if the selected item is not a DokumentBestellung; null passes
            // through.
            _context.AddBestellung((DokumentBestellung)ListViewOrders.SelectedItem);
        }
    }
}
