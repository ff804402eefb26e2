using System.Globalization;
using WelleNex._Resources.Languages;

namespace WelleNex.Dokumente
{
    /// <summary>
    ///     Nummernsystem: zählt die letzte Ziffernfolge einer Nummer hoch, Präfix, Suffix und führende Nullen bleiben
    ///     ("RE-2024-0009" wird "RE-2024-0010", "K99" wird "K100", ohne Ziffern wird "1" angehängt)
    /// </summary>
    public class Hochzaehlen
    {
        public Hochzaehlen(string sourceString)
        {
            SourceString = sourceString ?? "";
        }

        /// <summary>
        ///     Die aktuelle Nummer; nach Increment die neue
        /// </summary>
        public string SourceString { get; private set; }

        public string Increment()
        {
            var ende = SourceString.Length;
            while (ende > 0 && !char.IsDigit(SourceString[ende - 1]))
            {
                ende--;
            }
            if (ende == 0)
            {
                SourceString = SourceString + "1";
                return SourceString;
            }
            var anfang = ende;
            while (anfang > 0 && char.IsDigit(SourceString[anfang - 1]))
            {
                anfang--;
            }
            var ziffern = SourceString.Substring(anfang, ende - anfang);
            var zahl = (decimal.Parse(ziffern, CultureInfo.InvariantCulture) + 1).ToString(CultureInfo.InvariantCulture).PadLeft(ziffern.Length, '0');
            SourceString = SourceString.Substring(0, anfang) + zahl + SourceString.Substring(ende);
            return SourceString;
        }

        /// <summary>
        ///     Hinweis, wenn die eingegebene Nummer nicht die erwartete ist, mit den drei Nummern, die auf die eingegebene folgen würden
        /// </summary>
        public static string GetMessageBoxTextWithExamples(string eingegeben, string erwartet)
        {
            var beispiel = new Hochzaehlen(eingegeben);
            return string.Format(Strings.NUMMERNAENDERUNG_MIT_DREI_BEISPIELEN, eingegeben, erwartet, beispiel.Increment(), beispiel.Increment(), beispiel.Increment());
        }
    }
}
