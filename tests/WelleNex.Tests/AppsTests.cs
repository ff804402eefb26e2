/*
 * Checks the sales statistics, the open-item queries, payment booking and cash-book numbering
 * against stored rows. Most tests call EigeneDatenbank, which points Pfad.Root at a new empty
 * database in a temp folder; Dispose puts the old root back. The payment and cash-book tests use
 * the shared test database. ZweiJahreMitRechnungen stores one fixed set of customers, products,
 * invoices, payments and incoming invoices, and every expected number below is traced from that
 * set. The statistic SQL texts and private table builders are reached by reflection through Sql
 * and Uebersicht, so they run as the manager runs them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using WelleNex.Apps.OutstandingPayments;
using WelleNex.Apps.SalesStatistics;
using WelleNex.DbModel;
using WelleNex.DbModel.DBUpdate;
using WelleNex.DbModel.TableDescription;
using WelleNex.FileUtility;
using Xunit;
using DAL = WelleNex.DbModel.DAL;

namespace WelleNex.Tests
{
    /// <summary>
    ///     Umsatzstatistik, offene Posten und Kassenbuch. Die Create-/Erstelle-Methoden der Statistik enden im Berichtsfenster
    ///     (WPF), darum laufen hier ihre SQL-Texte und Tabellenbauer, so wie diese Methoden sie aufrufen.
    /// </summary>
    public class AppsTests : IDisposable
    {
        /// <summary>
        /// The manager is a single shared instance. Sql and Uebersicht read its private fields and
        /// call its private methods on this object.
        /// </summary>
        private static readonly UmsatzstatistikManager Manager = UmsatzstatistikManager.Instance;
        private readonly string _root;

        public AppsTests()
        {
            TestDatenbank.Sicherstellen();
            // Remembered here so that Dispose can undo the switch to a temp database made by
            // EigeneDatenbank.
            _root = Pfad.Root;
        }

        public void Dispose()
        {
            Pfad.Root = _root;
        }

        #region Statistik

        [Fact]
        public void JahresMonatsUndTagesuebersichtSummierenDieZeilenOhneStornierte()
        {
            // RE-3 (status 2, 2000 net) appears in none of the totals below, so rows with status 2
            // are the ones left out.
            ZweiJahreMitRechnungen();

            var jahre = Uebersicht("CreateJahresuebersicht", "SqlAbfrageUmsatzJahresuebersicht");
            // There is one row for each year from 2023 to the current year, so the count is Year -
            // 2022. For 2023 the net total is 38 + 50 = 88 and the gross total is 45.6 + 60 =
            // 105.6. Incoming payments are 45.6 + 30 = 75.6, and the one paid incoming invoice is
            // 80.
            Assert.Equal(DateTime.Today.Year - 2022, jahre.Rows.Count);
            Assert.Equal(new object[] { "2023", 88m, 105.6m, 75.6m, 80m }, jahre.Rows[0].ItemArray);
            Assert.Equal(new object[] { "2024", 210m, 252m, 240m, 40m }, jahre.Rows[1].ItemArray);
            // Years after 2024 have no data, but they still get a row, filled with zeros.
            Assert.All(jahre.Rows.Cast<DataRow>().Skip(2), zeile => Assert.Equal(0m, zeile.ItemArray.Skip(1).Cast<decimal>().Sum()));

            var monate = Uebersicht("CreateMonatsuebersicht", "SqlAbfrageUmsatzMonatsuebersicht").Rows.Cast<DataRow>().ToDictionary(zeile => (string)zeile["Datum"], zeile => zeile.ItemArray.Skip(1).ToArray());
            // The months run from 2023-03, the first month with data, up to the current month. For
            // example, in 2025-06 that gives 2*12 + 6 - 2 = 28 rows.
            Assert.Equal((DateTime.Today.Year - 2023) * 12 + DateTime.Today.Month - 2, monate.Count);
            Assert.Equal(new object[] { 88m, 105.6m, 45.6m, 0m }, monate["2023-03"]);
            Assert.Equal(new object[] { 0m, 0m, 0m, 80m }, monate["2023-05"]);
            // November 2023 holds only the cancelled RE-3, so the row is present but all zero.
            Assert.Equal(new object[] { 0m, 0m, 0m, 0m }, monate["2023-11"]);
            // The 30 paid on RE-2 is counted in December, the month of the payment, not in the
            // invoice month.
            Assert.Equal(new object[] { 0m, 0m, 30m, 0m }, monate["2023-12"]);
            Assert.Equal(new object[] { 210m, 252m, 240m, 40m }, monate["2024-02"]);

            var von = new DateTime(2024, 2, 10);
            var bis = new DateTime(2024, 2, 20);
            var tage = Uebersicht("CreateTagesuebersicht", "SqlAbfrageUmsatzTagesuebersicht", von, bis);
            // The range is inclusive at both ends: 10 to 20 February gives 11 rows, one for each
            // day.
            Assert.Equal(Enumerable.Range(0, 11).Select(tag => von.AddDays(tag)), tage.Rows.Cast<DataRow>().Select(zeile => (DateTime)zeile["Datum"]));
            // Row 4 is 14 February. It holds RE-4 and RE-5: 200 + 10 = 210 net and 240 + 12 = 252
            // gross.
            Assert.Equal(new object[] { 210m, 252m, 0m, 0m }, tage.Rows[4].ItemArray.Skip(1));
            // Row 10 is 20 February. The incoming invoice of 40 is dated 10 February, but it is
            // counted here on its payment date, like the payment of 240.
            Assert.Equal(new object[] { 0m, 0m, 240m, 40m }, tage.Rows[10].ItemArray.Skip(1));
            Assert.Equal(210m + 252m + 240m + 40m, tage.Rows.Cast<DataRow>().Sum(zeile => zeile.ItemArray.Skip(1).Cast<decimal>().Sum()));
        }

        [Fact]
        public void OffenePostenSindGenauDieOffenenRechnungenMitIhremOffenenBetrag()
        {
            var kunden = ZweiJahreMitRechnungen();

            // Only RE-2 and RE-5 are returned, each with its gross amount and its stored open
            // amount. OffenePosten sorts the lines, so the order of the query does not matter.
            Assert.Equal(new[] { "RE-2|60|30", "RE-5|12|12" }, OffenePosten(Sql("SqlAbfrageZahlungenOffenePosten")));
            // A 2024 date range keeps RE-5 only.
            Assert.Equal(new[] { "RE-5|12|12" }, OffenePosten(string.Format(Sql("SqlAbfrageZahlungenOffenePostenDatum"), new DateTime(2024, 1, 1).ToSqlDateShort(), new DateTime(2024, 12, 31).ToSqlDateShort())));
            // kunden[1] is Beta AG, which has only RE-2.
            Assert.Equal(new[] { "RE-2|60|30" }, OffenePosten(string.Format(Sql("SqlAbfrageZahlungenOffenePostenKunde"), kunden[1])));
        }

        [Fact]
        public void BesteKundenUndBesteArtikelInDerRichtigenReihenfolge()
        {
            ZweiJahreMitRechnungen();

            var kunden = DAL.DalBase.SQL_select_DataTable(string.Format(Sql("SqlAbfrageKundenDieBesten"), 2));
            // The top two customers by net turnover, highest first. Gamma has 200. Beta has 50,
            // which beats Alpha's 38 + 10 = 48 because Alpha's cancelled RE-3 is not counted.
            Assert.Equal(new[] { "Gamma KG|200|240", "Beta AG|50|60" }, kunden.Rows.Cast<DataRow>().Select(zeile => zeile["Name"] + "|" + (decimal)zeile["UmsatzNetto"] + "|" + (decimal)zeile["UmsatzBrutto"]));

            var artikel = DAL.DalBase.SQL_select_DataTable(string.Format(Sql("SqlAbfrageArtikelDieBesten"), 2));
            // Mutter: 4 + 40 = 44 pieces. Net is 4 * 5 less 10 % = 18, plus 200, giving 218. Gross
            // at 20 % is 261.6. Dübel: 20 pieces at 2.5 = 50 net, 60 gross. Schraube reaches only
            // 30 net without RE-3, so it falls out of the top two.
            Assert.Equal(new[] { "Mutter|44|218|261.6", "Dübel|20|50|60" }, artikel.Rows.Cast<DataRow>().Select(zeile =>
                zeile["Name"] + "|" + (decimal)zeile["Anzahl"] + "|" + Convert.ToDecimal(zeile["UmsatzNetto"]) + "|" + Convert.ToDecimal(zeile["UmsatzBrutto"]).ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void RueckblickNimmtDenMonatDesVorjahresNichtAlsDiesenMonat()
        {
            EigeneDatenbank();
            var vorjahr = new DateTime(DateTime.Today.Year - 1, DateTime.Today.Month, 1);
            // One open invoice (status 3) dated on the first of the same month one year ago.
            Rechnung("RE-V", vorjahr, 3, 0, "Vorjahr", 100m, 120m, 120m);

            var umsatz = Manager.GetRueckblickMonate("Umsatz");
            var offen = Manager.GetRueckblickMonate("Offen");

            // There are 13 months in all. Row 0 is the current month and stays 0. Row 12 is the
            // same month last year and carries the 120.
            Assert.Equal(13, umsatz.Rows.Count);
            Assert.Equal(0m, umsatz.Rows[0][0]);
            // Year and month may come back as a number type other than int, so they are converted
            // before the compare. The amount is compared as decimal.
            Assert.Equal(new object[] { 120m, vorjahr.Year, vorjahr.Month }, umsatz.Rows[12].ItemArray.Select(wert => wert is decimal ? wert : (object)Convert.ToInt32(wert)));
            Assert.Equal(120m, offen.Rows[12][0]);
            Assert.All(offen.Rows.Cast<DataRow>(), zeile => Assert.IsType<decimal>(zeile[0]));
        }

        #endregion

        #region Offene Posten

        [Fact]
        public void ZahlungUeberDieOffenenPostenSenktDenOffenenBetragDerRechnung()
        {
            // 120 gross, fully open, status 3. This test stores the invoice in the shared test
            // database, not in a temp one.
            var id = Rechnung("RE-OP-1", new DateTime(2024, 4, 1), 3, 0, null, 100m, 120m, 120m, Position(0, 1m, 100m, 0m));
            // Reloads the cached invoice positions so that they include the position just stored.
            StaticTables.RechnungenPositionen.Refresh();
            // das Fenster mit seiner Liste gibt es unter Linux nicht: das Buchen selbst braucht es nicht
            var offenePosten = (OutstandingPayments)RuntimeHelpers.GetUninitializedObject(typeof(OutstandingPayments));
            offenePosten.Rechnung = DAL.DokumentRechnung.GetOne(id);

            offenePosten.NeueZahlung = new Payment { Betrag = 50m, MahnspesenVerzugszinsen = 5m, Datum = new DateTime(2024, 5, 2) };
            offenePosten.BucheZahlung();
            // The 5 in fees does not lower the debt: 120 - 50 = 70 stays open, with status 3.
            Assert.Equal(new object[] { 70m, 3 }, Gespeichert(id));
            // After booking, the next payment is filled in with the remaining open amount.
            Assert.Equal(70m, offenePosten.NeueZahlung.Betrag);

            offenePosten.NeueZahlung = new Payment { Betrag = 68m, Skonto = 2m };
            offenePosten.BucheZahlung();
            // 68 paid plus 2 discount closes the 70. The open amount becomes 0 and the status
            // becomes 1.
            Assert.Equal(new object[] { 0m, 1 }, Gespeichert(id));
            var zahlungen = DAL.Payment.Get().Where(zahlung => zahlung.ID_DokumentRechnung == id).OrderBy(zahlung => zahlung.ID).ToList();
            Assert.Equal(new[] { "50|5|0", "68|0|2" }, zahlungen.Select(zahlung => zahlung.Betrag + "|" + zahlung.MahnspesenVerzugszinsen + "|" + zahlung.Skonto));

            offenePosten.LoescheZahlung(offenePosten.Rechnung.Payments.Single(zahlung => zahlung.Betrag == 50m));
            // Deleting the 50 payment raises the open amount to 120 - 68 - 2 = 50, and the status
            // goes back to 3.
            Assert.Equal(new object[] { 50m, 3 }, Gespeichert(id));
            Assert.Equal(new[] { 68m }, DAL.Payment.Get().Where(zahlung => zahlung.ID_DokumentRechnung == id).Select(zahlung => zahlung.Betrag));
        }

        #endregion

        #region Kassenbuch

        [Fact]
        public void KassenbuchNummernZaehlenJeKasseNachIhrerRuecksetzart()
        {
            // Numbering is checked once for each reset style, 0, 1 and 2, each on its own new cash
            // box.
            foreach (var ruecksetzart in new[] { 0, 1, 2 })
            {
                var kasse = new KassenbuchKasse { Name = "Kasse " + ruecksetzart, ResetStyle = ruecksetzart };
                DAL.KassenbuchKasse.UpdateInsertDelete(kasse);
                // The box and its entries are also added to the in-memory collections, next to the
                // database.
                StaticTables.KassenbuchKasse.Collection.Add(kasse);

                var nummern = Enumerable.Range(0, 3).Select(i =>
                {
                    var eintrag = new KassenbuchEintrag(kasse) { Einnahmen = 10m, Buchungstext = "RE-" + i };
                    DAL.KassenbuchEintrag.UpdateInsertDelete(eintrag);
                    StaticTables.KassenbuchEintraege.Collection.Add(eintrag);
                    // The number is assigned when the entry is constructed, before it is stored.
                    return eintrag.Nummer;
                }).ToList();

                // For every reset style, a new box numbers its first three entries 1, 2, 3, and
                // those numbers are stored unchanged.
                Assert.Equal(new[] { 1, 2, 3 }, nummern);
                Assert.Equal(new[] { 1, 2, 3 }, DAL.KassenbuchEintrag.Get().Where(e => e.ID_KassenbuchKasse == kasse.ID).Select(e => e.Nummer).OrderBy(n => n));
            }

            // Reset style 1 with a counter at 57, last set a year ago.
            var vorjahr = new KassenbuchKasse { Name = "Jahreskasse", ResetStyle = 1, NaechsteNummer = 57, NaechsteNummerTimeStamp = DateTime.Now.AddYears(-1) };
            DAL.KassenbuchKasse.UpdateInsertDelete(vorjahr);
            // Because the counter was last set a year ago, the next entry restarts at 1 instead of
            // taking 57.
            Assert.Equal(1, new KassenbuchEintrag(vorjahr).Nummer);
        }

        #endregion

        #region Hilfen

        // Die Statistik summiert über alle Zeilen: eine eigene, leere Datenbank (Dispose stellt Pfad.Root zurück)
        private static void EigeneDatenbank()
        {
            // A new GUID folder for each call, so that the sums are not mixed with data from other
            // tests.
            Pfad.Root = Path.Combine(Path.GetTempPath(), "WelleNexTests", Guid.NewGuid().ToString("N"));
            LeereDatenbank.Erstellen(Paths.DatabaseDatei.AbsoluterPfad);
        }

        // 2023 und 2024: bezahlte, offene und eine stornierte Rechnung, Zahlungen, Eingangsrechnungen mit Zahlungen
        private static int[] ZweiJahreMitRechnungen()
        {
            EigeneDatenbank();
            var kunden = new[] { "Alpha GmbH", "Beta AG", "Gamma KG" }.Select(firma =>
            {
                // The customer number is the first letter of the company name.
                var kunde = new Customer { Nummer = new NumberString(firma.Substring(0, 1)), Firma = firma };
                DAL.DalBase.UpdateInsertDelete("Customer", kunde);
                return kunde.ID;
            }).ToArray();
            var artikel = new[] { "Schraube", "Mutter", "Dübel" }.Select(name =>
            {
                var produkt = new Product { CodeNr = new NumberString(name), Name = name, Category = name == "Dübel" ? "Dübel" : "Schrauben" };
                DAL.DalBase.UpdateInsertDelete("Product", produkt);
                return produkt.ID;
            }).ToArray();

            // The set is built as follows. RE-1 (status 1) is paid in full. RE-2 and RE-5 (status
            // 3) are still open for 30 and 12. RE-3 (status 2) is left out of every total. RE-4 is
            // paid on 20 February. RE-1's second position is 4 * 5 with 10 % discount.
            var r1 = Rechnung("RE-1", new DateTime(2023, 3, 10), 1, kunden[0], "Alpha GmbH", 38m, 45.6m, 0m, Position(artikel[0], 10, 2m, 0), Position(artikel[1], 4, 5m, 10));
            var r2 = Rechnung("RE-2", new DateTime(2023, 3, 20), 3, kunden[1], "Beta AG", 50m, 60m, 30m, Position(artikel[2], 20, 2.5m, 0));
            Rechnung("RE-3", new DateTime(2023, 11, 5), 2, kunden[0], "Alpha GmbH", 2000m, 2400m, 0m, Position(artikel[0], 1000, 2m, 0));
            var r4 = Rechnung("RE-4", new DateTime(2024, 2, 14), 1, kunden[2], "Gamma KG", 200m, 240m, 0m, Position(artikel[1], 40, 5m, 0));
            Rechnung("RE-5", new DateTime(2024, 2, 14), 3, kunden[0], "Alpha GmbH", 10m, 12m, 12m, Position(artikel[0], 5, 2m, 0));
            DAL.Payment.UpdateInsertDelete(new Payment { ID_DokumentRechnung = r1, Betrag = 45.6m, Datum = new DateTime(2023, 3, 25) });
            DAL.Payment.UpdateInsertDelete(new Payment { ID_DokumentRechnung = r2, Betrag = 30m, Datum = new DateTime(2023, 12, 1) });
            DAL.Payment.UpdateInsertDelete(new Payment { ID_DokumentRechnung = r4, Betrag = 240m, Datum = new DateTime(2024, 2, 20) });

            var ausgabe = new EingangsrechnungRechnungsart { Name = "Ausgabe", Geldverkehr = 0 };
            DAL.DalBase.UpdateInsertDelete("EingangsrechnungRechnungsart", ausgabe);
            // Two incoming invoices, 80 and 40. Each is paid in full on the date given, with the
            // paid date after the invoice date.
            foreach (var (datum, betrag, bezahlt) in new[] { (new DateTime(2023, 5, 1), 80m, new DateTime(2023, 5, 2)), (new DateTime(2024, 2, 10), 40m, new DateTime(2024, 2, 20)) })
            {
                var eingangsrechnung = new Eingangsrechnung { ID_EingangsrechnungRechnungsart = ausgabe.ID, DatumRechnung = datum, BetragBrutto = betrag, VorlageName = "" };
                DAL.DalBase.UpdateInsertDelete("Eingangsrechnung", eingangsrechnung);
                DAL.DalBase.UpdateInsertDelete("EingangsrechnungZahlung", new EingangsrechnungZahlung { ID_Eingangsrechnung = eingangsrechnung.ID, Betrag = betrag, Datum = bezahlt });
            }
            return kunden;
        }

        private static DokumentRechnungPosition Position(int produkt, decimal menge, decimal preis, decimal rabatt)
        {
            // Every position uses 20 % VAT, and the discount is a percentage.
            return new DokumentRechnungPosition { ID_Product = produkt, Menge = menge, EinzelpreisNetto = preis, RabattProzent = rabatt, MwStProzent = 20m };
        }

        /// <summary>
        /// The totals and the open amount are stored exactly as passed. Nothing here computes them
        /// from the positions.
        /// </summary>
        private static int Rechnung(string betreff, DateTime datum, int status, int kunde, string kundeName, decimal netto, decimal brutto, decimal offen, params DokumentRechnungPosition[] positionen)
        {
            var rechnung = new DokumentRechnung { Betreff = new NumberString(betreff), Datum = datum, Status = status, ID_Customer = kunde, KundeName = kundeName, SummeNetto = netto, SummeBrutto = brutto, OffeneBetrag = offen };
            // The invoice is stored first, because its ID is set only then and the positions need
            // that ID.
            DAL.DalBase.UpdateInsertDelete("DokumentRechnung", rechnung);
            foreach (var position in positionen)
            {
                position.ID_DokumentRechnung = rechnung.ID;
                DAL.DalBase.UpdateInsertDelete("DokumentRechnungPosition", position);
            }
            return rechnung.ID;
        }

        private static string Sql(string name)
        {
            // The field may be static or an instance field, so both binding flags are given. When
            // it is an instance field, it is read from Manager.
            var feld = typeof(UmsatzstatistikManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            return (string)feld.GetValue(feld.IsStatic ? null : Manager);
        }

        // wie CreateUmsatz...uebersicht: die drei Abfragen (Umsatz, Eingaenge, Ausgaenge), dann der Tabellenbauer
        private static DataTable Uebersicht(string tabellenbauer, string abfrage, params object[] zeitraum)
        {
            // Each of the three queries is formatted with the dates of the period as SQL date
            // strings. If no dates are given, the text is used unchanged. The builder is then
            // called with the three tables followed by the same DateTime values.
            var tabellen = new[] { "Umsatz", "Eingaenge", "Ausgaenge" }.Select(teil => (object)DAL.DalBase.SQL_select_DataTable(
                string.Format(Sql(abfrage + teil), zeitraum.Select(datum => (object)((DateTime)datum).ToSqlDateShort()).ToArray())).Copy());
            var methode = typeof(UmsatzstatistikManager).GetMethod(tabellenbauer, BindingFlags.NonPublic | BindingFlags.Instance);
            return (DataTable)methode.Invoke(Manager, tabellen.Concat(zeitraum).ToArray());
        }

        private static string[] OffenePosten(string sql)
        {
            // Each row becomes one line: number | gross | open. The lines are sorted so that the
            // test does not depend on the order of the query.
            return DAL.DalBase.SQL_select_DataTable(sql).Rows.Cast<DataRow>()
                .Select(zeile => zeile["Rechnungsnummer"] + "|" + (decimal)zeile["Rechnungsbetrag"] + "|" + (decimal)zeile["OffeneBetrag"]).OrderBy(text => text).ToArray();
        }

        private static object[] Gespeichert(int rechnungId)
        {
            // Reads the invoice back from the database, so the test sees what was stored, not the
            // object in memory.
            var rechnung = DAL.DokumentRechnung.GetOne(rechnungId);
            return new object[] { rechnung.OffeneBetrag, rechnung.Status };
        }

        #endregion
    }
}
