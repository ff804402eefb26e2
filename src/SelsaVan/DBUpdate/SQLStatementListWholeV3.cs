/*
 * Lists six Jet statements. The first creates DocumentStatus, whose CreateTime and RememberDate
 * default to NOW(). The rest reset the status column on five document tables.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListWholeV3
    {
        public static List<string> getSQLStatement(string targetPath)
        {
            List<string> list = new List<string>();

            list.Add("CREATE TABLE DocumentStatus(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, DocumentID long, DocumentType long, "
                + "Comment text(255), CreateTime DATETIME DEFAULT NOW() NOT NULL, RememberMe BIT, RememberDate DATETIME DEFAULT NOW() NOT NULL)");

            // These updates have no WHERE clause, so every row of each table is set to 0. Offers
            // names its column Stat rather than Status.
            list.Add("update DokumentAuftrag set Status=0");
            list.Add("update DokumentLieferschein set Status=0");
            list.Add("update DokumentGutschrift set Status=0");
            list.Add("update DokumentBestellung set Status=0");
            list.Add("update Offers set Stat=0");

            return list;
        }
    }
}
