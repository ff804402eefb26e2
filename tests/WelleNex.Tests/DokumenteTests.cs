/*
 * Exercises the document side against the shared test database: invoice totals via DokumentRechner
 * and CalculateSummen, copying a stored quote into a new invoice, creating due recurring invoices,
 * and checking a VAT ID against a local server. Each test writes its rows directly through the DAL
 * and refreshes the matching StaticTables caches before calling the code under test. The
 * constructor runs before every test, so the database exists and the thread culture is back to
 * de-DE even after a test has switched it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Globalization;
using System.Threading;
using WelleNex.Common;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.Wizard;
using Xunit;
using DAL = WelleNex.DbModel.DAL;

namespace WelleNex.Tests
{
    public class DokumenteTests
    {
        public DokumenteTests()
        {
            TestDatenbank.Sicherstellen();
        }

        [Fact]
        public void RechnungMitZweiSteuersaetzenRabattenZuschlagUndVersandkostenErgibtNettoMwStUndBrutto()
        {
            // RabattMwStProzent and ZuschlagMwStProzent of -1 give discount and surcharge no rate
            // of their own, and the asserts expect both spread over the position rates by net
            // share. The shipping cost instead carries a fixed 19 %.
            var rechnung = new DokumentRechnung
            {
                RabattProzent = 5, RabattMwStProzent = -1,
                ZuschlagNetto = 28, ZuschlagMwStProzent = -1,
                VersandkostenName = "Versandkosten", VersandkostenNetto = 10, VersandkostenMwStProzent = 19
            };
            // Net 2 × 100 less the 10 % line discount is 180 at 19 %. The book line below is 4 ×
            // 25 = 100 at 7 %, making 280 in all, so the 5 % discount is 14 and the 28 surcharge
            // splits 18 / 10.
            rechnung.Positionen.Add(new DokumentRechnungPosition(true) { Artikelname = "Beratung", MwStProzent = 19, Menge = 2, EinzelpreisNetto = 100, RabattProzent = 10 });
            rechnung.Positionen.Add(new DokumentRechnungPosition(true) { Artikelname = "Buch", MwStProzent = 7, Menge = 4, EinzelpreisNetto = 25 });

            var summen = DokumentRechner.Berechnung(rechnung);

            // 19 %: 180 - 9 Rabatt + 18 Zuschlag + 10 Versand; 7 %: 100 - 5 Rabatt + 10 Zuschlag (Rabatt und Zuschlag anteilig)
            Assert.Equal(new[] { 7m, 19m }, summen.MwStList);
            // Rates come back ascending, so index 0 is the 7 % share even though the 19 % line was
            // added first; 105 × 7 % = 7.35.
            Assert.Equal(105.00m, summen.Aufteilungen[0].NettoBetragGerundet);
            Assert.Equal(7.35m, summen.Aufteilungen[0].MwStBetragGerundet);
            // 199 × 19 % = 37.81, and 37.81 + 7.35 gives the 45.16 VAT total; 199 + 105 gives the
            // 304 net.
            Assert.Equal(199.00m, summen.Aufteilungen[1].NettoBetragGerundet);
            Assert.Equal(37.81m, summen.Aufteilungen[1].MwStBetragGerundet);
            Assert.Equal(14.00m, summen.SummeRabatt);
            Assert.Equal(28.00m, summen.SummeZuschlag);
            Assert.Equal(10.00m, summen.SummeVersandkosten);
            Assert.Equal(304.00m, summen.SummeNetto);
            Assert.Equal(45.16m, summen.SummeMwst);
            Assert.Equal(349.16m, summen.SummeBrutto);

            // CalculateSummen stores the same figures on the invoice itself; with nothing paid,
            // the open amount equals the gross.
            rechnung.CalculateSummen();
            Assert.Equal(304.00m, rechnung.SummeNetto);
            Assert.Equal(349.16m, rechnung.SummeBrutto);
            Assert.Equal(349.16m, rechnung.OffeneBetrag);

            // in der Schweiz auf 5 Rappen
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-CH");
            // The culture is set on the current thread only, and the next test's constructor sets
            // de-DE again. Under de-CH the gross 349.16 goes to the nearest 0.05, which is 349.15.
            rechnung.CalculateSummen();
            Assert.Equal(349.15m, rechnung.SummeBrutto);
        }

        [Fact]
        public void AngebotInRechnungKopiertBehaeltPositionenUndKundeUndBekommtDieNaechsteRechnungsnummer()
        {
            var kunde = new Customer { Nummer = new NumberString("K-77"), Firma = "Kopie GmbH" };
            // The customer is saved first so that kunde.ID exists for the quote's ID_Customer.
            DAL.Customer.UpdateInsertDeleteWithoutDependencies(kunde);
            StaticTables.Customers.Refresh();

            var angebot = new DokumentAngebot { Betreff = new NumberString("Angebot 12"), ID_Customer = kunde.ID, KundeName = "Kopie GmbH", KundeOrt = "Graz", Status = 1 };
            DAL.DalBase.UpdateInsertDelete("DokumentAngebot", angebot);
            DAL.DokumentAngebotPosition.UpdateInsertDelete(new DokumentAngebotPosition { ID_DokumentAngebot = angebot.ID, Artikelname = "Montage", MwStProzent = 20, Menge = 3, EinzelpreisNetto = 40, PosIndex = 0 });
            DAL.DokumentAngebotPosition.UpdateInsertDelete(new DokumentAngebotPosition { ID_DokumentAngebot = angebot.ID, Artikelname = "Kabel", MwStProzent = 20, Menge = 10, EinzelpreisNetto = 1.5m, PosIndex = 1 });
            // Refreshed after the direct inserts so the cached positions include both new rows.
            StaticTables.AngebotsPositionen.Refresh();
            var quelle = DAL.DokumentAngebot.GetOne(angebot.ID);

            // The copy is expected to take this number: the expected subject is BetreffRechnung
            // followed by it.
            Settings.Instance.NummerRechnung = "2024-0042";
            var kopie = new DokumenteKopieren(CopyTargetType.Rechnung, quelle).ExecuteCopy();

            var rechnung = Assert.IsType<DokumentRechnung>(kopie);
            // ID 0 on the invoice and on every position means the copy is not yet saved.
            Assert.Equal(0, rechnung.ID);
            Assert.Equal(Settings.Instance.BetreffRechnung + "2024-0042", rechnung.Betreff.Value);
            Assert.Equal(3, rechnung.Status);
            Assert.Equal(kunde.ID, rechnung.ID_Customer);
            Assert.Equal("Kopie GmbH", rechnung.Customer.Firma);
            Assert.Equal("Graz", rechnung.KundeOrt);
            Assert.Equal(new[] { "Montage", "Kabel" }, rechnung.Positionen.OrderBy(p => p.PosIndex).Select(p => p.Artikelname));
            Assert.All(rechnung.Positionen, p => Assert.IsType<DokumentRechnungPosition>(p));
            Assert.All(rechnung.Positionen, p => Assert.Equal(0, p.ID));
            // 3 × 40 + 10 × 1.5 = 135 net; 20 % adds 27 for 162 gross.
            Assert.Equal(135.00m, rechnung.SummeNetto);
            Assert.Equal(162.00m, rechnung.SummeBrutto);
            // The source quote keeps its two positions and its subject, so copying leaves it
            // unchanged.
            Assert.Equal(2, quelle.Positionen.Count);
            Assert.Equal("Angebot 12", quelle.Betreff.Value);
        }

        [Fact]
        public void FaelligeWiederholungMachtEinmalIhreRechnungUeberMaxUndNochNichtFaelligeKeine()
        {
            var heute = DateTime.Today;
            // This one started a month ago with one run counted, so it is due now. ueberMax has
            // already reached its Max of 3, and the third starts tomorrow.
            var faellig = Wiederholung("Fällig GmbH", heute.AddMonths(-1), 1, 1, 99);
            var ueberMax = Wiederholung("Max GmbH", heute.AddMonths(-6), 3, 0, 3);
            Wiederholung("Später GmbH", heute.AddDays(1), 0, 1, 99);
            StaticTables.Rechnungen.Refresh();
            StaticTables.DokumentRechnungWiederholung.Refresh();

            var gemacht = new List<DokumentRechnung>();
            // Run twice: the second pass must add nothing, because the first moved the next date
            // past today.
            DokumentRechnungWiederholung.ErstelleFaelligeRechnungen(gemacht.Add);
            DokumentRechnungWiederholung.ErstelleFaelligeRechnungen(gemacht.Add);

            var rechnung = Assert.Single(gemacht);
            Assert.Equal("Fällig GmbH", rechnung.KundeName);
            Assert.Equal(heute, rechnung.Datum);
            // Only the stored template has WiederholungStatus set; the generated invoice has it
            // cleared.
            Assert.False(rechnung.WiederholungStatus);
            var naechste = DAL.DokumentRechnungWiederholung.GetOne(faellig);
            Assert.Equal(2, naechste.TotWiederholung);
            // Written as two steps because of month-end clamping. From 31 March, AddMonths(-1)
            // gives the last day of February and AddMonths(2) then gives 28 or 29 April, not the
            // 30 April that AddMonths(1) would give.
            Assert.Equal(heute.AddMonths(-1).AddMonths(2), naechste.NaechsteWiederholung);
            Assert.Equal(3, DAL.DokumentRechnungWiederholung.GetOne(ueberMax).TotWiederholung);
        }

        /// <summary>
        /// Saves a template invoice flagged as recurring and a monthly recurrence pointing at it,
        /// and returns the recurrence ID so it can be read back.
        /// </summary>
        private static int Wiederholung(string kunde, DateTime von, int totWiederholung, int bisGesamt, int max)
        {
            var rechnung = new DokumentRechnung { Betreff = new NumberString("RE-W"), KundeName = kunde, Datum = von, Status = 3, WiederholungStatus = true };
            DAL.DalBase.UpdateInsertDelete("DokumentRechnung", rechnung);
            var wiederholung = new DokumentRechnungWiederholung { ID_DokumentRechnung = rechnung.ID, DatumVon = von, Zeit = DokumentRechnungWiederholung.ZeitMonate, TotWiederholung = totWiederholung, BisGesamt = bisGesamt, Max = max };
            DAL.DokumentRechnungWiederholung.UpdateInsertDelete(wiederholung);
            return wiederholung.ID;
        }

        [Fact]
        public void UidPruefungGegenDenOertlichenErsatzDerEuSeite()
        {
            // Port 0 lets the system pick a free port. The listener is stopped at once so the
            // local Vies server can bind to that port.
            var belegt = new TcpListener(IPAddress.Loopback, 0);
            belegt.Start();
            var port = ((IPEndPoint)belegt.LocalEndpoint).Port;
            belegt.Stop();

            using (new Vies.ViesServer(port))
            {
                // Points the checker at the local server on that port.
                Settings.Instance.UidPruefungAdresse = "http://127.0.0.1:" + port + "/taxation_customs/vies/viesquer.do";

                Assert.Equal(UIDStatus.Confirmed, UIDCheck.VerifyUID("AT", "U13585627"));
                // Only the first ID is expected to be confirmed; the second differs from it in its
                // last digit.
                Assert.Equal(UIDStatus.NotVerified, UIDCheck.VerifyUID("AT", "U13585628"));
            }
            // Once the server is disposed nothing answers, and the check gives None rather than
            // NotVerified.
            Assert.Equal(UIDStatus.None, UIDCheck.VerifyUID("AT", "U13585627"));
        }
    }
}
