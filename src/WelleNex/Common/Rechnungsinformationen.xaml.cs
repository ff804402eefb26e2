/*
 * Shows an invoice bound through the Rechnung dependency property and passes it to SaveClicked
 * subscribers when the save button is pressed; each new value redraws the grid through Refresh.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Common
{
    /// <summary>
    ///     Zeigt die Daten einer Rechnung (Betrag, offener Betrag, Mahnstufe); "Speichern" meldet die geänderte Rechnung
    /// </summary>
    public partial class Rechnungsinformationen : UserControl
    {
        /// <summary>
        /// The change callback makes every new value of Rechnung redraw the grid at once.
        /// </summary>
        public static readonly DependencyProperty RechnungProperty = DependencyProperty.Register("Rechnung", typeof(DokumentRechnung), typeof(Rechnungsinformationen),
            new PropertyMetadata(null, (control, args) => ((Rechnungsinformationen)control).Refresh()));

        public Rechnungsinformationen()
        {
            InitializeComponent();
        }

        public event EventHandler<SaveClickedArgs> SaveClicked;

        public DokumentRechnung Rechnung
        {
            get { return (DokumentRechnung)GetValue(RechnungProperty); }
            set { SetValue(RechnungProperty, value); }
        }

        /// <summary>
        ///     Zeigt die Rechnung neu an, etwa nachdem eine Zahlung gelöscht wurde
        /// </summary>
        public void Refresh()
        {
            // Clearing the DataContext first forces a rebind even when the same invoice object is
            // set again, so its changed values appear.
            GridRechnung.DataContext = null;
            GridRechnung.DataContext = Rechnung;
        }

        private void ButtonSpeichern_Click(object sender, RoutedEventArgs e)
        {
            // Without subscribers the click does nothing.
            SaveClicked?.Invoke(this, new SaveClickedArgs(Rechnung));
        }
    }

    public class SaveClickedArgs : EventArgs
    {
        public SaveClickedArgs(DokumentRechnung rechnung)
        {
            Rechnung = rechnung;
        }

        public DokumentRechnung Rechnung { get; private set; }
    }
}
