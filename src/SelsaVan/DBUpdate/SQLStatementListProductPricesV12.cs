/*
 * Builds two Jet statements that move ProductPrices rows into ProductPrice, split by FremdIdTyp.
 * For each type from 0 to 1, FremdID is written to the key column getTyp names, ProductID goes to
 * ID_Product, and the other columns keep their names. The static target field holds the path
 * passed in most recently.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListProductPricesV12
    {
        public static string target;
        public static List<string> getSQLStatement(string targetPath)
        {
            target = targetPath;
            List<string> list = new List<string>();
            for (int i = 0; i <= 1; i++)
            {
                list.Add(SQLStatementCopyAll.getRenameStatement("ID, ProductID, FremdID, ArtikelNummer, Preis, Kommentar",

                    "ID, ID_Product, ID_" + getTyp(i) + ", ArtikelNummer, Preis, Kommentar", "ProductPrices", "ProductPrice", target) + "WHERE FremdIdTyp = " + i);
            }
            return list;
        }
        /// <summary>
        /// Maps 0 to Distributor and 1 to Customer, so rows with FremdIdTyp 1 fill ID_Customer.
        /// </summary>
        private static string getTyp(int i)
        {
            switch (i)
            {
                case 0: return "Distributor";
                case 1: return "Customer";
                default: return "ERROR";
            }
        }
    }
}
