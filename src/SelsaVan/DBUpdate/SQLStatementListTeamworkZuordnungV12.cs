/*
 * Builds six statements, one for each Token value from 1 to 6. Each statement comes from
 * SQLStatementCopyAll.getRenameStatement, going from TeamworkZuordnung to
 * ProjectManagementClassifications, and has a WHERE filter on that token appended to it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListTeamworkZuordnungV12
    {

        public static List<String> getSQLStatement(string targetPath)
        {
            List<string> list = new List<string>();
            for (int i = 1; i <= 6; i++)
            {
                list.Add(SQLStatementCopyAll.getRenameStatement("ID, Entry_ID, Community_ID",
                    "ID, ID_ProjectManagementEntries, ID_" + getTyp(i), "TeamworkZuordnung", "ProjectManagementClassifications", targetPath) +
                    "WHERE Token = " + i);
            }
            return list;
        }
        /// <summary>
        /// Picks the target column per token: 1 gives ID_Customer, 3 gives ID_Product, 5 gives
        /// ID_Distributor, and 2, 4 and 6 all give ID_Lists.
        /// </summary>
        private static string getTyp(int i)
        {
            switch (i)
            {
                case 1: return "Customer";
                case 3: return "Product";
                case 5: return "Distributor";
                case 2:
                case 4:
                case 6: return "Lists";
                default: return "ERROR";
            }
        }
    }
}
