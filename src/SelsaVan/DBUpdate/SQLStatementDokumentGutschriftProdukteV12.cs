/*
 * Builds the SQL that copies credit-note lines from the database at targetPath into a table with a
 * new name, DokumentGutschriftPosition. It also renames columns, such as SortID to PosIndex.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementDokumentGutschriftProdukteV12
    {
        public static string getSQLStatement(string targetPath)
        {
           
            string columnnew = "[ID], [ID_DokumentGutschrift], [ID_Product], [Artikelname], [Beschreibung], [EinzelpreisNetto], [Einheit], [Menge], [RabattProzent], [MwStProzent], [HauptGruppe], [SubGruppe], [PosIndex], [PosNummer]";
            string columnold = "ID, GutschriftID, ProdID, Artikelname, Beschreibung, EinzelpreisNetto, Einheit, Menge, RabattProzent, MwStProzent, HauptGruppe, SubGruppe, SortID, Positionsnummer";
            string tableold = "DokumentGutschriftProdukte";
            string tablenew = "DokumentGutschriftPosition";

            // The appended filter keeps ProdID -1 and above, plus -40. For example, -5 is dropped
            // and -40 is kept.
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, tableold, tablenew, targetPath) + " WHERE ProdID >= -1 OR ProdID = -40";
        }
    }
}
