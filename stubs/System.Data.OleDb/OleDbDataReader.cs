// Stand-in for System.Data.OleDb (Jet 4.0 provider, Windows-only): buffered results typed as Jet types them, and the data adapter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly string[] _names;
        private readonly string[] _declared;
        private readonly Type[] _types;
        /// <summary>
        /// Load reads every row into memory before the reader is returned, while the OleDb reader
        /// fetches rows from the provider as Read advances.
        /// </summary>
        private readonly List<object[]> _rows;
        private readonly int _recordsAffected;
        private int _index = -1;
        private bool _closed;

        internal OleDbDataReader(string[] names, string[] declared, List<object[]> rows, int recordsAffected, Type[] types)
        {
            _names = names;
            _declared = declared;
            _rows = rows;
            _recordsAffected = recordsAffected;
            _types = types;
        }

        internal OleDbConnection ConnectionToClose { get; set; }

        // Runs the command and keeps all rows: column types come from the declared column type, else from the values.
        internal static OleDbDataReader Load(SqliteCommand cmd, SqliteConnection connection)
        {
            using (var r = cmd.ExecuteReader())
            {
                int n = r.FieldCount;
                var names = Enumerable.Range(0, n).Select(r.GetName).ToArray();
                var rows = new List<object[]>();
                while (r.Read())
                {
                    var row = new object[n];
                    r.GetValues(row);
                    rows.Add(row);
                }
                var declared = DeclaredTypes(connection, cmd.CommandText, n);
                AggregateTypes(connection, cmd.CommandText, declared);
                var types = new Type[n];
                for (int i = 0; i < n; i++)
                {
                    types[i] = ClrType(declared[i]) ?? InferType(rows, i);
                    foreach (var row in rows)
                    {
                        row[i] = ToClr(row[i], types[i]);
                    }
                }
                return new OleDbDataReader(names, declared, rows, r.RecordsAffected, types);
            }
        }

        private static string[] DeclaredTypes(SqliteConnection connection, string sql, int n)
        {
            var result = new string[n];
            if (n > 0 && raw.sqlite3_prepare_v2(connection.Handle, sql, out sqlite3_stmt stmt) == raw.SQLITE_OK)
            {
                using (stmt)
                {
                    for (int i = 0; i < n && i < raw.sqlite3_column_count(stmt); i++)
                    {
                        result[i] = raw.sqlite3_column_decltype(stmt, i).utf8_to_string();
                    }
                }
            }
            return result;
        }

        private static readonly HashSet<string> Aggregates = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "sum", "min", "max", "jet_first", "jet_last" };

        // Jet types Sum/Min/Max/First/Last of a column as that column, also when no row comes back.
        private static void AggregateTypes(SqliteConnection connection, string sql, string[] declared)
        {
            var toks = JetSql.Lex(sql, true);
            int select = toks.FindIndex(t => t.IsWord("SELECT"));
            int from = select < 0 ? -1 : JetSql.FindTopLevel(toks, select + 1, "FROM");
            if (from < 0)
            {
                return;
            }
            int end = new[] { "WHERE", "GROUP", "HAVING", "ORDER", "LIMIT", "UNION" }.Select(w => JetSql.FindTopLevel(toks, from, w)).Where(i => i > 0).DefaultIfEmpty(toks.Count).Min();
            string source = JetSql.Render(toks.GetRange(from, end - from));
            var items = JetSql.SplitTopLevel(toks, select + 1, from);
            for (int i = 0; i < items.Count && i < declared.Length; i++)
            {
                var sig = items[i].Where(t => t.Kind != TokKind.Space && !t.IsWord("DISTINCT")).ToList();
                int close = sig.FindIndex(t => t.IsOp(")"));
                if (declared[i] == null && sig.Count > 3 && sig[0].Kind == TokKind.Word && Aggregates.Contains(sig[0].Text) && sig[1].IsOp("(")
                    && close > 2 && close <= 5 && sig.Skip(2).Take(close - 2).All(t => t.IsName || t.IsOp(".")) && sig.Skip(close + 1).All(t => t.IsWord("AS") || t.IsName))
                {
                    declared[i] = DeclaredTypes(connection, "SELECT " + JetSql.Render(sig.GetRange(2, close - 2)) + " " + source, 1)[0];
                }
            }
        }

        private static readonly Dictionary<string, Type> JetTypes = new (string Names, Type Type)[]
        {
            ("INTEGER INT LONG COUNTER AUTOINCREMENT INTEGER4", typeof(int)), ("SMALLINT SHORT INTEGER2", typeof(short)), ("BYTE TINYINT INTEGER1", typeof(byte)),
            ("BIT YESNO BOOLEAN LOGICAL LOGICAL1", typeof(bool)), ("DATETIME DATE TIME TIMESTAMP", typeof(DateTime)), ("DOUBLE FLOAT FLOAT8 REAL NUMBER", typeof(double)),
            ("SINGLE FLOAT4 IEEESINGLE", typeof(float)), ("DECIMAL NUMERIC DEC CURRENCY MONEY", typeof(decimal)),
            ("BINARY VARBINARY LONGBINARY OLEOBJECT IMAGE GENERAL BLOB", typeof(byte[]))
        }.SelectMany(e => e.Names.Split(' ').Select(n => (Name: n, e.Type))).ToDictionary(e => e.Name, e => e.Type, StringComparer.OrdinalIgnoreCase);

        // Declared Jet type -> .NET type as Jet returns it; null when there is no declared type (an expression).
        internal static Type ClrType(string declared)
        {
            if (string.IsNullOrWhiteSpace(declared))
            {
                return null;
            }
            string t = declared.Trim().Split(' ', '(')[0].ToUpperInvariant();
            return JetTypes.TryGetValue(t, out var type) ? type : t.Contains("INT") ? typeof(int) : t.Contains("DOUB") || t.Contains("FLOA") ? typeof(double) : typeof(string);
        }

        private static Type InferType(List<object[]> rows, int i)
        {
            bool anyLong = false, anyDouble = false, anyText = false, anyBlob = false, allIso = true, fitsInt = true;
            foreach (var row in rows)
            {
                switch (row[i])
                {
                    case long l:
                        anyLong = true;
                        fitsInt &= l >= int.MinValue && l <= int.MaxValue;
                        break;
                    case double _:
                        anyDouble = true;
                        break;
                    case string s:
                        anyText = true;
                        allIso &= JetFunctions.IsIsoDateTime(s);
                        break;
                    case byte[] _:
                        anyBlob = true;
                        break;
                }
            }
            bool anyNumber = anyLong || anyDouble;
            if (anyBlob)
            {
                return anyNumber || anyText ? typeof(object) : typeof(byte[]);
            }
            if (anyText)
            {
                return anyNumber || !allIso ? typeof(string) : typeof(DateTime);
            }
            return anyDouble ? typeof(double) : anyLong ? (fitsInt ? typeof(int) : typeof(long)) : typeof(object);
        }

        private static object ToClr(object v, Type type)
        {
            if (v == null || v is DBNull)
            {
                return DBNull.Value;
            }
            try
            {
                if (type == typeof(object) || type == v.GetType())
                {
                    return v;
                }
                if (type == typeof(bool))
                {
                    return v is string s ? (bool.TryParse(s, out var b) ? b : double.Parse(s, Inv) != 0) : Convert.ToDouble(v, Inv) != 0;
                }
                if (type == typeof(DateTime))
                {
                    return (object)JetFunctions.ToDate(v) ?? v;
                }
                if (type == typeof(string))
                {
                    return v is double d ? d.ToString("R", Inv) : v is byte[] bytes ? Encoding.UTF8.GetString(bytes) : Convert.ToString(v, Inv);
                }
                if (type == typeof(byte[]))
                {
                    return v is string text ? Encoding.UTF8.GetBytes(text) : v;
                }
                return Convert.ChangeType(v, type, Inv);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                // A value that cannot be converted keeps its SQLite type, so in this stub GetValue
                // can return a type other than GetFieldType, which the OleDb reader does not do.
                return v;
            }
        }

        public override int Depth => 0;

        public override int FieldCount => _names.Length;

        public override bool HasRows => _rows.Count > 0;

        public override bool IsClosed => _closed;

        public override int RecordsAffected => _recordsAffected;

        public override object this[int ordinal] => GetValue(ordinal);

        public override object this[string name] => GetValue(GetOrdinal(name));

        public override bool Read()
        {
            if (_closed)
            {
                throw new InvalidOperationException("Invalid attempt to call Read when reader is closed.");
            }
            _index = Math.Min(_index + 1, _rows.Count);
            return _index < _rows.Count;
        }

        /// <summary>
        /// This always reports that no further result set exists, whereas the OleDb reader moves on
        /// when the provider returns several.
        /// </summary>
        public override bool NextResult()
        {
            _index = _rows.Count;
            return false;
        }

        public override void Close()
        {
            if (!_closed)
            {
                _closed = true;
                ConnectionToClose?.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        public override string GetName(int ordinal) => _names[ordinal];

        // Jet column names are case-insensitive; a missing one throws IndexOutOfRangeException.
        public override int GetOrdinal(string name)
        {
            int i = Array.IndexOf(_names, name);
            i = i >= 0 ? i : Array.FindIndex(_names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            return i >= 0 ? i : throw new IndexOutOfRangeException(name);
        }

        public override Type GetFieldType(int ordinal) => _types[ordinal];

        /// <summary>
        /// This gives the declared Jet type text or the .NET type name, not the DBTYPE_ names that
        /// the OleDb reader returns.
        /// </summary>
        public override string GetDataTypeName(int ordinal) => _declared[ordinal] ?? _types[ordinal].Name;

        public override object GetValue(int ordinal)
        {
            if (_closed || _index < 0 || _index >= _rows.Count)
            {
                throw new InvalidOperationException("No data exists for the row/column.");
            }
            return _rows[_index][ordinal];
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
            {
                values[i] = GetValue(i);
            }
            return n;
        }

        public override bool IsDBNull(int ordinal) => GetValue(ordinal) is DBNull;

        /// <summary>
        /// The typed getters convert through Convert, so GetInt32 on a double column rounds here,
        /// while the OleDb reader throws InvalidCastException when the column's type differs.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal), Inv);

        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal), Inv);

        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal), Inv);

        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal), Inv);

        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal), Inv);

        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal), Inv);

        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal), Inv);

        public override Guid GetGuid(int ordinal) => GetValue(ordinal) is byte[] b ? new Guid(b) : Guid.Parse(GetString(ordinal));

        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal), Inv);

        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal), Inv);

        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal), Inv);

        public override string GetString(int ordinal) => Convert.ToString(GetValue(ordinal), Inv);

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var data = (byte[])GetValue(ordinal);
            int count = buffer == null ? data.Length : (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            if (buffer != null)
            {
                Array.Copy(data, dataOffset, buffer, bufferOffset, count);
            }
            return count;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var data = GetString(ordinal);
            int count = buffer == null ? data.Length : (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            if (buffer != null)
            {
                data.CopyTo((int)dataOffset, buffer, bufferOffset, count);
            }
            return count;
        }

        public override IEnumerator GetEnumerator() => new DbEnumerator(this, false);

        // What DataTable.Load reads: names and types as GetName/GetFieldType give them, no keys.
        public override DataTable GetSchemaTable()
        {
            // Only these twelve columns are filled, with ColumnSize -1, IsKey and IsUnique false
            // and no base table name, while the OleDb reader can report sizes, keys and base
            // tables from the provider.
            var schema = new DataTable("SchemaTable");
            var columns = new (string Name, Type Type)[]
            {
                (SchemaTableColumn.ColumnName, typeof(string)), (SchemaTableColumn.ColumnOrdinal, typeof(int)), (SchemaTableColumn.ColumnSize, typeof(int)),
                (SchemaTableColumn.DataType, typeof(Type)), (SchemaTableColumn.IsLong, typeof(bool)), (SchemaTableColumn.AllowDBNull, typeof(bool)),
                (SchemaTableOptionalColumn.IsReadOnly, typeof(bool)), (SchemaTableColumn.IsUnique, typeof(bool)), (SchemaTableColumn.IsKey, typeof(bool)),
                (SchemaTableOptionalColumn.IsAutoIncrement, typeof(bool)), (SchemaTableColumn.BaseTableName, typeof(string)), (SchemaTableColumn.BaseColumnName, typeof(string))
            };
            foreach (var c in columns)
            {
                schema.Columns.Add(c.Name, c.Type);
            }
            for (int i = 0; i < FieldCount; i++)
            {
                schema.Rows.Add(_names[i], i, -1, _types[i], _types[i] == typeof(byte[]), true, false, false, false, false, DBNull.Value, _names[i]);
            }
            return schema;
        }
    }

    /// <summary>
    /// Only SelectCommand is retyped as OleDbCommand; the library class also exposes InsertCommand,
    /// UpdateCommand and DeleteCommand as OleDbCommand and raises RowUpdating and RowUpdated
    /// events.
    /// </summary>
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new OleDbConnection(selectConnectionString))
        {
        }

        public new OleDbCommand SelectCommand
        {
            get => (OleDbCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }
    }
}
