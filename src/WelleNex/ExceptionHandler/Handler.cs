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
    }
}
