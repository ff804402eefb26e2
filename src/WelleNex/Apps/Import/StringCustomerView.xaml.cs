using System.Windows.Controls;

namespace WelleNex.Apps.Import
{
    /// <summary>
    ///     Interaktionslogik für StringCustomerView.xaml: ein Kunde aus einer eingefügten Zeile (StringCustomerViewModel)
    /// </summary>
    public partial class StringCustomerView : UserControl
    {
        public StringCustomerView()
        {
            InitializeComponent();
        }

        public StringCustomerViewModel ViewModel
        {
            get { return (StringCustomerViewModel)DataContext; }
        }
    }
}
