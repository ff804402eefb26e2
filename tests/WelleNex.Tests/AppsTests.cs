using System;
using System.Data;
using System.Linq;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using Xunit;
using DAL = WelleNex.DbModel.DAL;

namespace WelleNex.Tests
{
    public class AppsTests
    {
        public AppsTests()
        {
            TestDatenbank.Sicherstellen();
        }

        [Fact]
        public void KassenbuchNummernZaehlenJeKasseNachIhrerRuecksetzart()
        {
            foreach (var ruecksetzart in new[] { 0, 1, 2 })
            {
                var kasse = new KassenbuchKasse { Name = "Kasse " + ruecksetzart, ResetStyle = ruecksetzart };
                DAL.KassenbuchKasse.UpdateInsertDelete(kasse);
                StaticTables.KassenbuchKasse.Collection.Add(kasse);

                var nummern = Enumerable.Range(0, 3).Select(i =>
                {
                    var eintrag = new KassenbuchEintrag(kasse) { Einnahmen = 10m, Buchungstext = "RE-" + i };
                    DAL.KassenbuchEintrag.UpdateInsertDelete(eintrag);
                    StaticTables.KassenbuchEintraege.Collection.Add(eintrag);
                    return eintrag.Nummer;
                }).ToList();

                Assert.Equal(new[] { 1, 2, 3 }, nummern);
                Assert.Equal(new[] { 1, 2, 3 }, DAL.KassenbuchEintrag.Get().Where(e => e.ID_KassenbuchKasse == kasse.ID).Select(e => e.Nummer).OrderBy(n => n));
            }

            var vorjahr = new KassenbuchKasse { Name = "Jahreskasse", ResetStyle = 1, NaechsteNummer = 57, NaechsteNummerTimeStamp = DateTime.Now.AddYears(-1) };
            DAL.KassenbuchKasse.UpdateInsertDelete(vorjahr);
            Assert.Equal(1, new KassenbuchEintrag(vorjahr).Nummer);
        }

        [Fact]
        public void JetSummenEinerGeldspalteSindDecimalUndSchraegstrichTeiltMitKomma()
        {
            var leer = DAL.DalBase.SQL_select_DataTable("SELECT Sum(Payment.Betrag) AS Total, Year([Datum]) AS [Year] FROM Payment WHERE Payment.ID = -1 GROUP BY Year([Datum])");
            Assert.Equal(typeof(decimal), leer.Columns["Total"].DataType);

            var rechnung = new DokumentRechnung { Betreff = new NumberString("RE-JET"), Datum = new DateTime(2021, 2, 3) };
            DAL.DalBase.UpdateInsertDelete("DokumentRechnung", rechnung);
            DAL.DokumentRechnungPosition.UpdateInsertDelete(new DokumentRechnungPosition { ID_DokumentRechnung = rechnung.ID, Menge = 3, EinzelpreisNetto = 10m, RabattProzent = 10m, MwStProzent = 20m });
            var zeile = DAL.DalBase.SQL_select_DataTable("SELECT Sum(DokumentRechnungPosition.Menge) AS Anzahl, Sum(EinzelpreisNetto * Menge * (1 - RabattProzent / 100) * (1 + MwStProzent / 100)) AS Brutto FROM DokumentRechnungPosition WHERE ID_DokumentRechnung = " + rechnung.ID).Rows[0];
            Assert.Equal(3m, zeile["Anzahl"]);
            Assert.Equal(32.4m, Math.Round(Convert.ToDecimal(zeile["Brutto"]), 2));
        }
    }
}
