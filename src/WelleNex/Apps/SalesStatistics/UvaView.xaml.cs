/*
 * Keeps a single shared instance of this control, created by the static constructor; the private
 * constructor stops other code from making more.
 */
using System.Windows.Controls;

namespace WelleNex.Apps.SalesStatistics
{
    /// <summary>
    /// Interaktionslogik für UvaView.xaml
    /// </summary>
    public partial class UvaView : UserControl
    {
        public static UvaView Instance { get; private set; }

        static UvaView()
        {
            Instance = new UvaView();
        }
        
        private UvaView()
        {
            InitializeComponent();
        }
    }
}
