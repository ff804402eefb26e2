/*
 * Looks up one value in an ini-style file. It re-reads the whole file on every call and tracks
 * which section the current line belongs to.
 */
using System;
using System.IO;

namespace WelleNex.FileUtility
{
    /// <summary>
    ///     Liest Werte aus einer ini-Datei ([Section] Key=Value), Groß-/Kleinschreibung egal
    /// </summary>
    public class IniReader
    {
        private readonly string _pfad;

        public IniReader(string pfad)
        {
            _pfad = pfad;
        }

        /// <summary>
        ///     Liefert den Wert oder "", wenn Datei, Abschnitt oder Schlüssel fehlen
        /// </summary>
        public string GetSetting(string section, string key)
        {
            if (!File.Exists(_pfad))
            {
                return "";
            }
            var inSection = false;
            foreach (var line in File.ReadAllLines(_pfad))
            {
                var zeile = line.Trim();
                if (zeile.StartsWith("[") && zeile.EndsWith("]"))
                {
                    // Every header line resets the state, so a key matches only up to the next
                    // header. Keys before the first header are never found.
                    inSection = string.Equals(zeile.Substring(1, zeile.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                var gleich = zeile.IndexOf('=');
                // gleich > 0 skips lines without '=' and lines that start with it. The first
                // matching key wins, and a line "InUse = 1" yields "1" after trimming.
                if (inSection && gleich > 0 && string.Equals(zeile.Substring(0, gleich).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return zeile.Substring(gleich + 1).Trim();
                }
            }
            return "";
        }
    }
}
