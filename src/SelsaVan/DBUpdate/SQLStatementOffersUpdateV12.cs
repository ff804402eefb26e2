/*
 * Builds a Jet UPDATE that copies each customer's Email and TelefonFirma into KundeEmail and
 * KundeTelefon of that customer's offers. Because of the inner join, offers without a matching
 * ID_Customer stay unchanged.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementOffersUpdateV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return "UPDATE " +
                        " Customer INNER JOIN DokumentAngebot ON Customer.ID = DokumentAngebot.ID_Customer " +
                    " SET DokumentAngebot.KundeEmail = [Customer].[Email], DokumentAngebot.KundeTelefon = [Customer].[TelefonFirma];";
        }
    }
}
