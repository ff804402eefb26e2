/*
 * Builds the SQL that creates cash boxes from the old cash book, seeding each box with its next
 * entry number.
 */
using SelsaVan.DBUpdate;
using System.Data.OleDb;
namespace SelsaVan.DBUpdate
{
    public class SQLStatementKassenbuchKasseV12
    {
        public static string getSQLStatement(string targetPath)
        {
            // The inner join drops boxes with no entries. If a box's newest entry is numbered 57,
            // its NaechsteNummer becomes 58.
            return "INSERT INTO KassenbuchKasse (ID, Name, Anfangssaldo, ResetStyle, NaechsteNummerTimestamp, NaechsteNummer) SELECT bkk.[ID], bkk.[Name], bkk.[Anfangssaldo], bkk.[ResetStyle], sub.MaxOfDate, bkeOuter.Nummer + 1 FROM BuchhaltungKassenbuchEintrag As bkeOuter, BuchhaltungKassenbuchKasse As bkk INNER JOIN ( SELECT bke.Kasse, Max(bke.Datum) As MaxOfDate FROM BuchhaltungKassenbuchEintrag As bke  IN '" + targetPath +"' GROUP BY bke.Kasse) As sub ON sub.Kasse = bkk.ID IN '" + targetPath + "' WHERE bkeOuter.Datum = MaxOfDate AND bkeOuter.Kasse = sub.Kasse";
        }
    }
}
