/*
 * Copies only email and company phone from Customer onto DokumentRechnung rows matched on
 * ID_Customer. Number and title are not touched here.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementInvoicesUpdateV12
    {
        public static string getSQLStatement(string targetPath)
        {

            return "UPDATE  Customer INNER JOIN DokumentRechnung ON Customer.ID = DokumentRechnung.ID_Customer SET DokumentRechnung.KundeEmail = [Customer].[Email], DokumentRechnung.KundeTelefon = [Customer].[TelefonFirma];";
        }
    }
}
