/*
 * Collects static helpers for the whole application: country settings with their VAT rates and
 * currency, culture switching, rounding, date and file-name string conversions, directory
 * creation, link opening and reading List & Label RTF content. The country settings come from
 * fixed switch tables, and the culture read when a setting is built fixes its date and number
 * formats. Rounding and culture switching both depend on the culture of the calling thread, so
 * SetCurrentCulture should run before amounts are rounded.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using WelleNex.Annotations;
using WelleNex.Common;
using WelleNex.FileUtility;
using combit.ListLabel19;
using Xceed.Wpf.Toolkit;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace WelleNex
{
    public static class CommonCode
    {
        /// <summary>
        /// Gibt den Typ der aktuellen Lizenz als Code zurück.
        /// </summary>
        public static int LizenzCode = 0;


        /// <summary>
        /// Stays a default struct, with null strings and zero numbers, until some caller assigns
        /// it.
        /// </summary>
        public static CountrySetting ApplicationCountrySetting;


        /// <summary>
        /// Aktualisiert die aktuelle Culture und die Eingabesprache anhand der DB-Einstellung.
        /// </summary> 
        public static void SetCurrentCulture(string cultureName)
        {
            var currentProcessName = Process.GetCurrentProcess().ProcessName.ToLower().Trim();
            // Inside a process named devenv the thread culture is left untouched.
            if (currentProcessName == "devenv") { return; }


            // "-" is the culture name of the "Anders" setting; it and null keep the current
            // culture name but rebuild it with useUserOverride false, which drops the user's
            // regional overrides.
            if (cultureName == null || cultureName == "-")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name, false);
            }
            else if (IsKbOnline)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName, false);
            }
            else
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name, false);
            }

            // The input language is switched only together with the culture, so both stay in step.
            if (IsKbOnline)
            { InputLanguageManager.Current.CurrentInputLanguage = Thread.CurrentThread.CurrentCulture; }
        }

        /// <summary>
        /// Gibt die Informationen über das übergebene Land zurück.
        /// </summary>
        /// <param name="countryId">id des Landes</param>
        /// <param name="lcid"></param>
        /// <returns></returns>
        public static CountrySetting GetCountrySetting(int countryId, int lcid)
        {
            // An id other than 1 to 4 returns this default struct, so callers get null Name and
            // Vat rather than an exception.
            CountrySetting result = new CountrySetting();
            switch (countryId)
            {
                case 1:
                    result = new CountrySetting(1, 49, "Deutschland", "de-DE",
                        new[] { new decimal(7), new decimal(19), new decimal(0) }, "€");
                    break;
                case 2:
                    result = new CountrySetting(2, 43, "Österreich", "de-AT",
                        new[] { new decimal(10), new decimal(20), new decimal(0) }, "€");
                    break;
                case 3:
                    result = new CountrySetting(3, 41, "Schweiz", "de-CH",
                        new[] { new decimal(2.5), new decimal(8), new decimal(0) }, "CHF");
                    break;
                case 4:
                    // Unlike the name lookup, which uses three zero rates for "Anders", this id
                    // lookup gives rates 10, 20 and 0.
                    result = new CountrySetting(4, 0, "Anders", "-",
                        new[] { new decimal(10), new decimal(20), new decimal(0) }, "?");
                    break;
            }
            return result;
        }
        /// <summary>
        /// Gibt die Informationen über die übergebene Land zurück.
        /// </summary>
        /// <param name="pCountryName">Name des Landes, für welches die Einstellungen zurückgegeben werden sollen.</param>
        /// <returns></returns>
        public static CountrySetting GetCountrySetting(string pCountryName)
        {
            CountrySetting result;
            switch (pCountryName)
            {
                case "Deutschland":
                    result = new CountrySetting(1, 49, "Deutschland", "de-DE",
                        new[] { new decimal(7), new decimal(19), new decimal(0) }, "€");
                    break;

                case "Österreich":
                    result = new CountrySetting(2, 43, "Österreich", "de-AT",
                        new[] { new decimal(10), new decimal(20), new decimal(0) }, "€");
                    break;

                case "Schweiz":
                    result = new CountrySetting(3, 41, "Schweiz", "de-CH",
                        new[] { new decimal(2.5), new decimal(8), new decimal(0) }, "CHF");
                    break;

                case "Anders":
                    result = new CountrySetting(4, 0, "Anders", "-",
                        new decimal[3], "?");
                    break;

                // Any unknown or null name falls back to the "Anders" setting with a three-element
                // all-zero VAT array.
                default:
                    result = new CountrySetting(4, 0, "Anders", "-",
                        new decimal[3], "?");
                    break;
            }
            return result;

        }

        #region Date und Timeextensions
        /// <summary>
        /// Convert a TimeSpan value to DateTime
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime to_DateTime(this TimeSpan value)
        {
            // Only the hours and minutes survive, on a fixed calendar day; a span of 1.09:30:45
            // becomes 09:30:00.
            return new DateTime(2020, 1, 1, value.Hours, value.Minutes, 0);
        }

        #endregion

        public static bool IsKbOnline
        {
            get
            {
                return false;
            }
        }

        public static bool IsKBO3
        {
            get
            {
                return false;
            }
        }

        public static bool IsKboTest
        {
            get { return false; }
        }

        /// <summary>
        /// Öffnet im Default-Browser ein Link
        /// </summary>
        /// <param name="url"></param>
        public static void OpenLink(string url)
        {
            // While IsKbOnline reports true, only a message is shown and nothing is started.
            if (CommonCode.IsKbOnline)
            {
                MessageBox.Show("Das Öffnen des Internet Browsers ist bei WelleNex ONLINE nicht erlaubt.");
                return;
            }
            //Aufruf des Webbrowser
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        /// <summary>
        /// Prüft, ob der Ordner im übergebenen Pfad existiert. Wenn nicht, wird der Ordner neu erstellt.
        /// </summary>
        /// <param name="dir">Der zu prüfende Ordnerpfad</param>
        /// <returns>Das Ergbenis: true = alles OK, false = Ordnerpfad existiert nicht und konnte auch nicht erstellt werden</returns>
        public static bool CheckAndCreateDir(string dir)
        {
            if (!Directory.Exists(dir))
            {
                // A failed creation shows a message, logs the exception and returns false instead
                // of throwing.
                try { Directory.CreateDirectory(dir); }
                catch (Exception ex)
                {
                    MessageBox.Show(_Resources.Languages.Strings.ES_WURDE_EIN_FEHLER_BEIM_ERSTELLEN_EINES_ORDNERS_AUSGELOEST_USW);
                    Logger.Error(ex.ToString());
                    return false;
                }
            }
            return true;
        }



        public static string ToLlRtfContent(this ListLabelRTFControl control)
        {
            return GetLlRtfContent(control);
        }

        public static string GetLlRtfContent(ListLabelRTFControl control)
        {
            // The mode is set to Normal and then to Translated, so the emptiness check reads the
            // translated text.
            control.TextMode = LlRTFTextMode.Normal;
            control.TextMode = LlRTFTextMode.Translated;

            if (string.IsNullOrEmpty(control.Content.Trim()))
            {
                return string.Empty;
            }
            else
            {
                // Non-empty content is returned in Normal mode, so callers receive the RTF in that
                // form.
                control.TextMode = LlRTFTextMode.Normal;
                return control.Content;
            }


        }



        /// <summary>
        /// Rounds to cents, with halves away from zero, except for cultures whose name contains
        /// "CH" (such as "de-CH"), which get five-cent rounding.
        /// </summary>
        public static decimal RoundWithSwissCultureIfNecessary(this decimal input)
        {

            var cultureInfo = Thread.CurrentThread.CurrentCulture;

            if (!cultureInfo.Name.Contains("CH"))
            {
                // 2.345 becomes 2.35, and -2.345 becomes -2.35.
                return Math.Round(input, 2, MidpointRounding.AwayFromZero);
            }

            return input.SwissCommercialRound();


        }

        public static bool IsDesignerMode()
        {
            // The default value of this property's metadata is true in a designer host and false
            // at run time.
            return (bool)DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject)).DefaultValue;
        }

        /// <summary>
        /// Wandelt DateTime in einen Kurzdatums String im Format mm/dd/yyyy
        /// </summary>
        /// <param name="value">Wert</param>
        /// <returns>string Datum in Formar MM/dd/yyyy</returns>
        public static string ToSqlDateShort(this DateTime value)
        {
            // There is no zero padding: month 3, day 5 gives "3/5/" followed by the year.
            return string.Format("{0}/{1}/{2}", value.Month, value.Day, value.Year);
        }

        private static decimal SwissCommercialRound(this decimal input)
        {
            // The constants are 20.0 and 0.05: 12.34 × 20 = 246.8 rounds to 247, which gives
            // 12.35; 12.325 × 20 = 246.5 also rounds away from zero to 12.35.
            return Math.Round(input * new decimal(200, 0, 0, false, 1), MidpointRounding.AwayFromZero) * new decimal(5, 0, 0, false, 2);
        }


        public static string RemoveIllegalPathChars(this string value)
        {
            // Backslash and colon are kept so drive and folder separators survive; only characters
            // invalid inside a path are removed.
            return value.Replace("/", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("|", "");
        }

        public static string RemoveIllegalFileChars(this string value)
        {
            // Removes the characters instead of replacing them.
            return RemoveIllegalFileChars(value, string.Empty);
        }

        public static string RemoveIllegalFileChars(this string value, string alternative)
        {
            // Each forbidden character, including both slashes and the colon, becomes the
            // alternative; "a/b:c" with "_" gives "a_b_c".
            return value.Replace("/", alternative).Replace("\\", alternative).Replace(":", alternative).Replace("*", alternative).Replace("?", alternative).Replace("\"", alternative).Replace("<", alternative).Replace(">", alternative).Replace("|", alternative);
        }
    }
}
