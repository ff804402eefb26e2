using System.Collections.Generic;
using WelleNex._Resources.Languages;

namespace WelleNex.Kassabuch
{
    /// <summary>
    ///     Wann die Belegnummern einer Kasse wieder bei 1 beginnen (KassenbuchKasse.ResetStyle ist der Index)
    /// </summary>
    public static class ResetStyle
    {
        public static List<string> ResetStyleItemSource
        {
            get { return new List<string> { Strings.NIE, Strings.JAEHRLICH, Strings.MONATLICH }; }
        }
    }
}
