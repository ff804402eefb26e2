/*
 * Builds one INSERT that assembles each DokumentRechnung row from three old tables read at
 * targetPath. Each Invoices row is combined with its head and text rows, matched on ReID.
 */
namespace SelsaVan.DBUpdate
{
    public class SQLStatementInvoicesV12
    {
        public static string getSQLStatement(string targetPath)
        {
            // The LEFT JOINs keep an invoice even without head or text rows, leaving those columns
            // null. Stat '0' maps to Status 3, '1' to 1, and any other value to 2. h.MwSt * -1 + 1
            // flips 0 and 1 for NotUseMwst. i.NextMahnDatum fills both NextMahnDatum and
            // FaelligkeitsDatum.
            return "INSERT INTO DokumentRechnung (ID, Datum, ID_Customer, KundeNummer, KundeAnrede, KundeTitel, KundeName, KundeAdresse, KundePLZ, KundeOrt, KundeLand, UID, Rabatt, Bearbeiter,KontaktPerson, Betreff, Leistungszeitraum, Status, IsBrutto, CurCode, NotUseMwst, OffeneBetrag,MahnStatus, NextMahnDatum, WiederholungStatus, Wiederholung, ZeigeLogo, ZeigeSumme, ZeigeFaelligkeit, ReferenzText, LieferAdresse, Vortext, ZahlungsBedingungen, Schlusstext, ExtraText, Template, FaelligkeitsDatum, SummeBrutto, SummeNetto)SELECT i.ID, h.Datum, i.KundeID, h.KndNr, h.Anrede, h.KndTitel, h.KndFirma, h.KndAdrr, h.KndPlz, h.KndOrt, h.KndLand, h.UID, h.KndRabatt, h.Bearbeiter,h.KontaktPers, h.Betreff, h.Lstzeitraum, IIF(i.Stat='0', 3, IIF(i.Stat='1', 1, 2)), i.Typ, i.CurCode, h.MwSt *-1 +1, i.OffeneBetrag, i.MahnStatus, i.NextMahnDatum, i.WiederholungStatus, i.Wiederholung, h.ZeigeLogo, h.ZeigeSumme, h.ZeigeFaelligkeit, h.ExtraConditionsText, h.LieferAdresse, t.Kopftext, t.ZahlBeding, t.FussZeile, t.ExtraText, h.Template,  i.NextMahnDatum, i.GesamtBetrag, i.GesSumNetto FROM (Invoices i LEFT JOIN InRptTexts t ON t.ReID = i.ID) LEFT JOIN InRptHeads h ON h.ReID = i.ID IN '" + targetPath + "'";
        }
    }
}
