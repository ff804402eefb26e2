// Stand-in for System.Data.OleDb (Jet 4.0 provider, Windows-only): commands run translated Jet SQL on SQLite, parameters bind by position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();
        private string _commandText = "";

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection = null, OleDbTransaction transaction = null)
        {
            CommandText = commandText;
            Connection = connection;
            Transaction = transaction;
        }

        public override string CommandText
        {
            get => _commandText;
            set => _commandText = value ?? "";
        }

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get => Connection;
            set => Connection = (OleDbConnection)value;
        }

        public new OleDbParameterCollection Parameters => _parameters;

        protected override DbParameterCollection DbParameterCollection => _parameters;

        // Kept for the API; the connection's open transaction is used whatever is set here (as Jet allows).
        public new OleDbTransaction Transaction { get; set; }

        protected override DbTransaction DbTransaction
        {
            get => Transaction;
            set => Transaction = (OleDbTransaction)value;
        }

        /// <summary>
        /// Cancel does nothing in this stub, unlike System.Data.OleDb, where it asks the provider
        /// to stop a command that is running; a running statement here always goes on to its end.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Prepare does nothing in this stub, not even check that the connection is set and open;
        /// System.Data.OleDb prepares the command on the provider and throws when the connection is
        /// missing or closed.
        /// </summary>
        public override void Prepare()
        {
        }

        public new OleDbParameter CreateParameter() => new OleDbParameter();

        protected override DbParameter CreateDbParameter() => CreateParameter();

        public override int ExecuteNonQuery()
        {
            using (var reader = Run(CommandBehavior.Default))
            {
                return reader.RecordsAffected;
            }
        }

        public override object ExecuteScalar()
        {
            using (var reader = Run(CommandBehavior.Default))
            {
                return reader.FieldCount > 0 && reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public new OleDbDataReader ExecuteReader() => Run(CommandBehavior.Default);

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior) => Run(behavior);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Run(behavior);

        private OleDbDataReader Run(CommandBehavior behavior)
        {
            var connection = Connection ?? throw new InvalidOperationException("Connection property has not been initialized.");
            connection.RequireOpen();
            string text = CommandType == CommandType.TableDirect ? "SELECT * FROM [" + _commandText + "]" : _commandText;
            try
            {
                OleDbDataReader result = null;
                foreach (var step in JetSql.Translate(text, connection.Attach))
                {
                    if (step.Kind == StepKind.Sql)
                    {
                        result = Execute(connection, step);
                    }
                    else
                    {
                        connection.RebuildTable(step);
                        result = new OleDbDataReader(new string[0], new string[0], new List<object[]>(), 0, new Type[0]);
                    }
                }
                if ((behavior & CommandBehavior.CloseConnection) != 0)
                {
                    result.ConnectionToClose = connection;
                }
                return result;
            }
            catch (SqliteException e)
            {
                throw OleDbException.From(e);
            }
        }

        private OleDbDataReader Execute(OleDbConnection connection, JetStep step)
        {
            if (step.ParameterCount > _parameters.Count)
            {
                throw new OleDbException("No value given for one or more required parameters.", "3061");
            }
            using (var cmd = connection.Inner.CreateCommand())
            {
                cmd.CommandText = step.Sql;
                cmd.CommandTimeout = CommandTimeout;
                // The command's own Transaction property is never read. System.Data.OleDb throws
                // here when the connection has a pending local transaction and the command's
                // Transaction is not set. In this stub, every command on the connection joins the
                // open transaction.
                cmd.Transaction = connection.CurrentTransaction;
                for (int i = 0; i < step.ParameterCount; i++)
                {
                    cmd.Parameters.AddWithValue("$" + (i + 1), JetFunctions.ToStorage(_parameters[i].Value));
                }
                try
                {
                    return OleDbDataReader.Load(cmd, connection.Inner);
                }
                catch (SqliteException e) when (e.SqliteErrorCode == 19 && connection.PartialBulkOps
                    && step.Sql.TrimStart().StartsWith("INSERT INTO", StringComparison.OrdinalIgnoreCase))
                {
                    // "Jet OLEDB:Global Partial Bulk Ops=1": keep the rows that can go in, still report the error.
                    cmd.CommandText = "INSERT OR IGNORE" + step.Sql.TrimStart().Substring("INSERT".Length);
                    cmd.ExecuteNonQuery();
                    throw;
                }
            }
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        private string _name = "";

        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public override DbType DbType { get; set; } = DbType.Object;

        /// <summary>
        /// Direction is only stored. Execute binds each parameter's Value as input and never writes
        /// results back, so Output, InputOutput and ReturnValue parameters get no values in this
        /// stub, unlike System.Data.OleDb.
        /// </summary>
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get => _name;
            set => _name = value ?? "";
        }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; } = "";

        public override bool SourceColumnNullMapping { get; set; }

        public override object Value { get; set; }

        public override void ResetDbType() => DbType = DbType.Object;

        public override string ToString() => _name;
    }

    // Names are kept but not used for binding: Jet binds in the order the parameters were added.
    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();

        public override int Count => _items.Count;

        public override object SyncRoot => ((ICollection)_items).SyncRoot;

        public new OleDbParameter this[int index]
        {
            get => _items[index];
            set => _items[index] = value;
        }

        public new OleDbParameter this[string name]
        {
            get => _items[IndexOfExisting(name)];
            set => _items[IndexOfExisting(name)] = value;
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            // No check is made that the parameter already belongs to this or another collection.
            // System.Data.OleDb throws an ArgumentException in that case, while this stub simply
            // adds it again.
            _items.Add(value ?? throw new ArgumentNullException(nameof(value)));
            return value;
        }

        public OleDbParameter AddWithValue(string name, object value) => Add(new OleDbParameter(name, value));

        public override int Add(object value)
        {
            Add((OleDbParameter)value);
            return _items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var value in values)
            {
                Add(value);
            }
        }

        public override void Clear() => _items.Clear();

        public override bool Contains(object value) => _items.Contains(value as OleDbParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => _items.GetEnumerator();

        public override int IndexOf(object value) => _items.IndexOf(value as OleDbParameter);

        public override int IndexOf(string parameterName) => _items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));

        public override void Insert(int index, object value) => _items.Insert(index, (OleDbParameter)value);

        public override void Remove(object value) => _items.Remove(value as OleDbParameter);

        public override void RemoveAt(int index) => _items.RemoveAt(index);

        public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOfExisting(parameterName));

        protected override DbParameter GetParameter(int index) => _items[index];

        protected override DbParameter GetParameter(string parameterName) => _items[IndexOfExisting(parameterName)];

        protected override void SetParameter(int index, DbParameter value) => _items[index] = (OleDbParameter)value;

        protected override void SetParameter(string parameterName, DbParameter value) => _items[IndexOfExisting(parameterName)] = (OleDbParameter)value;

        private int IndexOfExisting(string name)
        {
            int index = IndexOf(name);
            return index >= 0 ? index : throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + name + "' is not contained by this OleDbParameterCollection.");
        }
    }
}
