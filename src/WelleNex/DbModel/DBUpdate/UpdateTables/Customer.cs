/*
 * Adds missing columns to the Customers table of an OLE DB database. It reads the table once to
 * learn its current columns, then runs each needed ALTER TABLE in its own transaction; on failure
 * it rolls back, closes the connection and rethrows.
 */
using System.Data;

namespace WelleNex.DbModel.DBUpdate.UpdateTables
{
    public static class Customer
    {
        private const string TableName = "Customers";

        public static void UpdateFreeDeliveryAndCarrierIdAndLieferantennummer(string fullConnectionString)
        {
            var db = new SelsaVan.DBUpdate.UpdateTables.OleDbDataAccess(fullConnectionString);
            db.OpenConnection();

            DataTable dt = db.GetDataTable("SELECT * FROM Customers;");
            // The presence of FreeDelivery alone decides whether both FreeDelivery and CarrierID
            // are added.
            if (!dt.Columns.Contains("FreeDelivery"))
            {
                try
                {
                    db.BeginTrans();
                    db.ExecuteTransactionNonQuery("ALTER TABLE Customers ADD COLUMN [FreeDelivery] yesno, [CarrierID] integer");
                    db.CommitTrans();
                }
                catch
                {
                    // Closing here before rethrowing is needed because the final CloseConnection
                    // is skipped once the exception propagates.
                    db.Rollback();
                    db.CloseConnection();
                    throw;
                }
            }
            // Still checks the column set read before the first ALTER; that is enough because this
            // column is unaffected by it.
            if (!dt.Columns.Contains("Lieferantennummer"))
            {
                try
                {
                    db.BeginTrans();
                    db.ExecuteTransactionNonQuery("ALTER TABLE Customers ADD COLUMN [Lieferantennummer] text(255)");
                    db.CommitTrans();
                }
                catch
                {
                    db.Rollback();
                    db.CloseConnection();
                    throw;
                }
            }

            db.CloseConnection();
        }        
    }
}
