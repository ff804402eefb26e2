/*
 * Builds a statement that keeps the table name WareneingangProdukte and renames only columns, with
 * the old names first. Wareneingang_ID becomes ID_Wareneingang and Produkt_ID becomes ID_Product.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementWareneingangProdukteV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, ID_Wareneingang, ID_Product, Menge";
            string cols2 = "ID, Wareneingang_ID, Produkt_ID, Menge";
            string from = "WareneingangProdukte";
            string to = "WareneingangProdukte";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
