/*
 * Lists seven Jet DDL statements, one per table, each changing that table's LieferAdresse column
 * to the MEMO type. MEMO holds long text beyond the 255 characters a TEXT column allows.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListWholeV1
    {
        public static List<string> getSQLStatement(string targetPath)
        {
            List<string> list = new List<string>();

            // Each statement touches a different table, so their order among themselves is free. A
            // statement naming a table the database lacks fails on its own.
            list.Add("Alter Table Customer alter LieferAdresse memo");
            list.Add("Alter table OffRptHeads alter LieferAdresse memo");
            list.Add("Alter table DokumentAuftrag alter LieferAdresse memo");
            list.Add("Alter table DokumentBestellung alter LieferAdresse memo");
            list.Add("Alter table DokumentGutschrift alter LieferAdresse memo");
            list.Add("Alter table DokumentLieferschein alter LieferAdresse memo");
            list.Add("Alter table InRptHeads alter LieferAdresse memo");

            return list;
        }
    }
}
