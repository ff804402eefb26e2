using System;

namespace WelleNex.ExceptionHandler
{
    /// <summary>
    ///     Zentrale Behandlung unerwarteter Fehler
    /// </summary>
    public static class Handler
    {
        public static void HandleException(Exception exception)
        {
            Logger.Error(exception.ToString(), Logger.EmptyParameter);
        }

        /// <summary>
        ///     Fehler mit der Stelle, an der er auftrat; anzeigen: ob der Benutzer ihn sehen soll
        /// </summary>
        public static void HandleException(string stelle, Exception exception, bool anzeigen)
        {
            Logger.Error(stelle + ": " + exception, Logger.EmptyParameter);
        }
    }
}
