using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.ListViews.Customers
{
    /// <summary>
    ///     Interaktionslogik für CustomersListView.xaml: die Liste der Kunden, in der zentralen Liste und in den Apps
    /// </summary>
    public partial class CustomersListView : UserControl
    {
        public CustomersListView()
        {
            InitializeComponent();
        }

        public Customer SelectedItem
        {
            get { return (Customer)ListViewCustomers.SelectedItem; }
            set { ListViewCustomers.SelectedItem = value; }
        }
    }
}
