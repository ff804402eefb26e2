/*
 * Appends one line per message to the file at Paths.LogDatei, after any placeholders have been
 * filled in. The four public methods differ only in the level text they pass to Schreiben. A lock
 * serializes the appends, and every exception is caught, so a failure to log is never passed on to
 * the caller.
 */
using System;
using System.Globalization;
using System.IO;
using WelleNex.FileUtility;

namespace WelleNex
{
    /// <summary>
    ///     Schreibt Meldungen mit Zeit und Stufe in die Logdatei (Paths.LogDatei)
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// A ready-made empty argument array for callers that have no parameters.
        /// </summary>
        public static readonly object[] EmptyParameter = new object[0];
        /// <summary>
        /// Shared lock object, so that appends from different threads do not run at the same time.
        /// </summary>
        private static readonly object Sperre = new object();

        public static void Debug(string message, params object[] parameter)
        {
            Schreiben("DEBUG", message, parameter);
        }

        public static void Information(string message, params object[] parameter)
        {
            Schreiben("INFO", message, parameter);
        }

        public static void Warning(string message, params object[] parameter)
        {
            Schreiben("WARN", message, parameter);
        }

        public static void Error(string message, params object[] parameter)
        {
            Schreiben("ERROR", message, parameter);
        }

        private static void Schreiben(string stufe, string message, object[] parameter)
        {
            try
            {
                // string.Format runs only when parameters are given, so a message with braces but
                // no parameters, such as "{x}", is logged as it is and does not fail. The
                // invariant culture keeps 1.5 written as "1.5" under any regional setting.
                var text = parameter == null || parameter.Length == 0 ? message : string.Format(CultureInfo.InvariantCulture, message, parameter);
                lock (Sperre)
                {
                    // Each line holds the local time as yyyy-MM-dd HH:mm:ss, the level and the
                    // text, separated by spaces. A format or file error drops the message.
                    File.AppendAllText(Paths.LogDatei.AbsoluterPfad,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + stufe + " " + text + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // Logging darf das Programm nie stören
            }
        }
    }
}
