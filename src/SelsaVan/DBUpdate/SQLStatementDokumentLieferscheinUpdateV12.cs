/*
 * Copies email, number, title and company phone from Customer onto DokumentGutschrift rows joined
 * on ID_Customer. Rows whose customer is missing keep their old values.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentLieferscheinUpdateV12
    {
        public static string getSQLStatement(string targetPath)
        {

            return "UPDATE  Customer INNER JOIN DokumentGutschrift ON Customer.ID = DokumentGutschrift.ID_Customer SET DokumentGutschrift.KundeEmail = [Customer].[Email], DokumentGutschrift.KundeNummer = [Customer].[Nummer], DokumentGutschrift.KundeTitel = [Customer].[Titel], DokumentGutschrift.KundeTelefon = [Customer].[TelefonFirma];";
        }
    }
}
