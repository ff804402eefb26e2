using System;

namespace SelsaVan.DBUpdate
{
    class SQLStatementEingangsrechnungsartenUpdateV12 //Update Uber JOIN (Verweis auf alte) (ACHTUNG: AccessSpezifisch) Hier muss einzeln auf Name verglichen werden
    {
        public static string getSQLStatement(string targetPath)
        {
            String tableold = "EingangsrechnungenRechnungsarten";
            String tablenew = "EingangsrechnungRechnungsart";
            return "UPDATE ["+tablenew+"] NewER INNER JOIN (SELECT * FROM [" + tableold+"] IN '" + targetPath + "') OldER ON NewER.[Name] = OldER.[Name] SET NewER.[Geldverkehr] = OldER.[Geldverkehr]";
        }
    }
}
