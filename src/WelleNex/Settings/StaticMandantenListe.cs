/*
 * Reads the tenants (Mandant) of an installation from mandanten.ini. The [General] Counter value
 * says how many numbered entries to read, and the tenants' data folder is taken to lie next to
 * settings.ini.
 */
using System.Collections.Generic;
using System.IO;
using WelleNex.FileUtility;

namespace WelleNex.Einstellungen
{
    /// <summary>
    ///     Die Mandanten der Installation aus mandanten.ini ([General] Counter)
    /// </summary>
    public static class StaticMandantenListe
    {
        public static List<Mandant> Mandanten
        {
            // Each get reads the files again and builds a new list, so a caller that needs the
            // list several times should keep the result.
            get { return GetAllMandanten(Paths.SettingsDatei.GetPathWithAnotherRoot(Pfad.AppRoot), Paths.MandantenSettingsDatei.AbsoluterPfad); }
        }

        /// <summary>
        ///     Liest die Mandanten einer Installation, deren settings.ini und mandanten.ini angegeben sind
        /// </summary>
        public static List<Mandant> GetAllMandanten(string settingsPfad, string mandantenSettingsPfad)
        {
            var mandantenOrdner = Path.Combine(Path.GetDirectoryName(settingsPfad), Paths.MandantenOrdner.Name);
            int anzahl;
            // A missing or non-numeric Counter leaves anzahl at 0, so the loop does not run and an
            // empty list comes back.
            int.TryParse(new IniReader(mandantenSettingsPfad).GetSetting("General", "Counter"), out anzahl);
            var mandanten = new List<Mandant>();
            for (var i = 1; i <= anzahl; i++)
            {
                // Entries for which ReadMandant gives null are skipped. With Counter 3 and entry 2
                // unreadable, the list holds two tenants.
                var mandant = Mandant.ReadMandant(mandantenSettingsPfad, i, mandantenOrdner);
                if (mandant != null)
                {
                    mandanten.Add(mandant);
                }
            }
            return mandanten;
        }
    }
}
