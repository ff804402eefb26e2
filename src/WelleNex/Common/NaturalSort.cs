/*
 * Compares two strings so that runs of digits count as numbers and all other characters compare
 * one at a time, ignoring case under the current culture; null counts as empty.
 */
using System;

namespace WelleNex.Common
{
    /// <summary>
    ///     Natürlicher Vergleich: Ziffernfolgen werden als Zahlen verglichen ("K2" vor "K10")
    /// </summary>
    public static class NaturalSort
    {
        public static int NatCompare(string left, string right)
        {
            left = left ?? "";
            right = right ?? "";
            int i = 0, j = 0;
            while (i < left.Length && j < right.Length)
            {
                if (char.IsDigit(left[i]) && char.IsDigit(right[j]))
                {
                    var startI = i;
                    var startJ = j;
                    while (i < left.Length && char.IsDigit(left[i])) i++;
                    while (j < right.Length && char.IsDigit(right[j])) j++;
                    // Leading zeros are dropped, so "007" and "7" compare equal and scanning goes
                    // on. The longer remaining run is the larger number: for "K2" against "K10"
                    // the lengths 1 and 2 give -1, so K2 sorts first.
                    var zahlLinks = left.Substring(startI, i - startI).TrimStart('0');
                    var zahlRechts = right.Substring(startJ, j - startJ).TrimStart('0');
                    var vergleich = zahlLinks.Length != zahlRechts.Length
                        ? zahlLinks.Length.CompareTo(zahlRechts.Length)
                        : string.CompareOrdinal(zahlLinks, zahlRechts);
                    if (vergleich != 0) return vergleich;
                }
                else
                {
                    var vergleich = string.Compare(left[i].ToString(), right[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (vergleich != 0) return vergleich;
                    i++;
                    j++;
                }
            }
            // When one string runs out first, the one with characters left sorts after it; "ab"
            // against "abc" compares 0 with 1.
            return (left.Length - i).CompareTo(right.Length - j);
        }
    }
}
