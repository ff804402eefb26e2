using System.IO;
using WelleNex.FileUtility;

namespace WelleNex.Einstellungen
{
    /// <summary>
    ///     Ein Mandant aus mandanten.ini ([MandantN] Name, Nummer); seine Daten liegen in Mandanten\Nummer
    /// </summary>
    public class Mandant
    {
        public string Name { get; set; }

        public string Nummer { get; set; }

        /// <summary>
        ///     "1", wenn die Daten des Mandanten auf einem Netzwerkpfad liegen (settings.ini des Mandanten, [Network] InUse)
        /// </summary>
        public string Netzwerk { get; set; }

        public static string ConvertMandantenNummerToInternerName(string nummer)
        {
            return "Mandant" + nummer;
        }

        public static Mandant ReadMandant(int index, string mandantenSettingsPfad)
        {
            return ReadMandant(mandantenSettingsPfad, index, null);
        }

        /// <summary>
        ///     Liest den Mandanten Nr. index; null, wenn er keinen Namen hat
        /// </summary>
        public static Mandant ReadMandant(string mandantenSettingsPfad, int index, string mandantenOrdner)
        {
            var ini = new IniReader(mandantenSettingsPfad);
            var section = ConvertMandantenNummerToInternerName(index.ToString());
            var name = ini.GetSetting(section, "Name");
            if (name == "")
            {
                return null;
            }
            var nummer = ini.GetSetting(section, "Nummer");
            var settings = Path.Combine(mandantenOrdner ?? Paths.MandantenOrdner.AbsoluterPfad, nummer, Paths.SettingsDatei.Name);
            return new Mandant
            {
                Name = name,
                Nummer = nummer,
                Netzwerk = new IniReader(settings).GetSetting("Network", "InUse")
            };
        }
    }
}
