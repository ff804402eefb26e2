/*
 * Builds the copy of line rows from DokumentBestellungProdukte into DokumentBestellungPosition.
 * AuftragID becomes ID_DokumentBestellung, and SortID and Positionsnummer go to PosIndex and
 * PosNummer.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentBestellungProdukteV12
    {
        public static string getSQLStatement(string targetPath)
        {

        string columnnew = "[ID], [ID_DokumentBestellung], [ID_Product], [Artikelname], [Beschreibung], [EinzelpreisNetto], [Einheit], [Menge], [RabattProzent], [MwStProzent], [HauptGruppe], [SubGruppe], [PosIndex], [PosNummer]";
            string columnold = "ID, AuftragID, ProdID, Artikelname, Beschreibung, EinzelpreisNetto, Einheit, Menge, RabattProzent, MwStProzent, HauptGruppe, SubGruppe, SortID, Positionsnummer";
            string tableold = "DokumentBestellungProdukte";
            string tablenew = "DokumentBestellungPosition";

            // Applies the same source filter as the other position copies: ProdID of -1 or more,
            // or exactly -40. A value of -3 is skipped while -40 is kept.
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath) + " WHERE ProdID >= -1 OR ProdID = -40";
        }
    }
}
