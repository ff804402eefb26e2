/*
 * Copies email, number and company phone from Distributor onto each DokumentBestellung row whose
 * ID_Distributor matches. Unlike the Customer-based updates, no title is set.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentBestellungUpdateV12
    {
        public static string getSQLStatement(string targetPath)
        {

            return "UPDATE  Distributor INNER JOIN DokumentBestellung ON Distributor.ID = DokumentBestellung.ID_Distributor SET DokumentBestellung.KundeEmail = [Distributor].[Email], DokumentBestellung.KundeNummer = [Distributor].[Nummer], DokumentBestellung.KundeTelefon = [Distributor].[TelefonFirma];";
        }
    }
}
