using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.ListViews.Products
{
    /// <summary>
    ///     Interaktionslogik für ProductsListView.xaml: die Liste der Artikel, in der zentralen Liste und in den Apps
    /// </summary>
    public partial class ProductsListView : UserControl
    {
        public ProductsListView()
        {
            InitializeComponent();
        }

        public Product SelectedItem
        {
            get { return (Product)ListViewProdukte.SelectedItem; }
            set { ListViewProdukte.SelectedItem = value; }
        }
    }
}
