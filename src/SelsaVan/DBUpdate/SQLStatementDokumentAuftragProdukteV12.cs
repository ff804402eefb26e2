/*
 * Builds the copy of line rows from DokumentAuftragProdukte into DokumentAuftragPosition.
 * AuftragID, ProdID, Positionsnummer and SortID are renamed to ID_DokumentAuftrag, ID_Product,
 * PosNummer and PosIndex.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentAuftragProdukteV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string columnnew = "[ID], [ID_DokumentAuftrag], [ID_Product], [Artikelname], [Beschreibung], [EinzelpreisNetto], [Einheit], [Menge], [RabattProzent], [MwStProzent], [HauptGruppe], [SubGruppe], [PosNummer], [PosIndex]";
            string columnold = "ID, AuftragID, ProdID, Artikelname, Beschreibung, EinzelpreisNetto, Einheit, Menge, RabattProzent, MwStProzent, HauptGruppe, SubGruppe, Positionsnummer, SortID";
            string tableold = "DokumentAuftragProdukte";
            string tablenew = "DokumentAuftragPosition";

            // The appended filter uses the old column ProdID. It keeps rows whose value is -1 or
            // greater, plus exactly -40, so 5 and -1 pass while -2 and -41 are dropped.
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath) + " WHERE ProdID >= -1 OR ProdID = -40";
        }
    }
}
