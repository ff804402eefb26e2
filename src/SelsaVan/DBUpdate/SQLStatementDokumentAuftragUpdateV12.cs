/*
 * Copies email, number, title and company phone from Customer onto each DokumentAuftrag row whose
 * ID_Customer matches. Orders without a matching customer keep their values.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentAuftragUpdateV12
    {
        public static string getSQLStatement(string targetPath)
        {

            return "UPDATE  Customer INNER JOIN DokumentAuftrag ON Customer.ID = DokumentAuftrag.ID_Customer SET DokumentAuftrag.KundeEmail = [Customer].[Email], DokumentAuftrag.KundeNummer = [Customer].[Nummer], DokumentAuftrag.KundeTitel = [Customer].[Titel], DokumentAuftrag.KundeTelefon = [Customer].[TelefonFirma];";
        }
    }
}
