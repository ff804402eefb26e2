/*
 * Copies email, number, title and company phone from Customer onto DokumentLieferschein rows
 * matched on ID_Customer. Rows without a matching customer are left as they are.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentGutschriftUpdateV12
    {
        public static string getSQLStatement(string targetPath)
        {

            return "UPDATE  Customer INNER JOIN DokumentLieferschein ON Customer.ID = DokumentLieferschein.ID_Customer SET DokumentLieferschein.KundeEmail = [Customer].[Email], DokumentLieferschein.KundeNummer = [Customer].[Nummer], DokumentLieferschein.KundeTitel = [Customer].[Titel], DokumentLieferschein.KundeTelefon = [Customer].[TelefonFirma];";
        }
    }
}
