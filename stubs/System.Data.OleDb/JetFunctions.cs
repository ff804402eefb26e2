// Stand-in for System.Data.OleDb (Jet 4.0 provider, Windows-only): Jet functions and Jet value conventions on SQLite.
using System;
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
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

        private static object Arg(object[] a, int i)
        {
            return i < a.Length && a[i] != null && a[i] != DBNull.Value ? a[i] : null;
        }

        private static string Str(object[] a, int i)
        {
            var v = Arg(a, i);
            return v == null ? null : v is double d ? d.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static double? Num(object[] a, int i)
        {
            var v = Arg(a, i);
            if (v is long l)
            {
                return l;
            }
            if (v is double d)
            {
                return d;
            }
            return v is string s && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : (double?)null;
        }

        private static object Mid(string s, int start, int? length)
        {
            if (start < 1 || length < 0)
            {
                throw new ArgumentException("Invalid procedure call or argument (Mid).");
            }
            if (start > s.Length)
            {
                return "";
            }
            int len = Math.Min(length ?? int.MaxValue, s.Length - start + 1);
            return s.Substring(start - 1, len);
        }

        private static object InStr(object[] a)
        {
            int offset = a.Length > 2 ? 1 : 0;
            int start = offset == 1 ? (int)(Num(a, 0) ?? 1) : 1;
            string s = Str(a, offset);
            string find = Str(a, offset + 1);
            if (s == null || find == null)
            {
                return null;
            }
            if (start > s.Length)
            {
                return 0L;
            }
            return (long)(s.IndexOf(find, Math.Max(start, 1) - 1, StringComparison.OrdinalIgnoreCase) + 1);
        }

        private static object DatePart(object[] a, Func<DateTime, int> part)
        {
            return ToDate(Arg(a, 0)) is DateTime d ? (object)(long)part(d) : null;
        }

        private static object Val(string s)
        {
            if (s == null)
            {
                return 0L;
            }
            var sb = new StringBuilder();
            foreach (char ch in s.Replace(" ", "").Replace("\t", ""))
            {
                if (char.IsDigit(ch) || (ch == '.' && !sb.ToString().Contains('.')) || ((ch == '-' || ch == '+') && sb.Length == 0))
                {
                    sb.Append(ch);
                }
                else
                {
                    break;
                }
            }
            double.TryParse(sb.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d);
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
            switch ((fmt ?? "General Date").ToLowerInvariant())
            {
                case "general date":
                    return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "d" : "G", culture);
                case "long date":
                    return d.ToString("D", culture);
                case "medium date":
                    return d.ToString("dd-MMM-yy", culture);
                case "short date":
                    return d.ToString("d", culture);
                case "long time":
                    return d.ToString("T", culture);
                case "medium time":
                    return d.ToString("hh:mm tt", culture);
                case "short time":
                    return d.ToString("HH:mm", culture);
            }
            return d.ToString(JetDateFormat(fmt), culture);
        }

        private static string JetDateFormat(string fmt)
        {
            var sb = new StringBuilder();
            bool afterHour = false;
            string[] tokens = { "yyyy", "yy", "mmmm", "mmm", "mm", "m", "dddd", "ddd", "dd", "d", "hh", "h", "nn", "n", "ss", "s", "am/pm", "ampm" };
            for (int i = 0; i < fmt.Length;)
            {
                string token = null;
                foreach (var t in tokens)
                {
                    if (string.Compare(fmt, i, t, 0, t.Length, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        token = t;
                        break;
                    }
                }
                if (token == null)
                {
                    char ch = fmt[i++];
                    sb.Append(ch == '/' || ch == ':' ? ch.ToString() : "\\" + ch);
                    continue;
                }
                i += token.Length;
                string net = token;
                switch (token)
                {
                    case "mmmm": net = "MMMM"; break;
                    case "mmm": net = "MMM"; break;
                    case "mm": net = afterHour ? "mm" : "MM"; break;
                    case "m": net = afterHour ? "m" : "M"; break;
                    case "hh": net = "HH"; break;
                    case "h": net = "H"; break;
                    case "nn": net = "mm"; break;
                    case "n": net = "m"; break;
                    case "am/pm":
                    case "ampm": net = "tt"; break;
                }
                afterHour = token[0] == 'h';
                sb.Append(net);
            }
            return sb.Length == 1 ? "%" + sb : sb.ToString();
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
                case string s:
                    if (DateTime.TryParseExact(s.Trim(), IsoFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var r)
                        || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out r)
                        || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out r))
                    {
                        return r;
                    }
                    return null;
            }
            return null;
        }

        public static bool IsIsoDateTime(string s)
        {
            return s.Length == 19 && s[4] == '-' && s[7] == '-' && s[10] == ' ' && s[13] == ':' && s[16] == ':'
                && DateTime.TryParseExact(s, IsoFormats[0], CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
        }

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
