/*
 * Builds Access SQL update statements that copy Versandkosten, Rabatt and Zuschlag lines from old
 * detail tables in another database file into named columns on the new document tables. Each
 * StatementHelper maps one old table and its column names to a new table and to the foreign key
 * that joins them. getSQLStatement crosses these mappings with the three special ProdID values and
 * returns one statement per pair. The static lists are fixed at type load, and the method keeps no
 * state between calls.
 */
using System.Collections.Generic;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListVersandkostenRabattZuschlagV12
    {
        /// <summary>
        /// There is one entry per old table, and the order here sets the order of the returned
        /// statements. The Old* fields name columns in the old table, and ForeignKey is its column
        /// holding the new table's ID.
        /// </summary>
        private static readonly List<StatementHelper> _helper = new List<StatementHelper>()
        {
            new StatementHelper()
            {
                OldTable = "InRptDetails",
                OldMwstProzent = "ProdMwst",
                OldName = "Artikel",
                OldNetto = "Betrag",
                NewTable = "DokumentRechnung",
                ForeignKey = "ReID"
            },
            new StatementHelper()
            {
                OldTable = "OffRptDetails",
                OldMwstProzent = "ProdMwst",
                OldName = "Artikel",
                OldNetto = "Betrag",
                NewTable = "DokumentAngebot",
                ForeignKey = "KVID"
            },
            new StatementHelper()
            {
                OldTable = "DokumentLieferscheinProdukte",
                OldMwstProzent = "MwStProzent",
                OldName = "Artikelname",
                OldNetto = "SummeNetto",
                NewTable = "DokumentLieferschein",
                ForeignKey = "LieferscheinID"
            },
            new StatementHelper()
            {
                OldTable = "DokumentAuftragProdukte",
                OldMwstProzent = "MwStProzent",
                OldName = "Artikelname",
                OldNetto = "SummeNetto",
                NewTable = "DokumentAuftrag",
                ForeignKey = "AuftragID"
            },
            new StatementHelper()
            {
                OldTable = "DokumentBestellungProdukte",
                OldMwstProzent = "MwStProzent",
                OldName = "Artikelname",
                OldNetto = "SummeNetto",
                NewTable = "DokumentBestellung",
                ForeignKey = "AuftragID"
            },
            new StatementHelper()
            {
                OldTable = "DokumentGutschriftProdukte",
                OldMwstProzent = "MwStProzent",
                OldName = "Artikelname",
                OldNetto = "SummeNetto",
                NewTable = "DokumentGutschrift",
                ForeignKey = "GutschriftID"
            }
        };

        /// <summary>
        /// These are the special ProdID values in the old tables, each mapped to a column prefix on
        /// the new table. For example, -10 fills VersandkostenName, VersandkostenNetto and
        /// VersandkostenMwstProzent.
        /// </summary>
        private static readonly Dictionary<int, string> ProdIDTypes = new Dictionary<int, string>()
        {
            { -10, "Versandkosten"},
            { -20, "Rabatt"},
            { -30, "Zuschlag"}
        };

        /// <summary>
        /// Returns 18 statements, three per helper, added helper by helper. targetPath goes inside
        /// square brackets so Jet reads the old table from that database file.
        /// </summary>
        public static List<string> getSQLStatement(string targetPath)
        {
            List<string> ret = new List<string>();
            string command = null;
            foreach (StatementHelper helper in _helper)
            {
                foreach (int id in ProdIDTypes.Keys)
                {
                    // Only old rows with the matching ProdID update the joined document row.
                    // Rabatt amounts are multiplied by -1, so an old Betrag of -5 becomes
                    // RabattNetto 5. For the first helper and -30 the statement reads UPDATE
                    // DokumentRechnung INNER JOIN [path].InRptDetails ON DokumentRechnung.ID =
                    // InRptDetails.ReID SET DokumentRechnung.ZuschlagName = InRptDetails.Artikel,
                    // and so on.
                    command = "UPDATE " + helper.NewTable + " INNER JOIN [" + targetPath + "]." + helper.OldTable
                    + " ON " + helper.NewTable + ".ID = " + helper.OldTable + "." + helper.ForeignKey
                    + " SET " + helper.NewTable + "." + ProdIDTypes[id] + "Name = " + helper.OldTable + "." + helper.OldName
                    + " ," + helper.NewTable + "." + ProdIDTypes[id] + "Netto = " + helper.OldTable + "." + helper.OldNetto + (id == -20 ? "*-1" : "")
                    + " ," + helper.NewTable + "." + ProdIDTypes[id] + "MwstProzent = " + helper.OldTable + "." + helper.OldMwstProzent
                    + " WHERE " + helper.OldTable + ".ProdID = " + id;
                    ret.Add(command);
                }
            }
            return ret;
        }

        /// <summary>
        /// Plain holder of table and column names, with all six instances built once in _helper.
        /// </summary>
        private class StatementHelper
        {
            public string OldTable;
            public string OldMwstProzent;
            public string OldName;
            public string OldNetto;

            public string NewTable;
            public string ForeignKey;
        }
    }
}
