using System.Windows;

namespace WelleNex.Extensions
{
    /// <summary>
    ///     Gemeinsame Basis der WelleNex-Fenster, die in XAML als Wurzel stehen
    /// </summary>
    public class WellenexWindow : Window
    {
    }
}
