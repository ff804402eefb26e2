/*
 * Builds the copy of line rows from DokumentLieferscheinProdukte into
 * DokumentLieferscheinPosition. LieferscheinID is renamed to ID_DokumentLieferschein, and SortID
 * and Positionsnummer go to PosIndex and PosNummer.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentLieferscheinProdukteV12
    {
        public static string getSQLStatement(string targetPath)
        {
       
            string columnnew = "[ID], [ID_DokumentLieferschein], [ID_Product], [Artikelname], [Beschreibung], [EinzelpreisNetto], [Einheit], [Menge], [RabattProzent], [MwStProzent], [HauptGruppe], [SubGruppe], [PosIndex], [PosNummer]";
            string columnold = "ID, LieferscheinID, ProdID, Artikelname, Beschreibung, EinzelpreisNetto, Einheit, Menge, RabattProzent, MwStProzent, HauptGruppe, SubGruppe, SortID, Positionsnummer";
            string tableold = "DokumentLieferscheinProdukte";
            string tablenew = "DokumentLieferscheinPosition";

            // Keeps only source rows with ProdID of -1 or more, or exactly -40. For example 0
            // passes and -10 does not.
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath) + " WHERE ProdID >= -1 OR ProdID = -40";
        }
    }
}
