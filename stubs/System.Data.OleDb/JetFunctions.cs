// Stand-in for System.Data.OleDb (Jet 4.0 provider, Windows-only): Jet functions and Jet value conventions on SQLite.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Gives SQLite the Jet functions that translated SQL calls. Register adds scalar functions and
    /// the First and Last aggregates under jet_ names to one SqliteConnection, so it has to run on
    /// each connection before such SQL does. Arguments go through Arg, Str and Num, which turn SQL
    /// NULL and DBNull into null, so most functions return null for a null argument. ToDate reads
    /// dates from DateTime, OLE Automation serial numbers or text, and they are written back as ISO
    /// text through JetSql.IsoDate. ToStorage brings parameter values into the same form, with
    /// booleans as -1 and 0.
    /// </summary>
    internal static class JetFunctions
    {
        private static readonly string[] IsoFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm" };

        public static void Register(SqliteConnection c)
        {
            Add(c, "jet_mid", a => Str(a, 0) == null || Num(a, 1) == null ? null : Mid(Str(a, 0), (int)Num(a, 1), a.Length > 2 ? (int?)Num(a, 2) : null));
            Add(c, "jet_instr", InStr);
            Add(c, "jet_year", a => DatePart(a, d => d.Year));
            Add(c, "jet_month", a => DatePart(a, d => d.Month));
            Add(c, "jet_day", a => DatePart(a, d => d.Day));
            Add(c, "jet_hour", a => DatePart(a, d => d.Hour));
            Add(c, "jet_minute", a => DatePart(a, d => d.Minute));
            Add(c, "jet_second", a => DatePart(a, d => d.Second));
            Add(c, "jet_format", a => Format(Arg(a, 0), a.Length > 1 ? Str(a, 1) : null));
            Add(c, "jet_datevalue", a => ToDate(Arg(a, 0)) is DateTime d ? JetSql.IsoDate(d.Date) : null);
            Add(c, "jet_cdate", a => ToDate(Arg(a, 0)) is DateTime d ? JetSql.IsoDate(d) : null);
            Add(c, "jet_isnull", a => Arg(a, 0) == null ? -1L : 0L);
            Add(c, "jet_now", a => JetSql.IsoDate(DateTime.Now));
            Add(c, "jet_date", a => JetSql.IsoDate(DateTime.Today));
            Add(c, "jet_nz", a => Arg(a, 0) ?? (a.Length > 1 ? Arg(a, 1) : 0L));
            Add(c, "jet_len", a => Str(a, 0)?.Length);
            Add(c, "jet_left", a => Str(a, 0) == null ? null : Str(a, 0).Substring(0, Math.Min(Str(a, 0).Length, (int)(Num(a, 1) ?? 0))));
            Add(c, "jet_right", a => Str(a, 0) == null ? null : Str(a, 0).Substring(Math.Max(0, Str(a, 0).Length - (int)(Num(a, 1) ?? 0))));
            Add(c, "jet_ucase", a => Str(a, 0)?.ToUpper(CultureInfo.CurrentCulture));
            Add(c, "jet_lcase", a => Str(a, 0)?.ToLower(CultureInfo.CurrentCulture));
            Add(c, "jet_val", a => Val(Str(a, 0)));
            // CInt here has no range check and returns a 64-bit value, so CInt(40000) gives 40000.
            // Jet raises an overflow error instead, because its CInt result is a 16-bit Integer.
            Add(c, "jet_cint", a => Num(a, 0) is double d ? (object)(long)Math.Round(d, MidpointRounding.ToEven) : null);
            Add(c, "jet_clng", a => Num(a, 0) is double d ? (object)(long)Math.Round(d, MidpointRounding.ToEven) : null);
            Add(c, "jet_cdbl", a => Num(a, 0));
            Add(c, "jet_cstr", a => Str(a, 0));
            Add(c, "jet_cbool", a => Num(a, 0) is double d ? (object)(d != 0 ? -1L : 0L) : null);
            Add(c, "jet_int", a => Num(a, 0) is double d ? (object)(long)Math.Floor(d) : null);
            Add(c, "jet_fix", a => Num(a, 0) is double d ? (object)(long)Math.Truncate(d) : null);
            c.CreateAggregate("jet_first", (Seen: false, Value: (object)null), (acc, a) => acc.Seen ? acc : (true, Arg(a, 0)), acc => acc.Value);
            c.CreateAggregate("jet_last", (Seen: false, Value: (object)null), (acc, a) => (true, Arg(a, 0)), acc => acc.Value);
        }

        private static void Add(SqliteConnection c, string name, Func<object[], object> f)
        {
            c.CreateFunction(name, f);
        }

        private static object Arg(object[] a, int i) => i < a.Length && a[i] != null && a[i] != DBNull.Value ? a[i] : null;

        private static string Str(object[] a, int i) => Arg(a, i) is double d ? d.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(Arg(a, i), CultureInfo.InvariantCulture);

        private static double? Num(object[] a, int i) => Arg(a, i) is long l ? l : Arg(a, i) is double d ? d
            : Arg(a, i) is string s && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : (double?)null;

        private static object DatePart(object[] a, Func<DateTime, int> part) => ToDate(Arg(a, 0)) is DateTime d ? (object)(long)part(d) : null;

        private static object Mid(string s, int start, int? length)
        {
            if (start < 1 || length < 0)
            {
                throw new ArgumentException("Invalid procedure call or argument (Mid).");
            }
            return start > s.Length ? "" : s.Substring(start - 1, Math.Min(length ?? int.MaxValue, s.Length - start + 1));
        }

        // InStr([start,] text, find): 1-based position, 0 when not found, case-insensitive like Jet's text compare.
        private static object InStr(object[] a)
        {
            int offset = a.Length > 2 ? 1 : 0;
            int start = Math.Max(1, offset == 1 ? (int)(Num(a, 0) ?? 1) : 1);
            string s = Str(a, offset);
            string find = Str(a, offset + 1);
            if (s == null || find == null)
            {
                return null;
            }
            return start > s.Length ? 0L : (long)(s.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
        }

        private static object Val(string s)
        {
            var m = Regex.Match((s ?? "").Replace(" ", "").Replace("\t", ""), @"^[+-]?(\d+\.?\d*|\.\d+)");
            double.TryParse(m.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var d);
            return d == Math.Floor(d) && Math.Abs(d) < long.MaxValue ? (object)(long)d : d;
        }

        // Jet's Format(): named formats, Jet date tokens (mm = month, nn = minutes) or .NET number formats.
        private static object Format(object value, string fmt)
        {
            if (value == null)
            {
                return null;
            }
            var culture = CultureInfo.CurrentCulture;
            if (fmt != null && (fmt.Contains('#') || fmt.Contains('0')) && double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                return number.ToString(fmt, culture);
            }
            if (!(ToDate(value) is DateTime d))
            {
                return Convert.ToString(value, culture);
            }
            var named = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                ["General Date"] = d.TimeOfDay == TimeSpan.Zero ? "d" : "G", ["Long Date"] = "D", ["Short Date"] = "d", ["Long Time"] = "T", ["Short Time"] = "HH:mm"
            };
            return d.ToString(named.TryGetValue(fmt ?? "General Date", out var net) ? net : JetDateFormat(fmt), culture);
        }

        // Jet date format -> .NET: mm/m after an hour are minutes, nn/n always; other characters are literal.
        private static string JetDateFormat(string fmt)
        {
            bool afterHour = false;
            string result = Regex.Replace(fmt, "yyyy|yy|mmmm|mmm|mm|m|dddd|ddd|dd|d|hh|h|nn|n|ss|s|am/pm|[^/:]", m =>
            {
                string t = m.Value.ToLowerInvariant();
                string net = t == "mmmm" || t == "mmm" || ((t == "mm" || t == "m") && !afterHour) ? t.ToUpperInvariant()
                    : t[0] == 'h' ? t.ToUpperInvariant() : t[0] == 'n' ? t.Replace('n', 'm') : t == "am/pm" ? "tt"
                    : t.Length == 1 && !"ymdhns".Contains(t) ? "\\" + m.Value : t;
                afterHour = t[0] == 'h' || (afterHour && !char.IsLetter(t[0]));
                return net;
            }, RegexOptions.IgnoreCase);
            return result.Length == 1 ? "%" + result : result;
        }

        public static DateTime? ToDate(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case DateTime dt:
                    return dt;
                case long l:
                    return DateTime.FromOADate(l);
                case double d:
                    return DateTime.FromOADate(d);
                case string s when DateTime.TryParseExact(s.Trim(), IsoFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var r)
                    || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out r)
                    || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out r):
                    return r;
            }
            return null;
        }

        public static bool IsIsoDateTime(string s) => s.Length == 19 && s[4] == '-' && s[10] == ' '
            && DateTime.TryParseExact(s, IsoFormats[0], CultureInfo.InvariantCulture, DateTimeStyles.None, out _);

        // Parameter values as Jet stores them: dates as ISO text, booleans -1/0, decimals as double.
        public static object ToStorage(object value)
        {
            var culture = CultureInfo.CurrentCulture;
            switch (value)
            {
                case null:
                    return DBNull.Value;
                case DBNull _:
                    return DBNull.Value;
                case bool b:
                    return b ? -1L : 0L;
                case DateTime d:
                    return JetSql.IsoDate(d);
                case DateTimeOffset o:
                    return JetSql.IsoDate(o.LocalDateTime);
                case decimal m:
                    return (double)m;
                case char ch:
                    return ch.ToString();
                case Enum e:
                    return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                case TimeSpan t:
                    return t.ToString();
                case string s:
                    if (s.Length >= 6 && s.Contains(culture.DateTimeFormat.DateSeparator)
                        && DateTime.TryParseExact(s.Trim(), new[] { "G", "g", "d" }, culture, DateTimeStyles.None, out var parsed))
                    {
                        return JetSql.IsoDate(parsed);
                    }
                    return s;
            }
            return value;
        }
    }
}
