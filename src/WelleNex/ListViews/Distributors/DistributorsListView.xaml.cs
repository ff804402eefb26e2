using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.ListViews.Distributors
{
    /// <summary>
    ///     Interaktionslogik für DistributorsListView.xaml: die Liste der Lieferanten, in der zentralen Liste und in den Apps
    /// </summary>
    public partial class DistributorsListView : UserControl
    {
        public DistributorsListView()
        {
            InitializeComponent();
        }

        public Distributor SelectedItem
        {
            get { return (Distributor)ListViewDistributors.SelectedItem; }
            set { ListViewDistributors.SelectedItem = value; }
        }
    }
}
