using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.ListViews.Carriers
{
    /// <summary>
    ///     Interaktionslogik für CarriersListView.xaml: die Liste der Spediteure, in der zentralen Liste und in den Apps
    /// </summary>
    public partial class CarriersListView : UserControl
    {
        public CarriersListView()
        {
            InitializeComponent();
        }

        public Carrier SelectedItem
        {
            get { return (Carrier)ListViewCarriers.SelectedItem; }
            set { ListViewCarriers.SelectedItem = value; }
        }
    }
}
