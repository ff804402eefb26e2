/*
 * Code-behind whose constructor only loads the layout defined in XAML, with no further logic.
 */
using System.Windows.Controls;

namespace WelleNex.DataViews
{
    /// <summary>
    /// Interaktionslogik für AnsprechpartnerDataUserControl.xaml
    /// </summary>
    public partial class AnsprechpartnerDataUserControl : UserControl
    {
        public AnsprechpartnerDataUserControl()
        {
            InitializeComponent();
        }
    }
}
