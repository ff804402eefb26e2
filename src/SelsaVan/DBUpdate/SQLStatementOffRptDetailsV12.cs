/*
 * Builds the statement that moves offer line items from OffRptDetails into
 * DokumentAngebotPosition. The old-name list cols2 (fourteen entries) is passed first and the
 * new-name list cols1 second, lined up entry by entry. Index is bracketed because it is a reserved
 * word.
 */
using System;
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementOffRptDetailsV12
    {
        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "ID, ID_DokumentAngebot, HauptGruppe, PosNummer, PosIndex, Artikelname, Beschreibung, EinzelpreisNetto, Menge, Einheit, RabattProzent, MwStProzent, ID_Product, SubGruppe";
            string cols2 = "ID, KVID, HauptGruppe, AllPos, [Index], Artikel, Beschreibung, Betrag, Menge, Einheit, perRabatt, ProdMwSt, ProdID, SubGruppe";
            string from = "OffRptDetails";
            string to = "DokumentAngebotPosition";

            // Keeps rows whose ProdID is -1 or higher, plus ProdID exactly -40. So 7, -1 and -40
            // pass, while -5 and -41 do not.
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath) +
                " WHERE ProdID >= -1 OR ProdID = -40";
        }
    }
}
