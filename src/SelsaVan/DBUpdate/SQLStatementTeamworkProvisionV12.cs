/*
 * Builds the statement that moves TeamworkProvision into Provision, with the old expressions
 * first. The signed ProvisionTyp is split into two columns: 17 gives ProvisionTyp 2 and
 * ID_Distributor 17, 0 gives 0 and 0, and -3 gives 1 and 0. The other columns are renamed one to
 * one.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementTeamworkProvisionV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, EmployeeId, InRptDetailId, InvoiceId, Prozent, Verrechnet, Verrechnungsdatum, Kommentar, Provisionsbetrag, " +
                            "IIF(ProvisionTyp>0, 2, IIF(ProvisionTyp=0, 0, 1)), IIF(ProvisionTyp>0, ProvisionTyp, 0)";
            string cols2 = "ID, ID_Employee, ID_DokumentRechnungPosition, ID_DokumentRechnung, Prozent, Verrechnet, Verrechnungsdatum, " +
                            "Kommentar, Provisionsbetrag, ProvisionTyp, " +
                            "ID_Distributor";
            string from = "TeamworkProvision";
            string to = "Provision";
            return SQLStatementCopyAll.getRenameStatement(cols1, cols2, from, to, targetPath);
        }
    }
}
