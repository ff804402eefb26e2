// Stand-in for System.Data.OleDb (Jet 4.0 provider, Windows-only): Jet errors (SQLState = Jet error number) from SQLite errors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbError
    {
        internal OleDbError(string message, string sqlState)
        {
            Message = message;
            SQLState = sqlState;
            NativeError = -int.Parse(sqlState);
        }

        public string Message { get; }

        public int NativeError { get; }

        public string Source => "Microsoft JET Database Engine";

        public string SQLState { get; }

        public override string ToString() => Message;
    }

    /// <summary>
    /// This holds exactly the one error given to the exception, whereas the OleDb collection can
    /// hold several errors from the provider.
    /// </summary>
    public sealed class OleDbErrorCollection : ICollection
    {
        private readonly List<OleDbError> _errors = new List<OleDbError>();

        internal OleDbErrorCollection(OleDbError error) => _errors.Add(error);

        public int Count => _errors.Count;

        public OleDbError this[int index] => _errors[index];

        bool ICollection.IsSynchronized => false;

        object ICollection.SyncRoot => this;

        public void CopyTo(Array array, int index) => ((ICollection)_errors).CopyTo(array, index);

        public IEnumerator GetEnumerator() => _errors.GetEnumerator();
    }

    public sealed class OleDbException : DbException
    {
        private const int JetHResult = unchecked((int)0x80004005);

        internal OleDbException(string message, string sqlState, Exception inner = null)
            : base(message, inner)
        {
            HResult = JetHResult;
            Errors = new OleDbErrorCollection(new OleDbError(message, sqlState));
        }

        public OleDbErrorCollection Errors { get; }

        public override int ErrorCode => JetHResult;

        // Jet error numbers the program checks: 3022 duplicate key, 3078 missing table.
        internal static OleDbException From(SqliteException e)
        {
            // Only a few SQLite errors map to their own Jet numbers here; every other one becomes
            // 3000 with SQLite's message.
            string msg = e.Message;
            bool constraint = e.SqliteErrorCode == 19;
            if (constraint && msg.Contains("UNIQUE", StringComparison.OrdinalIgnoreCase))
            {
                return new OleDbException("The changes you requested to the table were not successful because they would create duplicate values in the index, primary key, or relationship. (" + msg + ")", "3022", e);
            }
            if (msg.Contains("no such table", StringComparison.OrdinalIgnoreCase))
            {
                return new OleDbException("The Microsoft Jet database engine cannot find the input table or query. (" + msg + ")", "3078", e);
            }
            if (msg.Contains("no such column", StringComparison.OrdinalIgnoreCase))
            {
                return new OleDbException("No value given for one or more required parameters. (" + msg + ")", "3061", e);
            }
            if (constraint && msg.Contains("NOT NULL", StringComparison.OrdinalIgnoreCase))
            {
                return new OleDbException("The field cannot contain a Null value. (" + msg + ")", "3314", e);
            }
            return e.SqliteErrorCode == 26 ? new OleDbException("Unrecognized database format. (" + msg + ")", "3343", e) : new OleDbException(msg, "3000", e);
        }
    }
}
