/*
 * Wraps one OleDb connection and at most one transaction for schema updates. Callers construct it
 * with a connection string, call OpenConnection, optionally read with GetDataTable, then
 * BeginTrans, one ExecuteTransactionNonQuery per statement, CommitTrans or Rollback, and finally
 * CloseConnection. Failures while opening, reading and executing are logged and rethrown as a
 * plain Exception whose message is the original message followed directly by the query text.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate.UpdateTables
{
    public class OleDbDataAccess
    {
        private readonly string _connectionString = string.Empty;
        /// <summary>
        /// Created by BeginTrans and reused by every ExecuteTransactionNonQuery call with only
        /// CommandText changed, so all those statements run inside _trans.
        /// </summary>
        private OleDbCommand _cmdTrans;
        private OleDbConnection _conn;
        private OleDbTransaction _trans;

        public OleDbDataAccess(string connectionString)
        {
            this._connectionString = connectionString;
        }

        /// <summary>
        /// The adapter's command gets no transaction, and OleDb refuses commands without one while
        /// a local transaction is pending, so reads belong before BeginTrans, as in
        /// Ansprechpartner.UpdateDataFieds.
        /// </summary>
        private DataSet GetDataSet(string query)
        {
            var ds = new DataSet();
            try
            {
                var dda = new OleDbDataAdapter(query, this._conn);
                dda.Fill(ds);
            }
            catch (Exception ex)
            {
                WelleNex.Logger.Error(ex.Message + query);
                throw new Exception(ex.Message + query);
            }
            return ds;
        }

        public DataTable GetDataTable(string Query)
        {
            try
            {
                DataSet dataSet = this.GetDataSet(Query);
                // Only the first result table is returned; a statement with no result set leaves
                // Tables empty and the index error lands in the catch. Errors from GetDataSet pass
                // this catch too, so they are logged again and the query is appended a second
                // time.
                return dataSet.Tables[0];
            }
            catch (Exception ex)
            {
                WelleNex.Logger.Error(ex.Message + Query);
                throw new Exception(ex.Message + Query);
            }
        }

        public void ExecuteTransactionNonQuery(string query)
        {
            try
            {
                // _cmdTrans is null when BeginTrans has not run or ran before OpenConnection; the
                // NullReferenceException is then wrapped below.
                _cmdTrans.CommandText = query;
                _cmdTrans.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                WelleNex.Logger.Error(ex.Message + query);
                throw new Exception(ex.Message + query);
            }
        }

        public void OpenConnection()
        {
            this._conn = new OleDbConnection(this._connectionString);
            try
            {
                this._conn.Open();
            }
            catch (Exception ex)
            {
                WelleNex.Logger.Error(ex.Message);
                throw new Exception(ex.Message);
            }
        }

        public void CloseConnection()
        {
            // Can be called whether or not OpenConnection succeeded; a closed connection is only
            // disposed.
            if (this._conn != null)
            {
                if (this._conn.State != ConnectionState.Closed)
                {
                    this._conn.Close();
                }
                this._conn.Dispose();
            }
        }

        public void BeginTrans()
        {
            // Without an opened connection this does nothing and leaves _cmdTrans null.
            if (this._conn != null)
            {
                this._trans = this._conn.BeginTransaction();
                _cmdTrans = _conn.CreateCommand();
                _cmdTrans.Transaction = _trans;
            }
        }
        

        public void CommitTrans()
        {
            // No-op when BeginTrans never created a transaction; Rollback below behaves the same.
            if (this._trans != null)
            {
                this._trans.Commit();
            }
        }

        public void Rollback()
        {
            if (this._trans != null)
            {
                this._trans.Rollback();
            }
        }

    }
}
