/*
 * Returns one fixed SQL statement that changes KassenbuchKasse's NaechsteNummer column to type
 * LONG.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementKassenbuchKasseV17
    {
        public static string getSQLStatement(string targetPath)
        {
            return "ALTER TABLE KassenbuchKasse ALTER COLUMN NaechsteNummer LONG";
        }
    }
}
