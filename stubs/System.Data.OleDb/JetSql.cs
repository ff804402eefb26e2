// Stand-in for System.Data.OleDb (Jet 4.0 provider, Windows-only): translates Jet SQL into SQLite SQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    /// <summary>
    /// Translates one Jet SQL statement into SQLite SQL by working on a token list. Lex splits the
    /// text into Tok values, and Translate drops trailing semicolons and throws on any semicolon
    /// left. It then rewrites the list in place, in this order: CREATE TABLE column definitions,
    /// placeholders into numbered $n parameters, Jet literals, operators and function names into
    /// jet_ functions, IN 'file' and [file].table references into aliases from the attach callback,
    /// TOP into LIMIT, and UPDATE with JOIN into UPDATE ... FROM. ALTER TABLE takes its own path
    /// and may yield several JetSteps. RebuildAlter and RebuildAdd steps carry table, column and
    /// definition but no SQL.
    /// </summary>
    internal enum TokKind { Space, Word, Ident, Str, Num, Param, Date, Op }

    internal enum StepKind { Sql, RebuildAlter, RebuildAdd }

    // Ident and Str hold the unquoted text; Name is the bare table name of an already qualified Word.
    internal sealed class Tok
    {
        public TokKind Kind;
        public string Text;
        public string Name;

        public Tok(TokKind kind, string text, string name = null)
        {
            Kind = kind;
            Text = text;
            Name = name ?? text;
        }

        public bool IsName => Kind == TokKind.Ident || (Kind == TokKind.Word && !JetSql.Keywords.Contains(Text));

        public bool IsWord(string word) => Kind == TokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);

        public bool IsOp(string op) => Kind == TokKind.Op && Text == op;

        public string Render() => Kind == TokKind.Ident ? JetSql.Quote(Text) : Kind == TokKind.Str ? "'" + Text.Replace("'", "''") + "'" : Text;
    }

    internal sealed class JetStep
    {
        public StepKind Kind;
        public string Sql;
        public string Table;
        public string Column;
        public string Definition;
        public bool ToBoolean;
        public int ParameterCount;
    }

    // One Jet statement becomes one or more SQLite steps; only the last one yields rows.
    internal static class JetSql
    {
        internal static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "GROUP", "ORDER", "BY", "HAVING", "INNER", "LEFT", "RIGHT", "OUTER", "JOIN", "ON",
            "AS", "AND", "OR", "NOT", "IN", "IS", "NULL", "SET", "UNION", "ALL", "DISTINCT", "BETWEEN", "LIKE", "INTO", "VALUES"
        };

        private static readonly Dictionary<string, string> Functions = new[]
        {
            "mid", "instr", "year", "month", "day", "hour", "minute", "second", "format", "datevalue", "cdate", "isnull",
            "now", "date", "nz", "len", "left", "right", "ucase", "lcase", "val", "cint", "clng", "cdbl", "cstr", "cbool",
            "int", "fix", "first", "last"
        }.ToDictionary(f => f, f => "jet_" + f, StringComparer.OrdinalIgnoreCase);

        private static readonly HashSet<string> CounterTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "COUNTER", "AUTOINCREMENT", "IDENTITY" };
        private static readonly HashSet<string> MemoTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "MEMO", "LONGTEXT", "LONGCHAR", "NOTE", "NTEXT" };
        private static readonly HashSet<string> TextTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "TEXT", "CHAR", "VARCHAR", "NVARCHAR", "NCHAR", "ALPHANUMERIC", "STRING", "LONGTEXT" };
        private static readonly HashSet<string> BoolTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "BIT", "YESNO", "BOOLEAN", "LOGICAL", "LOGICAL1" };

        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        public static string IsoDate(DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        private static readonly Regex Lexer = new Regex(
            @"\s+|'(?:[^']|'')*'?|""(?:[^""]|"""")*""?|\[[^\]]*\]?|`[^`]*`?|#[^#]*#?|(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?|@@\w+|[\p{L}_][\p{L}\p{N}_]*|\?|[@:$][\p{L}\p{N}_]+|<>|<=|>=|!=|\|\||==|.",
            RegexOptions.Compiled | RegexOptions.Singleline);

        // Jet treats "..." as a string literal; SQLite (sqliteMode) as an identifier.
        public static List<Tok> Lex(string sql, bool sqliteMode = false)
        {
            var toks = new List<Tok>();
            foreach (Match m in Lexer.Matches(sql))
            {
                string v = m.Value;
                char c = v[0];
                string inner = v.Length > 1 && v[v.Length - 1] == (c == '[' ? ']' : c) ? v.Substring(1, v.Length - 2) : v.Substring(1);
                toks.Add(char.IsWhiteSpace(c) ? new Tok(TokKind.Space, v)
                    : c == '\'' || (c == '"' && !sqliteMode) ? new Tok(TokKind.Str, inner.Replace(c.ToString() + c, c.ToString()))
                    : c == '"' ? new Tok(TokKind.Ident, inner.Replace("\"\"", "\""))
                    : c == '[' || c == '`' ? new Tok(TokKind.Ident, inner)
                    : c == '#' ? new Tok(TokKind.Date, inner)
                    : char.IsDigit(c) || (c == '.' && v.Length > 1) ? new Tok(TokKind.Num, v)
                    : char.IsLetter(c) || c == '_' || v.StartsWith("@@") ? new Tok(TokKind.Word, v)
                    : c == '?' || v.Length > 1 && (c == '@' || c == ':' || c == '$') ? new Tok(TokKind.Param, v)
                    : new Tok(TokKind.Op, v));
            }
            return toks;
        }

        public static string Render(IEnumerable<Tok> toks) => string.Concat(toks.Select(t => t.Render()));

        private static int NextSig(List<Tok> toks, int i) => i + 1 >= toks.Count ? -1 : toks.FindIndex(i + 1, t => t.Kind != TokKind.Space);

        private static int PrevSig(List<Tok> toks, int i) => i <= 0 ? -1 : toks.FindLastIndex(i - 1, t => t.Kind != TokKind.Space);

        private static Tok At(List<Tok> toks, int i) => i >= 0 && i < toks.Count ? toks[i] : new Tok(TokKind.Space, "");

        private static int Depth(Tok t) => t.IsOp("(") ? 1 : t.IsOp(")") ? -1 : 0;

        private static int MatchParen(List<Tok> toks, int open)
        {
            for (int i = open, depth = 0; i < toks.Count; i++)
            {
                if ((depth += Depth(toks[i])) == 0)
                {
                    return i;
                }
            }
            return toks.Count - 1;
        }

        // Splits at commas outside parentheses.
        public static List<List<Tok>> SplitTopLevel(List<Tok> toks, int from, int to)
        {
            var parts = new List<List<Tok>> { new List<Tok>() };
            for (int i = from, depth = 0; i < to; i++)
            {
                if ((depth += Depth(toks[i])) == 0 && toks[i].IsOp(","))
                {
                    parts.Add(new List<Tok>());
                }
                else
                {
                    parts[parts.Count - 1].Add(toks[i]);
                }
            }
            return parts;
        }

        public static int FindTopLevel(List<Tok> toks, int from, string word)
        {
            for (int i = from, depth = 0; i < toks.Count; i++)
            {
                if ((depth += Depth(toks[i])) == 0 && toks[i].IsWord(word))
                {
                    return i;
                }
            }
            return -1;
        }

        public static List<JetStep> Translate(string sql, Func<string, string> attach)
        {
            var toks = Lex(sql ?? "");
            int last = PrevSig(toks, toks.Count);
            while (last >= 0 && toks[last].IsOp(";"))
            {
                toks.RemoveRange(last, toks.Count - last);
                last = PrevSig(toks, toks.Count);
            }
            if (toks.Any(t => t.IsOp(";")))
            {
                throw new OleDbException("Characters found after end of SQL statement.", "3142");
            }
            int first = NextSig(toks, -1);
            if (first < 0)
            {
                throw new OleDbException("Invalid SQL statement; expected 'DELETE', 'INSERT', 'PROCEDURE', 'SELECT', or 'UPDATE'.", "3129");
            }
            int second = NextSig(toks, first);
            if (toks[first].IsWord("ALTER") && At(toks, second).IsWord("TABLE"))
            {
                return TranslateAlter(toks, NextSig(toks, second));
            }
            if (toks[first].IsWord("CREATE") && At(toks, second).IsWord("TABLE"))
            {
                TranslateCreate(toks);
            }
            int parameters = RewriteTokens(toks);
            ResolveExternal(toks, attach);
            MoveTopToLimit(toks);
            if (toks[first].IsWord("UPDATE"))
            {
                toks = RewriteUpdateJoin(toks);
            }
            return new List<JetStep> { new JetStep { Kind = StepKind.Sql, Sql = Render(toks), ParameterCount = parameters } };
        }

        // Token-level rewrites: placeholders, @@IDENTITY, dates, booleans, '&', functions, '/' (always floating in Jet), DELETE *.
        private static int RewriteTokens(List<Tok> toks)
        {
            int parameters = 0;
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                var prev = At(toks, PrevSig(toks, i));
                var next = At(toks, NextSig(toks, i));
                if (t.Kind == TokKind.Param)
                {
                    toks[i] = new Tok(TokKind.Word, "$" + (++parameters).ToString(CultureInfo.InvariantCulture));
                }
                else if (t.IsWord("@@IDENTITY"))
                {
                    toks[i] = new Tok(TokKind.Word, "last_insert_rowid()");
                }
                else if (t.Kind == TokKind.Date)
                {
                    toks[i] = new Tok(TokKind.Str, IsoDate(ParseDateLiteral(t.Text)));
                }
                else if ((t.IsWord("TRUE") || t.IsWord("FALSE")) && !prev.IsOp("."))
                {
                    toks[i] = new Tok(TokKind.Num, t.IsWord("TRUE") ? "-1" : "0");
                }
                else if (t.IsWord("DISTINCTROW"))
                {
                    // Jet's DISTINCTROW drops duplicates of whole underlying records and has no
                    // effect when the query reads only one table. DISTINCT here drops duplicates
                    // of the selected columns, so two different records with equal selected values
                    // become one row.
                    toks[i] = new Tok(TokKind.Word, "DISTINCT");
                }
                else if (t.IsOp("&") || (t.IsOp("+") && (prev.Kind == TokKind.Str || next.Kind == TokKind.Str)))
                {
                    // In Jet, & treats Null as an empty string, so 'a' & Null gives 'a'. SQLite's
                    // || gives NULL when either side is NULL. For +, that matches Jet's Null
                    // result.
                    toks[i] = new Tok(TokKind.Op, "||");
                }
                else if (t.Kind == TokKind.Word && next.IsOp("(") && !prev.IsOp(".") && Functions.TryGetValue(t.Text, out var jet))
                {
                    toks[i] = new Tok(TokKind.Word, jet);
                }
                else if (t.IsOp("/"))
                {
                    toks[i] = new Tok(TokKind.Op, "* 1.0 /");
                }
                else if (t.IsOp("*") && prev.IsWord("DELETE"))
                {
                    toks[i] = new Tok(TokKind.Space, "");
                }
            }
            return parameters;
        }

        private static DateTime ParseDateLiteral(string text)
        {
            string[] formats = { "M/d/yyyy", "M/d/yyyy H:m:s", "M/d/yyyy h:m:s tt", "M/d/yyyy H:m", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy/M/d" };
            if (DateTime.TryParseExact(text.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var d)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
            {
                return d;
            }
            throw new OleDbException("Syntax error in date in query expression '#" + text + "#'.", "3075");
        }

        // "FROM a, b IN 'x.mdb'" and "[x.mdb].t": the tables come from another file, attached under an alias.
        private static void ResolveExternal(List<Tok> toks, Func<string, string> attach)
        {
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                int dot = NextSig(toks, i);
                int table = NextSig(toks, dot);
                if (t.Kind == TokKind.Ident && LooksLikePath(t.Text) && At(toks, dot).IsOp(".") && At(toks, table).IsName)
                {
                    string name = toks[table].Kind == TokKind.Ident ? toks[table].Text : toks[table].Name;
                    toks[i] = new Tok(TokKind.Word, attach(t.Text) + "." + Quote(name), name);
                    toks.RemoveRange(i + 1, table - i);
                }
            }
            for (int i = 0; i < toks.Count; i++)
            {
                int path = NextSig(toks, i);
                if (!toks[i].IsWord("IN") || At(toks, path).Kind != TokKind.Str)
                {
                    continue;
                }
                string alias = attach(toks[path].Text);
                toks.RemoveRange(i, path - i + 1);
                int from = -1;
                for (int k = i - 1, depth = 0; k >= 0 && from < 0 && depth >= 0; k--)
                {
                    depth -= Depth(toks[k]);
                    from = depth == 0 && toks[k].IsWord("FROM") ? k : -1;
                }
                if (from >= 0)
                {
                    QualifyTables(toks, from, i, alias);
                }
                i = -1;
            }
        }

        private static bool LooksLikePath(string text) => text.Contains('\\') || text.Contains('/')
            || text.EndsWith(".mdb", StringComparison.OrdinalIgnoreCase) || text.EndsWith(".accdb", StringComparison.OrdinalIgnoreCase);

        private static void QualifyTables(List<Tok> toks, int from, int end, string alias)
        {
            var grouping = new Stack<bool>();
            Tok prev = toks[from];
            for (int k = from + 1; k < end; k++)
            {
                var t = toks[k];
                if (t.Kind == TokKind.Space)
                {
                    continue;
                }
                bool tablePos = prev.IsWord("FROM") || prev.IsWord("JOIN")
                    || (prev.IsOp(",") && (grouping.Count == 0 || grouping.Peek()))
                    || (prev.IsOp("(") && grouping.Count > 0 && grouping.Peek());
                if (t.IsOp("(") && At(toks, NextSig(toks, k)).IsWord("SELECT"))
                {
                    k = MatchParen(toks, k);
                    t = toks[k];
                }
                else if (t.IsOp("("))
                {
                    grouping.Push(tablePos);
                }
                else if (t.IsOp(")") && grouping.Count > 0)
                {
                    grouping.Pop();
                }
                else if (tablePos && t.IsName && t.Name == t.Text && !At(toks, NextSig(toks, k)).IsOp("."))
                {
                    toks[k] = new Tok(TokKind.Word, alias + "." + Quote(t.Text), t.Text);
                }
                prev = t;
            }
        }

        // SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n (at the end of that SELECT).
        private static void MoveTopToLimit(List<Tok> toks)
        {
            for (int i = toks.Count - 1; i >= 0; i--)
            {
                if (!toks[i].IsWord("SELECT"))
                {
                    continue;
                }
                int top = NextSig(toks, i);
                if (At(toks, top).IsWord("DISTINCT") || At(toks, top).IsWord("ALL"))
                {
                    top = NextSig(toks, top);
                }
                int count = NextSig(toks, top);
                if (!At(toks, top).IsWord("TOP") || At(toks, count).Kind != TokKind.Num)
                {
                    continue;
                }
                string n = toks[count].Text;
                toks.RemoveRange(top, count - top + 1);
                int end = i;
                for (int depth = 0; end < toks.Count; end++)
                {
                    if ((depth += Depth(toks[end])) < 0)
                    {
                        break;
                    }
                }
                // Jet's TOP n also returns every row that ties with the nth row in the ORDER BY.
                // LIMIT n here stops at exactly n rows.
                toks.Insert(end, new Tok(TokKind.Word, " LIMIT " + n));
            }
        }

        // UPDATE a [alias] INNER JOIN b [alias] ON cond SET x.c = y.d, ... [WHERE w]
        //   -> UPDATE target AS alias SET c = y.d, ... FROM other WHERE (cond) AND (w)
        private static List<Tok> RewriteUpdateJoin(List<Tok> toks)
        {
            int update = NextSig(toks, -1);
            int join = FindTopLevel(toks, update, "JOIN");
            int on = FindTopLevel(toks, update, "ON");
            int set = FindTopLevel(toks, update, "SET");
            if (join < 0 || on < join || set < on)
            {
                return toks;
            }
            int where = FindTopLevel(toks, set, "WHERE");
            int srcEnd = PrevSig(toks, join);
            if (toks[srcEnd].IsWord("INNER") || toks[srcEnd].IsWord("LEFT") || toks[srcEnd].IsWord("RIGHT"))
            {
                srcEnd = PrevSig(toks, srcEnd);
            }
            else if (toks[srcEnd].IsWord("OUTER"))
            {
                srcEnd = PrevSig(toks, PrevSig(toks, srcEnd));
            }
            var src1 = toks.GetRange(update + 1, srcEnd - update).Where(t => t.Kind != TokKind.Space).ToList();
            var src2 = toks.GetRange(join + 1, on - join - 1);
            var cond = toks.GetRange(on + 1, set - on - 1);
            int setEnd = where < 0 ? toks.Count : where;
            var assignments = SplitTopLevel(toks, set + 1, setEnd);
            string qualifier = null;
            var sets = new List<string>();
            foreach (var a in assignments)
            {
                int eq = a.FindIndex(t => t.IsOp("="));
                var lhs = a.Take(eq).Where(t => t.Kind != TokKind.Space).ToList();
                if (lhs.Count == 3 && lhs[1].IsOp("."))
                {
                    qualifier = qualifier ?? lhs[0].Text;
                }
                sets.Add(Quote(lhs[lhs.Count - 1].Text) + " = " + Render(a.Skip(eq + 1)).Trim());
            }
            var src2Sig = src2.Where(t => t.Kind != TokKind.Space).ToList();
            bool targetIsSecond = qualifier != null && !MatchesSource(src1, qualifier) && MatchesSource(src2Sig, qualifier);
            var target = targetIsSecond ? src2Sig : src1;
            string other = targetIsSecond ? Render(toks.GetRange(update + 1, srcEnd - update)) : Render(src2);
            string sql = "UPDATE " + target[0].Render() + (target.Count > 1 ? " AS " + Quote(target[target.Count - 1].Name) : "")
                + " SET " + string.Join(", ", sets) + " FROM " + other.Trim() + " WHERE (" + Render(cond).Trim() + ")"
                + (where >= 0 ? " AND (" + Render(toks.Skip(where + 1)).Trim() + ")" : "");
            return new List<Tok> { new Tok(TokKind.Word, sql) };
        }

        private static bool MatchesSource(List<Tok> src, string name) => src.Count > 0
            && (string.Equals(src[src.Count - 1].Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(src[0].Name, name, StringComparison.OrdinalIgnoreCase));

        private static void TranslateCreate(List<Tok> toks)
        {
            int open = toks.FindIndex(t => t.IsOp("("));
            if (open < 0)
            {
                return;
            }
            int close = MatchParen(toks, open);
            var parts = SplitTopLevel(toks, open + 1, close);
            bool counter = false;
            var defs = new List<string>();
            foreach (var part in parts)
            {
                var sig = part.FirstOrDefault(t => t.Kind != TokKind.Space);
                bool constraint = sig != null && (sig.IsWord("CONSTRAINT") || sig.IsWord("PRIMARY") || sig.IsWord("UNIQUE") || sig.IsWord("FOREIGN") || sig.IsWord("CHECK"));
                counter |= !constraint && part.Where(t => t.Kind != TokKind.Space).Skip(1).Take(1).Any(t => CounterTypes.Contains(t.Text));
                if (!constraint || !counter || !part.Any(t => t.IsWord("PRIMARY")))
                {
                    defs.Add(constraint ? Render(part) : ColumnDefinition(part));
                }
            }
            var body = new Tok(TokKind.Word, "(" + string.Join(",", defs) + ")");
            toks.RemoveRange(open, close - open + 1);
            toks.Insert(open, body);
        }

        // Jet column definition -> SQLite column definition (type names kept, affinity-safe).
        public static string ColumnDefinition(List<Tok> part)
        {
            var sig = part.Where(t => t.Kind != TokKind.Space).ToList();
            if (sig.Count < 2)
            {
                return Render(sig);
            }
            var sb = new StringBuilder(" ").Append(sig[0].Render()).Append(' ');
            int k = 2;
            string type = sig[1].Text;
            string size = "";
            if (k < sig.Count && sig[k].IsOp("("))
            {
                int close = MatchParen(sig, k);
                size = Render(sig.GetRange(k, close - k + 1));
                k = close + 1;
            }
            bool counter = CounterTypes.Contains(type);
            if (counter)
            {
                sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
            }
            else
            {
                sb.Append(MemoTypes.Contains(type) ? "LONGTEXT" : type).Append(size);
            }
            if ((TextTypes.Contains(type) || MemoTypes.Contains(type)) && !sig.Any(t => t.IsWord("COLLATE")))
            {
                // Jet compares text without regard to case. SQLite's NOCASE folds only the ASCII
                // letters A to Z, so here 'Ä' and 'ä' still compare as different.
                sb.Append(" COLLATE NOCASE");
            }
            for (; k < sig.Count; k++)
            {
                var t = sig[k];
                if (counter && (t.IsWord("CONSTRAINT") || t.IsWord("PRIMARY")))
                {
                    k += t.IsWord("CONSTRAINT") ? 3 : 1;
                }
                else if (t.IsWord("WITH") && k + 1 < sig.Count && (sig[k + 1].IsWord("COMPRESSION") || sig[k + 1].IsWord("COMP")))
                {
                    k++;
                }
                else if (t.IsWord("DEFAULT") && k + 3 < sig.Count && sig[k + 2].IsOp("(") && (sig[k + 1].IsWord("NOW") || sig[k + 1].IsWord("DATE")))
                {
                    sb.Append(sig[k + 1].IsWord("NOW") ? " DEFAULT (datetime('now','localtime'))" : " DEFAULT (date('now','localtime') || ' 00:00:00')");
                    k += 3;
                }
                else if (t.IsWord("TRUE") || t.IsWord("FALSE"))
                {
                    sb.Append(t.IsWord("TRUE") ? " -1" : " 0");
                }
                else
                {
                    sb.Append(' ').Append(t.Kind == TokKind.Date ? "'" + IsoDate(ParseDateLiteral(t.Text)) + "'" : t.Render());
                }
            }
            return sb.ToString();
        }

        public static bool IsBooleanType(string type) => BoolTypes.Contains(type.Trim().Split(' ', '(')[0]);

        private static List<JetStep> TranslateAlter(List<Tok> toks, int tableIndex)
        {
            string table = At(toks, tableIndex).Text;
            int action = NextSig(toks, tableIndex);
            int k = NextSig(toks, action);
            if (At(toks, k).IsWord("COLUMN"))
            {
                k = NextSig(toks, k);
            }
            var steps = new List<JetStep>();
            if (At(toks, action).IsWord("ADD") && !At(toks, k).IsWord("CONSTRAINT") && !At(toks, k).IsWord("PRIMARY"))
            {
                foreach (var part in SplitTopLevel(toks, k, toks.Count))
                {
                    string def = ColumnDefinition(part).Trim();
                    bool rebuild = def.Contains("DEFAULT (", StringComparison.OrdinalIgnoreCase);
                    steps.Add(rebuild
                        ? new JetStep { Kind = StepKind.RebuildAdd, Table = table, Definition = def }
                        : new JetStep { Kind = StepKind.Sql, Sql = "ALTER TABLE " + Quote(table) + " ADD COLUMN " + def });
                }
            }
            else if (At(toks, action).IsWord("ALTER") && k >= 0)
            {
                string def = ColumnDefinition(toks.GetRange(k, toks.Count - k)).Trim();
                string column = toks[k].Text;
                string type = def.Substring(toks[k].Render().Length).Trim();
                steps.Add(new JetStep { Kind = StepKind.RebuildAlter, Table = table, Column = column, Definition = type, ToBoolean = IsBooleanType(type) });
            }
            else if (At(toks, action).IsWord("DROP") && At(toks, k).IsName)
            {
                steps.Add(new JetStep { Kind = StepKind.Sql, Sql = "ALTER TABLE " + Quote(table) + " DROP COLUMN " + Quote(toks[k].Text) });
            }
            else
            {
                RewriteTokens(toks);
                steps.Add(new JetStep { Kind = StepKind.Sql, Sql = Render(toks) });
            }
            return steps;
        }
    }
}
