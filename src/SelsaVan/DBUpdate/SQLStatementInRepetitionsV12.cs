/*
 * Copies InRepetitions rows from the database at targetPath into DokumentRechnungWiederholung. ID
 * is kept and REID moves into ID_DokumentRechnung. [Max] is bracketed because MAX is an SQL
 * function name.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementInRepetitionsV12
    {
        public static string getSQLStatement(string targetPath)
        {
            return "INSERT INTO DokumentRechnungWiederholung (ID, ID_DokumentRechnung, DatumVon, Abstand, Zeit, BisGesamt, DatumBis, [Max], TotWiederholung  )  SELECT  ID, REID, DatumVon, Abstand, Zeit, BisGesamt, DatumBis, [Max], TotWiederholung   FROM InRepetitions IN '"+ targetPath +"'";
        }
    }
}
