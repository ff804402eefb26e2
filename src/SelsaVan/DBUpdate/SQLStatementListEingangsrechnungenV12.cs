/*
 * Builds four Jet statements that move incoming invoices from Eingangsrechnungen into
 * Eingangsrechnung through SQLStatementCopyAll.getRenameStatement, one for each issuer type held
 * in RechnungsstellerTyp. The first statement handles type -1 and carries no issuer key. The loop
 * handles types 0 to 2 and routes RechnungsstellerID into the key column that getTyp names. The
 * statements are returned in the order -1, 0, 1, 2.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListEingangsrechnungenV12
    {
        /// <summary>
        /// Overwritten with the path on every call, so it holds the path passed in most recently.
        /// </summary>
        public static string target;
        public static List<string> getSQLStatement(string targetPath)
        {

            target = targetPath;
            List<string> list = new List<string>();
            // Rows of type -1 copy sixteen columns that line up entry by entry: RechnungsartID
            // lands in ID_EingangsrechnungRechnungsart and DatumRechung lands in DatumRechnung.
            // The (-1) renders as " = -1" in the filter.
            list.Add(SQLStatementCopyAll.getRenameStatement("[ID], " +
                "[Rechnungssteller], [RechnungsartID], [Buchungsnummer], [Rechnungsnummer], [DatumPosteingang], " +
                "[DatumRechung], [DatumFaelligkeit], [Blz], [Konto], [Verwendungszweck], [Kommentar], [BetragBrutto], " +
                "[VorlageName], [BetragNetto], [Bezahlt]", "[ID], [Rechnungssteller], [ID_EingangsrechnungRechnungsart]," +
                " [Buchungsnummer], [Rechnungsnummer], [DatumPosteingang], [DatumRechnung], [DatumFaelligkeit], [Blz], [Konto]," +
                " [Verwendungszweck], [Kommentar], [BetragBrutto], [VorlageName], [BetragNetto], [Bezahlt]",
                "Eingangsrechnungen", "Eingangsrechnung", target) + 
                " WHERE RechnungsstellerTyp = " + (-1));
            
            // Runs for 0, 1 and 2. For i = 1, RechnungsstellerID is written to ID_Distributor for
            // rows whose RechnungsstellerTyp is 1. Each list gains one entry, so both stay
            // seventeen long.
            for (int i = 0; i <= 2; i++)
            {
                list.Add(SQLStatementCopyAll.getRenameStatement("[ID], " +
                "[Rechnungssteller], [RechnungsstellerID], [RechnungsartID], [Buchungsnummer], [Rechnungsnummer], [DatumPosteingang], " +
                "[DatumRechung], [DatumFaelligkeit], [Blz], [Konto], [Verwendungszweck], [Kommentar], [BetragBrutto], " +
                "[VorlageName], [BetragNetto], [Bezahlt]", "[ID], [Rechnungssteller], [ID_" + getTyp(i) + "], [ID_EingangsrechnungRechnungsart]," +
                " [Buchungsnummer], [Rechnungsnummer], [DatumPosteingang], [DatumRechnung], [DatumFaelligkeit], [Blz], [Konto]," +
                " [Verwendungszweck], [Kommentar], [BetragBrutto], [VorlageName], [BetragNetto], [Bezahlt]",
                "Eingangsrechnungen", "Eingangsrechnung", target) + " WHERE RechnungsstellerTyp = " + i);
            }
            return list;
        }
        /// <summary>
        /// Maps the issuer type to a key suffix: 0 to Customer, 1 to Distributor, 2 to Carrier.
        /// "ERROR" comes back only for values outside 0..2, which the loop never passes.
        /// </summary>
        private static string getTyp(int i)
        {
            switch (i)
            {
                case 0: return "Customer";
                case 1: return "Distributor";
                case 2: return "Carrier";
                default: return "ERROR";
            }
        }
    }
}
