/*
 * Lists twelve Jet statements in pairs: each pair adds a Template TEXT(255) column to one of six
 * tables, then fills it for the existing rows so they do not keep Null.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListWholeV4
    {
        public static List<string> getSQLStatement(string targetPath)
        {
            List<string> list = new List<string>();
            // Each ALTER must run before its UPDATE, because the UPDATE fails while the column
            // does not yet exist. Keep each pair in this order when adding tables.
            list.Add("Alter Table InRptHeads add column Template text(255)");
            list.Add("update InRptHeads set Template=''");
            list.Add("Alter Table OffRptHeads add column Template text(255)");
            list.Add("update OffRptHeads set Template=''");
            list.Add("Alter Table DokumentAuftrag add column Template text(255)");
            list.Add("update DokumentAuftrag set Template=''");
            list.Add("Alter Table DokumentLieferschein add column Template text(255)");
            list.Add("update DokumentLieferschein set Template=''");
            list.Add("Alter Table DokumentGutschrift add column Template text(255)");
            list.Add("update DokumentGutschrift set Template=''");
            list.Add("Alter Table DokumentBestellung add column Template text(255)");
            list.Add("update DokumentBestellung set Template=''");

            return list;
        }
    }
}
