/*
 * Builds one Jet INSERT … SELECT that fills DokumentAngebot from the Offers table and its
 * OffRptTexts and OffRptHeads rows, all read from the database file at targetPath. Each offer
 * keeps its own ID.
 */
using System;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementOffersV12
    {
        public static string getSQLStatement(string targetPath)
        {
            // The insert list and the select list both hold 32 columns, matched by position. The
            // left joins keep offers that lack texts or heads; for those, the missing columns
            // become Null. The expression h.MwSt * -1 + 1 turns 1 into 0 and 0 into 1 for
            // NotUseMwst. A null path becomes empty, and quotes in the path are doubled so it
            // stays one literal.
            return "INSERT INTO DokumentAngebot (ID, Datum, ID_Customer, KundeNummer, KundeAnrede, KundeTitel, KundeName, KundeAdresse, KundePLZ,"
              + "KundeOrt, KundeLand, UID, Rabatt, Bearbeiter,KontaktPerson, Betreff, Leistungszeitraum, Status, IsBrutto, CurCode, NotUseMwst, "
              + "SummeNetto, SummeBrutto, ZeigeLogo, ZeigeSumme, ReferenzText, LieferAdresse, Vortext, ZahlungsBedingungen, Schlusstext, ExtraText, "
              + "Template)"

            + "SELECT o.ID, h.Datum, o.KundeID, h.KndNr, h.Anrede, h.KndTitel, h.KndFirma, h.KndAdrr, h.KndPlz, h.KndOrt, h.KndLand, h.UID, h.KndRabatt, "
              + "h.Bearbeiter,h.KontaktPers, h.Betreff, h.Lstzeitraum, o.Stat, o.Typ, o.CurCode, h.MwSt *-1 +1,  o.GesSumNetto, o.GesamtBetrag, h.ZeigeLogo, "
              + "h.ZeigeSumme, h.ExtraConditionsText, h.LieferAdresse, t.Kopftext, t.ZahlBeding, t.FussZeile, t.ExtraText, h.Template "
              + "FROM (Offers o LEFT JOIN OffRptTexts t ON t.KVID = o.ID) LEFT JOIN OffRptHeads h ON h.KVID = o.ID "
              + "IN '" + (targetPath ?? "").Replace("'", "''") + "'";
        }
    }
}
