/*
 * Exposes the current thread's culture as a CultureInfo, as its name and as a WPF XmlLanguage
 * built from that name; every read looks the culture up again, with no caching.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Markup;

namespace WelleNex
{
    public static class CultureBindingHelper
    {
        public static CultureInfo CurrentCulture
        {
            get
            {
                return Thread.CurrentThread.CurrentCulture;
            }
        }

        public static string CurrentCultureString
        {
            get
            {
                return CurrentCulture.Name;
            }
        }

        public static XmlLanguage CurrentXmlLanguage
        {
            get
            {
                return XmlLanguage.GetLanguage(CurrentCultureString);
            }
        }
    }
}
