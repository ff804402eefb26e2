/*
 * Code-behind for the splash window that Splasher shows during startup.
 */
using System.Windows;

namespace WelleNex.Common.SplashScreen
{
    /// <summary>
    ///     Interaktionslogik für SplashView.xaml
    /// </summary>
    public partial class SplashView : Window
    {
        public SplashView()
        {
            InitializeComponent();
        }
    }
}
