// Part of the local VIES replacement: the format and check-digit rules of the EU VAT ids.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Vies
{
    /// <summary>
    ///     Prüft eine UID-Nummer nach Aufbau und Prüfziffer ihres Landes; Länder ohne bekannte Prüfziffer nur nach Aufbau
    /// </summary>
    public static class UidRegeln
    {
        /// <summary>
        /// A country missing from this table gives false, even XI for Northern Ireland, which VIES
        /// also checks.
        /// </summary>
        private static readonly Dictionary<string, string> Aufbau = new Dictionary<string, string>
        {
            { "AT", "U[0-9]{8}" }, { "BE", "[01][0-9]{9}" }, { "BG", "[0-9]{9,10}" }, { "CY", "[0-9]{8}[A-Z]" },
            { "CZ", "[0-9]{8,10}" }, { "DE", "[0-9]{9}" }, { "DK", "[0-9]{8}" }, { "EE", "[0-9]{9}" }, { "EL", "[0-9]{9}" },
            { "ES", "[0-9A-Z][0-9]{7}[0-9A-Z]" }, { "FI", "[0-9]{8}" }, { "FR", "[0-9A-HJ-NP-Z]{2}[0-9]{9}" }, { "HR", "[0-9]{11}" },
            { "HU", "[0-9]{8}" }, { "IE", "[0-9][0-9A-Z+*][0-9]{5}[A-W][A-I]?" }, { "IT", "[0-9]{11}" },
            { "LT", "[0-9]{9}|[0-9]{12}" }, { "LU", "[0-9]{8}" }, { "LV", "[0-9]{11}" }, { "MT", "[0-9]{8}" },
            { "NL", "[0-9]{9}B[0-9]{2}" }, { "PL", "[0-9]{10}" }, { "PT", "[0-9]{9}" }, { "RO", "[0-9]{2,10}" },
            { "SE", "[0-9]{10}01" }, { "SI", "[0-9]{8}" }, { "SK", "[0-9]{10}" }
        };

        private static readonly Dictionary<string, Func<int[], string, bool>> Pruefziffer = new Dictionary<string, Func<int[], string, bool>>
        {
            { "AT", (z, n) => (10 - (z[0] + Quersumme(2 * z[1]) + z[2] + Quersumme(2 * z[3]) + z[4] + Quersumme(2 * z[5]) + z[6] + 4) % 10) % 10 == z[7] },
            { "BE", (z, n) => 97 - long.Parse(n.Substring(0, 8)) % 97 == int.Parse(n.Substring(8)) },
            { "DE", (z, n) => Mod11Mod10(z, 8) },
            { "DK", (z, n) => Gewichtet(z, 2, 7, 6, 5, 4, 3, 2, 1) % 11 == 0 },
            { "EE", (z, n) => (10 - Gewichtet(z, 3, 7, 1, 3, 7, 1, 3, 7) % 10) % 10 == z[8] },
            { "EL", (z, n) => Gewichtet(z, 256, 128, 64, 32, 16, 8, 4, 2) % 11 % 10 == z[8] },
            { "FI", (z, n) => Gewichtet(z, 7, 9, 10, 5, 8, 4, 2) % 11 != 1 && (11 - Gewichtet(z, 7, 9, 10, 5, 8, 4, 2) % 11) % 11 == z[7] },
            { "FR", (z, n) => n.Length < 11 || (12 + 3 * (long.Parse(n.Substring(2)) % 97)) % 97 == int.Parse(n.Substring(0, 2)) },
            { "HR", (z, n) => Mod11Mod10(z, 10) },
            { "HU", (z, n) => (10 - Gewichtet(z, 9, 7, 3, 1, 9, 7, 3) % 10) % 10 == z[7] },
            { "IT", (z, n) => Luhn(z) },
            { "LU", (z, n) => int.Parse(n.Substring(0, 6)) % 89 == int.Parse(n.Substring(6)) },
            { "NL", (z, n) => Gewichtet(z, 9, 8, 7, 6, 5, 4, 3, 2) % 11 == z[8] },
            { "PL", (z, n) => Gewichtet(z, 6, 5, 7, 2, 3, 4, 5, 6, 7) % 11 == z[9] },
            { "PT", (z, n) => (11 - Gewichtet(z, 9, 8, 7, 6, 5, 4, 3, 2) % 11) % 11 % 10 == z[8] },
            { "SE", (z, n) => Luhn(z.Take(10).ToArray()) },
            { "SI", (z, n) => z[0] != 0 && Gewichtet(z, 8, 7, 6, 5, 4, 3, 2) % 11 != 0 && (11 - Gewichtet(z, 8, 7, 6, 5, 4, 3, 2) % 11) % 10 == z[7] },
            { "SK", (z, n) => long.Parse(n) % 11 == 0 }
        };

        /// <summary>
        /// A number counts as valid here when its layout fits and, where a rule is listed, its
        /// check digit fits as well; VIES instead asks the member state's register, so a
        /// well-formed number that is not registered passes here but fails there.
        /// </summary>
        public static bool IstGueltig(string land, string nummer)
        {
            land = land.Trim().ToUpperInvariant();
            if (land == "GR")
            {
                land = "EL";
            }
            nummer = Regex.Replace(nummer.ToUpperInvariant(), "[ .\\-]", "");
            if (nummer.StartsWith(land))
            {
                nummer = nummer.Substring(land.Length);
            }

            string aufbau;
            if (!Aufbau.TryGetValue(land, out aufbau) || !Regex.IsMatch(nummer, "^(" + aufbau + ")$"))
            {
                return false;
            }
            Func<int[], string, bool> pruefung;
            if (!Pruefziffer.TryGetValue(land, out pruefung))
            {
                return true;
            }
            var ziffern = nummer.Where(char.IsDigit).Select(c => c - '0').ToArray();
            return pruefung(ziffern, new string(nummer.Where(char.IsDigit).ToArray()));
        }

        private static int Quersumme(int zahl)
        {
            return zahl / 10 + zahl % 10;
        }

        private static int Gewichtet(int[] ziffern, params int[] gewichte)
        {
            return gewichte.Select((gewicht, i) => gewicht * ziffern[i]).Sum();
        }

        /// <summary>
        ///     ISO 7064 MOD 11,10 über die ersten n Ziffern (DE, HR)
        /// </summary>
        private static bool Mod11Mod10(int[] ziffern, int n)
        {
            var produkt = 10;
            for (var i = 0; i < n; i++)
            {
                var summe = (ziffern[i] + produkt) % 10;
                produkt = (summe == 0 ? 10 : summe) * 2 % 11;
            }
            return (11 - produkt) % 10 == ziffern[n];
        }

        private static bool Luhn(int[] ziffern)
        {
            var summe = 0;
            for (var i = 0; i < ziffern.Length; i++)
            {
                var wert = (ziffern.Length - i) % 2 == 0 ? ziffern[i] * 2 : ziffern[i];
                summe += wert > 9 ? wert - 9 : wert;
            }
            return summe % 10 == 0;
        }
    }
}
