/*
 * Lists a single Jet statement that creates the ActionLog table. COUNTER makes ID an auto-numbered
 * primary key, and ActionTime defaults to NOW(), so inserts that omit it still store the current
 * time.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Threading.Tasks;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListWholeV2
    {
        public static List<string> getSQLStatement(string targetPath)
        {
            List<string> list = new List<string>();

            list.Add("Create Table ActionLog (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Task long,FromTyp long,FromID long,ToTyp long,ToID long,ActionTime DATETIME DEFAULT NOW() NOT NULL)");

            return list;
        }
    }
}
