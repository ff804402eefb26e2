using System;
using System.Windows;

namespace WelleNex.ExceptionHandler
{
    /// <summary>
    ///     Zentrale Behandlung unerwarteter Fehler: ins Log und, wenn gewünscht, im Fenster MainView zum Senden
    /// </summary>
    public static class Handler
    {
        /// <summary>
        ///     Ob Fehler im Fenster gezeigt werden können; die App schaltet es beim Start ein. Ohne laufende
        ///     WPF-Anwendung (etwa in den Tests) werden sie nur geschrieben.
        /// </summary>
        public static bool FensterAnzeigen { get; set; }

        public static void HandleException(Exception exception)
        {
            Logger.Error(exception.ToString(), Logger.EmptyParameter);
            Melden(exception.ToString());
        }

        /// <summary>
        ///     Fehler mit der Stelle, an der er auftrat; anzeigen: ob der Benutzer ihn sehen soll
        /// </summary>
        public static void HandleException(string stelle, Exception exception, bool anzeigen = true)
        {
            Logger.Error(stelle + ": " + exception, Logger.EmptyParameter);
            if (anzeigen)
            {
                Melden(stelle + ": " + exception);
            }
        }

        private static void Melden(string text)
        {
            if (!FensterAnzeigen)
            {
                return;
            }
            try
            {
                Anzeigen(text);
            }
            catch (Exception ex)
            {
                Logger.Error("Fehlerfenster: " + ex, Logger.EmptyParameter);
            }
        }

        private static void Anzeigen(string text)
        {
            if (Application.Current == null)
            {
                return;
            }
            Application.Current.Dispatcher.Invoke(() =>
            {
                var view = new MainView(text);
                if (view.ShowDialog() == true)
                {
                    Senden(view);
                }
            });
        }

        /// <summary>
        ///     Gibt den Fehlerbericht als E-Mail an den Hersteller ins Mailprogramm
        /// </summary>
        private static void Senden(MainView view)
        {
            var text = view.SenderName + " <" + view.SenderAddress + ">\n\n" + view.Beschreibung + "\n\n" + view.ExceptionMessage;
            CommonCode.OpenLink("mailto:" + PublicConst.StandardEmailCom + "?subject=" + Uri.EscapeDataString("Fehlerbericht WelleNex") +
                                "&body=" + Uri.EscapeDataString(text));
        }
    }
}
