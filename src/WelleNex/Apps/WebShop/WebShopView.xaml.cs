/*
 * Window that hands its close event and export button click to the WebShop object set as its
 * DataContext.
 */
using System.Windows;

namespace WelleNex.Apps.WebShop
{
    /// <summary>
    /// Interaktionslogik für WebShopView.xaml
    /// </summary>
    public partial class WebShopView : Window
    {
        public WebShopView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves settings on close; the cast throws if DataContext is not a WebShop.
        /// </summary>
        private void OnClose(object sender, System.EventArgs e)
        {
            ((WebShop)DataContext).SaveSettings();
        }

        private void ButtonExportieren_Click(object sender, RoutedEventArgs e)
        {
            ((WebShop)DataContext).Exportieren();
        }
    }
}
