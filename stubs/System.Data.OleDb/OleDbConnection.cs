// Stand-in for System.Data.OleDb (Jet 4.0 provider, Windows-only): hands on to Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : DbConnection
    {
        private readonly Dictionary<string, string> _attached = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string _connectionString = "";
        private string _dataSource = "";
        private SqliteConnection _inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner => _inner;

        internal SqliteTransaction CurrentTransaction { get; set; }

        internal bool PartialBulkOps { get; private set; }

        public override string ConnectionString
        {
            get => _connectionString;
            set
            {
                if (_inner != null)
                {
                    throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                }
                // Only Data Source and the partial bulk ops keyword are read. A missing Provider
                // keyword is accepted here, while System.Data.OleDb rejects a connection string
                // that names no provider. Every other keyword, such as Mode or a password, is
                // ignored.
                var builder = new DbConnectionStringBuilder { ConnectionString = value ?? "" };
                _connectionString = value ?? "";
                _dataSource = builder.TryGetValue("Data Source", out var ds) ? Convert.ToString(ds) : "";
                PartialBulkOps = builder.TryGetValue("Jet OLEDB:Global Partial Bulk Ops", out var bulk) && Convert.ToString(bulk).Trim() == "1";
            }
        }

        public override string Database => "";

        public override string DataSource => _dataSource;

        /// <summary>
        /// A fixed string is returned even while the connection is closed; System.Data.OleDb throws
        /// InvalidOperationException when ServerVersion is read on a closed connection.
        /// </summary>
        public override string ServerVersion => "04.00.0000";

        public override ConnectionState State => _inner == null ? ConnectionState.Closed : ConnectionState.Open;

        public override void Open()
        {
            if (_inner != null)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            if (string.IsNullOrEmpty(_dataSource) || !File.Exists(_dataSource))
            {
                throw new OleDbException("Could not find file '" + _dataSource + "'.", "3024");
            }
            var builder = new SqliteConnectionStringBuilder { DataSource = _dataSource, Pooling = false, Mode = SqliteOpenMode.ReadWrite };
            var inner = new SqliteConnection(builder.ToString());
            try
            {
                inner.Open();
                using (var check = new SqliteCommand("PRAGMA schema_version", inner))
                {
                    check.ExecuteScalar();
                }
            }
            catch (SqliteException e)
            {
                inner.Dispose();
                throw OleDbException.From(e);
            }
            JetFunctions.Register(inner);
            _inner = inner;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (_inner == null)
            {
                return;
            }
            CurrentTransaction?.Dispose();
            CurrentTransaction = null;
            _inner.Dispose();
            _inner = null;
            _attached.Clear();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException("Jet databases cannot be changed on an open connection.");

        public new OleDbTransaction BeginTransaction() => (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);

        public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel) => (OleDbTransaction)BeginDbTransaction(isolationLevel);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            RequireOpen();
            if (CurrentTransaction != null)
            {
                throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            }
            // The isolation level is only recorded on the returned OleDbTransaction, as
            // ReadCommitted when Unspecified. The SQLite transaction always starts with SQLite's
            // own default behaviour, whereas System.Data.OleDb passes the level to the provider.
            CurrentTransaction = _inner.BeginTransaction();
            return new OleDbTransaction(this, CurrentTransaction, isolationLevel);
        }

        public new OleDbCommand CreateCommand() => new OleDbCommand { Connection = this };

        protected override DbCommand CreateDbCommand() => CreateCommand();

        internal void RequireOpen()
        {
            if (_inner == null)
            {
                throw new InvalidOperationException("The connection has been disabled or is not open. The connection's current state is closed.");
            }
        }

        // Jet "IN 'file.mdb'" / "[file.mdb].table": the file is attached under an alias of its own.
        internal string Attach(string path)
        {
            if (_attached.TryGetValue(path, out var alias))
            {
                return alias;
            }
            if (!File.Exists(path))
            {
                throw new OleDbException("Could not find file '" + path + "'.", "3024");
            }
            alias = "ext" + (_attached.Count + 1);
            Query("ATTACH DATABASE $1 AS " + alias, path);
            _attached[path] = alias;
            return alias;
        }

        // Tables: column 2 is TABLE_NAME, restriction 3 the type ("TABLE"); Columns: TABLE_NAME and COLUMN_NAME, restriction 3 the column.
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            RequireOpen();
            if (schema != OleDbSchemaGuid.Tables && schema != OleDbSchemaGuid.Columns)
            {
                // Only the Tables and Columns schema rowsets are answered. System.Data.OleDb
                // accepts the other OleDbSchemaGuid values, such as Indexes, Primary_Keys or
                // Procedures, which this stub neither defines nor serves.
                throw new ArgumentException("The schema GUID is not supported by the Jet stand-in: " + schema);
            }
            string Restriction(int i) => restrictions != null && i < restrictions.Length && restrictions[i] != null && restrictions[i] != DBNull.Value ? restrictions[i].ToString() : null;
            bool Matches(int i, string value) => Restriction(i) == null || string.Equals(Restriction(i), value, StringComparison.OrdinalIgnoreCase);
            var tables = Query("SELECT name, CASE WHEN name LIKE 'sqlite!_%' ESCAPE '!' THEN 'SYSTEM TABLE' ELSE upper(type) END FROM sqlite_master WHERE type IN ('table', 'view') ORDER BY name")
                .Select(r => (Name: (string)r[0], Type: (string)r[1])).Where(t => Matches(2, t.Name) && (schema == OleDbSchemaGuid.Columns || Matches(3, t.Type))).ToList();
            var result = new DataTable(schema == OleDbSchemaGuid.Tables ? "Tables" : "Columns");
            // Both rowsets carry only a subset of the provider's columns. For Tables,
            // System.Data.OleDb also returns TABLE_GUID, TABLE_PROPID, DATE_CREATED and
            // DATE_MODIFIED, and its Columns rowset has many more, such as
            // CHARACTER_MAXIMUM_LENGTH and NUMERIC_PRECISION. Code that reads those columns fails
            // against this stub.
            var columns = schema == OleDbSchemaGuid.Tables
                ? new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE", "DESCRIPTION" }
                : new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "COLUMN_NAME", "ORDINAL_POSITION", "COLUMN_HASDEFAULT", "COLUMN_DEFAULT", "IS_NULLABLE", "DATA_TYPE" };
            foreach (var column in columns)
            {
                result.Columns.Add(column, column == "ORDINAL_POSITION" ? typeof(long) : column == "DATA_TYPE" ? typeof(int) : column.StartsWith("IS_") || column.Contains("HAS") ? typeof(bool) : typeof(string));
            }
            foreach (var t in tables)
            {
                if (schema == OleDbSchemaGuid.Tables)
                {
                    result.Rows.Add(DBNull.Value, DBNull.Value, t.Name, t.Type, DBNull.Value);
                    continue;
                }
                foreach (var c in TableInfo(t.Name).Where(c => Matches(3, c.Name)))
                {
                    result.Rows.Add(DBNull.Value, DBNull.Value, t.Name, c.Name, c.Ordinal + 1, c.Default != null, c.Default, !c.NotNull, OleDbType(c.Type));
                }
            }
            return result;
        }

        private static int OleDbType(string declared)
        {
            var type = OleDbDataReader.ClrType(declared);
            return type == typeof(int) ? 3 : type == typeof(short) ? 2 : type == typeof(bool) ? 11 : type == typeof(DateTime) ? 7
                : type == typeof(double) ? 5 : type == typeof(decimal) ? 131 : type == typeof(byte[]) ? 128 : 130;
        }

        internal List<(int Ordinal, string Name, string Type, bool NotNull, string Default)> TableInfo(string table)
        {
            return Query("SELECT cid, name, type, \"notnull\", dflt_value FROM pragma_table_info($1)", table)
                .Select(r => ((int)(long)r[0], (string)r[1], (string)r[2], (long)r[3] != 0, r[4] as string)).ToList();
        }

        private List<object[]> Query(string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var cmd = _inner.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.Transaction = CurrentTransaction;
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("$" + (i + 1), args[i]);
                }
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        private object Scalar(string sql, params object[] args) => Query(sql, args).FirstOrDefault()?[0];

        // SQLite cannot change a column's type (nor add one with a non-constant default): rebuild the table.
        internal void RebuildTable(JetStep step)
        {
            string name = Scalar("SELECT name FROM sqlite_master WHERE type = 'table' AND name = $1 COLLATE NOCASE", step.Table) as string;
            if (name == null)
            {
                throw new OleDbException("The Microsoft Jet database engine cannot find the input table or query '" + step.Table + "'.", "3078");
            }
            var toks = JetSql.Lex((string)Scalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = $1", name), true);
            int open = toks.FindIndex(t => t.IsOp("("));
            int close = toks.FindLastIndex(t => t.IsOp(")"));
            var parts = JetSql.SplitTopLevel(toks, open + 1, close).Select(p => JetSql.Render(p)).ToList();
            var columns = TableInfo(name).Select(c => c.Name).ToList();
            var select = columns.Select(JetSql.Quote).ToList();
            if (step.Kind == StepKind.RebuildAlter)
            {
                int index = parts.FindIndex(p => string.Equals(JetSql.Lex(p, true).FirstOrDefault(t => t.Kind != TokKind.Space)?.Text, step.Column, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                {
                    throw new OleDbException("Item not found in this collection: column '" + step.Column + "'.", "3265");
                }
                var sig = JetSql.Lex(parts[index], true).Where(t => t.Kind != TokKind.Space).ToList();
                int rest = sig.Count > 2 && sig[2].IsOp("(") ? sig.FindIndex(t => t.IsOp(")")) + 1 : 2;
                var kept = sig.Skip(rest).Where(t => !step.Definition.Contains("COLLATE") || !(t.IsWord("COLLATE") || t.IsWord("NOCASE")));
                parts[index] = " " + sig[0].Render() + " " + step.Definition + " " + string.Join(" ", kept.Select(t => t.Render()));
                int column = columns.FindIndex(c => string.Equals(c, step.Column, StringComparison.OrdinalIgnoreCase));
                string q = JetSql.Quote(columns[column]);
                if (step.ToBoolean)
                {
                    select[column] = "CASE WHEN " + q + " IS NULL THEN NULL WHEN " + q + " <> 0 THEN -1 ELSE 0 END";
                }
            }
            else
            {
                int constraints = parts.FindIndex(p => JetSql.Lex(p, true).FirstOrDefault(t => t.Kind != TokKind.Space) is Tok t
                    && (t.IsWord("CONSTRAINT") || t.IsWord("PRIMARY") || t.IsWord("UNIQUE") || t.IsWord("FOREIGN") || t.IsWord("CHECK")));
                parts.Insert(constraints < 0 ? parts.Count : constraints, " " + step.Definition);
            }
            var indexes = Query("SELECT sql FROM sqlite_master WHERE type = 'index' AND tbl_name = $1 AND sql IS NOT NULL", name).Select(r => (string)r[0]);
            object seq = Scalar("SELECT count(*) FROM sqlite_master WHERE name = 'sqlite_sequence'") is long n && n > 0
                ? Scalar("SELECT seq FROM sqlite_sequence WHERE name = $1", name) : null;
            string temp = JetSql.Quote(name + "__jet_rebuild");
            var sqls = new List<string>
            {
                "CREATE TABLE " + temp + " (" + string.Join(",", parts) + ")",
                "INSERT INTO " + temp + " (" + string.Join(", ", columns.Select(JetSql.Quote)) + ") SELECT " + string.Join(", ", select) + " FROM " + JetSql.Quote(name),
                "DROP TABLE " + JetSql.Quote(name),
                "ALTER TABLE " + temp + " RENAME TO " + JetSql.Quote(name)
            };
            sqls.AddRange(indexes);
            if (seq != null)
            {
                sqls.Add("UPDATE sqlite_sequence SET seq = max(seq, " + Convert.ToInt64(seq) + ") WHERE name = " + "'" + name.Replace("'", "''") + "'");
            }
            Scalar("SAVEPOINT jet_rebuild");
            try
            {
                foreach (var sql in sqls)
                {
                    Scalar(sql);
                }
                Scalar("RELEASE jet_rebuild");
            }
            catch
            {
                Scalar("ROLLBACK TO jet_rebuild");
                Scalar("RELEASE jet_rebuild");
                throw;
            }
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection _connection;
        private readonly IsolationLevel _isolationLevel;
        private SqliteTransaction _inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            _connection = connection;
            _inner = inner;
            _isolationLevel = isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel;
        }

        public new OleDbConnection Connection => _inner == null ? null : _connection;

        protected override DbConnection DbConnection => Connection;

        public override IsolationLevel IsolationLevel => _isolationLevel;

        public override void Commit() => Finish(true);

        public override void Rollback() => Finish(false);

        private void Finish(bool commit)
        {
            if (_inner == null || _connection.CurrentTransaction != _inner)
            {
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            }
            try
            {
                if (commit)
                {
                    _inner.Commit();
                }
                else
                {
                    _inner.Rollback();
                }
            }
            catch (SqliteException e)
            {
                throw OleDbException.From(e);
            }
            finally
            {
                _inner.Dispose();
                _connection.CurrentTransaction = null;
                _inner = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _inner != null && _connection.CurrentTransaction == _inner)
            {
                Finish(false);
            }
            base.Dispose(disposing);
        }
    }
}
