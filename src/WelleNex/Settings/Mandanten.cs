using System.IO;
using System.Windows;
using WelleNex.Common;
using WelleNex.FileUtility;
using WelleNex._Resources.Languages;

namespace WelleNex.Einstellungen.SubEinstellungen
{
    /// <summary>
    ///     Der Mandant, mit dem das Programm arbeitet: seine Daten liegen unter Mandanten\Nummer, die der Hauptversion
    ///     im Programmordner
    /// </summary>
    public class Mandanten
    {
        static Mandanten()
        {
            Instance = new Mandanten();
        }

        private Mandanten()
        {
        }

        public static Mandanten Instance { get; private set; }

        /// <summary>
        ///     Macht den Ordner des Mandanten zum Datenordner (Pfad.Root); ohne Nummer den der Hauptversion
        /// </summary>
        public void Oeffnen(Mandant mandant)
        {
            Pfad.Root = string.IsNullOrEmpty(mandant.Nummer)
                ? Pfad.AppRoot
                : Path.Combine(Paths.MandantenOrdner.AbsoluterPfad, mandant.Nummer);
        }

        /// <summary>
        ///     Beendet das Programm nach Rückfrage und startet es neu, damit ein anderer Mandant gewählt werden kann
        /// </summary>
        public void ChangeMandant()
        {
            if (MessageBox.Show(Strings.MANDANTEN_BR_WECHSELN, Strings.MANDANTEN, MessageBoxButton.YesNo,
                    MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }
            WaitForCloseVm.Beenden(WaitForCloseVm.ShutdownType.Restart);
        }
    }
}
