/*
 * Supplies a Jet statement adding a TemplateDatei column of up to 255 characters to
 * DokumentBestellung.
 */
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentBestellungV14
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE DokumentBestellung ADD COLUMN TemplateDatei TEXT(255)";
        }
    }
}
