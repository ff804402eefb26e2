/*
 * Brings the Ansprechpartner table to its current column layout, choosing the work from the
 * columns it already has. A SELECT of the whole table supplies the schema. Without FremdID, one
 * transaction adds six columns, copies ID_Distributor into FremdID, sets FremdIdTyp and drops
 * ID_Distributor; with FremdID but no Firma, only Firma is added; otherwise nothing changes. Each
 * branch closes the connection.
 */
using System.Data;

namespace WelleNex.DbModel.DBUpdate.UpdateTables
{
    public static class Ansprechpartner
    {
        private const string TableName = "Ansprechpartner";

        public static void UpdateDataFieds(string fullConnectionString)
        {
            var db = new SelsaVan.DBUpdate.UpdateTables.OleDbDataAccess(fullConnectionString);
            db.OpenConnection();

            // Read before BeginTrans, since the adapter's command carries no transaction; the
            // column set is known even when the table has no rows.
            DataTable dt = db.GetDataTable("select * from Ansprechpartner");
            if (!dt.Columns.Contains("FremdID"))
            {
                try
                {
                    db.BeginTrans();

                    // Jet accepts several columns after one ADD COLUMN; afterwards both FremdID
                    // and Firma exist, so a later call takes the final else.
                    var query = "ALTER TABLE Ansprechpartner ADD COLUMN [FremdID] integer, [FremdIdTyp] integer, [Adresse] text(255), [PLZ] integer, [Ort] text(255), [Firma] text(255)";
                    db.ExecuteTransactionNonQuery(query);

                    //FremdID abfuellen
                    query = "update Ansprechpartner set [FremdID]=[ID_Distributor]";
                    // Has to run before the DROP below, which removes the source column; e.g.
                    // ID_Distributor 42 gives FremdID 42, and NULL stays NULL.
                    db.ExecuteTransactionNonQuery(query);

                    //Wenn [ID_Distributor] vorhanden, dann ist [FremdIdTyp] immer 1
                    query = "update Ansprechpartner set [FremdIdTyp]=1 where [FremdID] IS NOT NULL";
                    // Rows whose FremdID stayed NULL also keep FremdIdTyp NULL.
                    db.ExecuteTransactionNonQuery(query);

                    //ID_Distributor-Schlüsselspalte löschen
                    //als Schlüssel sind FremdID und FremdIdTyp interessant
                    query = "ALTER TABLE Ansprechpartner DROP COLUMN [ID_Distributor]";
                    db.ExecuteTransactionNonQuery(query);

                    db.CommitTrans();
                }
                catch
                {
                    // Rollback is requested for the open transaction and the exception is rethrown
                    // unchanged; finally still closes the connection.
                    db.Rollback();
                    throw;
                }
                finally
                {
                    db.CloseConnection();
                }
            }
            else if (!dt.Columns.Contains("Firma"))
            {
                try
                {
                    db.BeginTrans();
                    // Reached only when FremdID already exists, i.e. the table went through the
                    // step above but still lacks Firma.
                    db.ExecuteTransactionNonQuery("ALTER TABLE Ansprechpartner ADD COLUMN  [Firma] text(255)");
                    db.CommitTrans();
                }
                catch
                {
                    db.Rollback();
                    throw;
                }
                finally
                {
                    db.CloseConnection();
                }
            }
            else
            {
                // Both columns exist, so only the connection is released.
                db.CloseConnection();
            }
        }
    }
}
