/*
 * Builds the statement that moves Products into Product through getRenameStatement. Both lists
 * hold thirty entries in the same order and differ only at the tenth, where SalesPriceType is
 * written to IsBrutto.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementProductsV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, CodeNr, BarCodeNr, Name, Description, PurchasePrice, SalesPriceMin, SalesPrice, " +
                            "SalesPriceMax, SalesPriceType, Discount, Category, Unit, VAT, StockTot, StockMin, " +
                            "StockMax, StorehouseName, UseStock, Unavailability, UnavailabilityDate, Undiscountable, " +
                            "TimeStamp, RegisterDate, ShortComment, Field1, Field2, Field3, Field4, Field5";
            string cols2 = "[ID], [CodeNr], [BarCodeNr], [Name], [Description], [PurchasePrice], [SalesPriceMin], " +
                            "[SalesPrice], [SalesPriceMax], [IsBrutto], [Discount], [Category], [Unit], [VAT], [StockTot], " +
                            "[StockMin], [StockMax], [StorehouseName], [UseStock], [Unavailability], [UnavailabilityDate], [Undiscountable], " +
                            "[TimeStamp], [RegisterDate], [ShortComment], [Field1], [Field2], [Field3], [Field4], [Field5]";
            string from = "Products";
            string to = "Product";
            // Here cols1 holds the old names and is passed first. This matches the other files,
            // where the old-name list also leads even though it is called cols2 there.
            return SQLStatementCopyAll.getRenameStatement(cols1, cols2, from, to, targetPath);
        }
    }
}
