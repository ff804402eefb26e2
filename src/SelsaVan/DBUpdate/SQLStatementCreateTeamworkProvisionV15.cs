/*
 * Returns one fixed Access SQL statement that creates the Provision table, with ID as an
 * auto-incrementing COUNTER primary key and integer, double, bit, date and memo columns.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementCreateTeamworkProvisionV15
    {
        public static string getSQLStatement(string targetPath)
        {
            return "CREATE TABLE Provision (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, ID_Employee INTEGER, ID_DokumentRechnung INTEGER, ID_DokumentRechnungPosition INTEGER, ID_Distributor INTEGER, Prozent Double, Verrechnet BIT, Verrechnungsdatum DATETIME, Kommentar MEMO, Provisionsbetrag Double, ProvisionTyp INTEGER);";
        }
    }
}
