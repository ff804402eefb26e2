/*
 * Builds the copy of InRptDetails rows into DokumentRechnungPosition. ReID feeds
 * ID_DokumentRechnung, Betrag feeds EinzelpreisNetto, and [Index], bracketed as an SQL keyword,
 * feeds PosIndex.
 */
using System;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementInRptDetailsV12
    {
        public static string getSQLStatement(string targetPath)
        {
            String columnnew = "ID, ID_DokumentRechnung, HauptGruppe, PosNummer, PosIndex, Artikelname, Beschreibung, EinzelpreisNetto, Menge, Einheit, RabattProzent, MwStProzent, ID_Product, SubGruppe";
            String columnold = "ID, ReID, HauptGruppe, AllPos, [Index], Artikel, Beschreibung, Betrag, Menge, Einheit, perRabatt, ProdMwSt, ProdID, SubGruppe";
            String tableold = "InRptDetails";
            String tablenew = "DokumentRechnungPosition";
            // Applies the same ProdID filter as the document position copies: -1 or more, or
            // exactly -40.
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath) + " WHERE ProdID >= -1 OR ProdID = -40";
        }
    }
}
