/*
 * Builds one Jet UPDATE that joins each invoice to its DokumentRechnungWiederholung row and sets
 * Wiederholungstatus to 0 when TotWiederholung equals Max. For example, 5 of 5 clears the status,
 * while 3 of 5 leaves it unchanged.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentRechnungV15
    {
        public static string getSQLStatement(string targetPath)
        {
            return "UPDATE " +
                "DokumentRechnung " +
                "INNER JOIN DokumentRechnungWiederholung " +
                "ON (DokumentRechnung.ID = DokumentRechnungWiederholung.ID_DokumentRechnung) " +
                "SET DokumentRechnung.Wiederholungstatus = 0 " +
                "WHERE DokumentRechnungWiederholung.TotWiederholung = DokumentRechnungWiederholung.Max";
        }
    }
}
