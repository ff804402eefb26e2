/*
 * Returns one fixed update that sets WiederholungStatus to 0 on every DokumentRechnung row whose
 * Status is 2.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentRechnung2V15
    {
        public static string getSQLStatement(string targetPath)
        {
            return "UPDATE DokumentRechnung SET WiederholungStatus = 0 WHERE Status = 2";
        }
    }
}
