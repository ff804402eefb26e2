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
                var builder = new DbConnectionStringBuilder { ConnectionString = value ?? "" };
                _connectionString = value ?? "";
                _dataSource = builder.TryGetValue("Data Source", out var ds) ? Convert.ToString(ds) : "";
                PartialBulkOps = builder.TryGetValue("Jet OLEDB:Global Partial Bulk Ops", out var bulk) && Convert.ToString(bulk).Trim() == "1";
            }
        }

        public override string Database => "";

        public override string DataSource => _dataSource;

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
                using (var check = inner.CreateCommand())
                {
                    check.CommandText = "PRAGMA schema_version";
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
            using (var cmd = _inner.CreateCommand())
            {
                cmd.CommandText = "ATTACH DATABASE $path AS " + alias;
                cmd.Transaction = CurrentTransaction;
                cmd.Parameters.AddWithValue("$path", path);
                cmd.ExecuteNonQuery();
            }
            _attached[path] = alias;
            return alias;
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            RequireOpen();
            string Restriction(int i) => restrictions != null && i < restrictions.Length && restrictions[i] != null && restrictions[i] != DBNull.Value ? restrictions[i].ToString() : null;
            var tables = new List<(string Name, string Type)>();
            using (var cmd = _inner.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') ORDER BY name";
                cmd.Transaction = CurrentTransaction;
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string name = r.GetString(0);
                        string type = name.StartsWith("sqlite_", StringComparison.Ordinal) ? "SYSTEM TABLE" : r.GetString(1).ToUpperInvariant();
                        if ((Restriction(2) == null || string.Equals(Restriction(2), name, StringComparison.OrdinalIgnoreCase)) && (schema != OleDbSchemaGuid.Tables || Restriction(3) == null || Restriction(3) == type))
                        {
                            tables.Add((name, type));
                        }
                    }
                }
            }
            var result = new DataTable(schema == OleDbSchemaGuid.Tables ? "Tables" : "Columns");
            foreach (var column in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME" })
            {
                result.Columns.Add(column, typeof(string));
            }
            if (schema == OleDbSchemaGuid.Tables)
            {
                result.Columns.Add("TABLE_TYPE", typeof(string));
                result.Columns.Add("DESCRIPTION", typeof(string));
                foreach (var t in tables)
                {
                    result.Rows.Add(DBNull.Value, DBNull.Value, t.Name, t.Type, DBNull.Value);
                }
                return result;
            }
            if (schema != OleDbSchemaGuid.Columns)
            {
                throw new ArgumentException("The schema GUID is not supported by the Jet stand-in: " + schema);
            }
            result.Columns.Add("COLUMN_NAME", typeof(string));
            result.Columns.Add("ORDINAL_POSITION", typeof(long));
            result.Columns.Add("COLUMN_HASDEFAULT", typeof(bool));
            result.Columns.Add("COLUMN_DEFAULT", typeof(string));
            result.Columns.Add("IS_NULLABLE", typeof(bool));
            result.Columns.Add("DATA_TYPE", typeof(int));
            foreach (var t in tables)
            {
                foreach (var c in TableInfo(t.Name).Where(c => Restriction(3) == null || string.Equals(Restriction(3), c.Name, StringComparison.OrdinalIgnoreCase)))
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
            var columns = new List<(int, string, string, bool, string)>();
            using (var cmd = _inner.CreateCommand())
            {
                cmd.CommandText = "SELECT cid, name, type, \"notnull\", dflt_value FROM pragma_table_info($t)";
                cmd.Parameters.AddWithValue("$t", table);
                cmd.Transaction = CurrentTransaction;
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        columns.Add((r.GetInt32(0), r.GetString(1), r.GetString(2), r.GetInt64(3) != 0, r.IsDBNull(4) ? null : r.GetString(4)));
                    }
                }
            }
            return columns;
        }

        private object Scalar(string sql, params object[] args)
        {
            using (var cmd = _inner.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.Transaction = CurrentTransaction;
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("$" + (i + 1), args[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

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
            var indexes = new List<string>();
            using (var cmd = _inner.CreateCommand())
            {
                cmd.CommandText = "SELECT sql FROM sqlite_master WHERE type = 'index' AND tbl_name = $t AND sql IS NOT NULL";
                cmd.Parameters.AddWithValue("$t", name);
                cmd.Transaction = CurrentTransaction;
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        indexes.Add(r.GetString(0));
                    }
                }
            }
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
