/*
 * Opens the settings window with four dunning-level tabs; each tab shows a Mahnungen page built
 * for its own key, Mahnschritt1 to Mahnschritt4.
 */
using System.Windows;

namespace WelleNex.Einstellungen.SubEinstellungen
{
    /// <summary>
    ///     Das Einstellungsfenster: je Mahnstufe eine Seite Mahnungen
    /// </summary>
    public partial class EinstellungenStart : Window
    {
        public EinstellungenStart()
        {
            InitializeComponent();
            // Each page is created once, when the window is constructed.
            TabItemMahnschritt1.Content = new Mahnungen("Mahnschritt1");
            TabItemMahnschritt2.Content = new Mahnungen("Mahnschritt2");
            TabItemMahnschritt3.Content = new Mahnungen("Mahnschritt3");
            TabItemMahnschritt4.Content = new Mahnungen("Mahnschritt4");
        }
    }
}
