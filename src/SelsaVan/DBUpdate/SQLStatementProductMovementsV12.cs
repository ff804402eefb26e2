/*
 * Builds the statement that moves ProductMovements into ProductMovement, with the old names first.
 * ProductID becomes ID_Product and BestellID becomes ID_DokumentBestellung; the other six columns
 * keep their names.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementProductMovementsV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, ID_Product, ID_DokumentBestellung, MovementDate, Incoming, Quantity, Comment, Author";
            string cols2 = "ID, ProductID, BestellID, MovementDate, Incoming, Quantity, Comment, Author";
            string from = "ProductMovements";
            string to = "ProductMovement";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
    }
}
