/*
 * Round-trip tests of the data layer against the test database: each test writes objects through
 * DAL, reads them back, and for customers and products deletes them and checks that the child rows
 * go too. Customers are saved with contacts and prices, products with stock movements, and
 * invoices with positions and a payment. The last test covers Hochzaehlen number incrementing and
 * the number values kept by Settings across RefreshNummern.
 */
using System;
using System.Linq;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using Xunit;
using DAL = WelleNex.DbModel.DAL;

namespace WelleNex.Tests
{
    public class DatenschichtTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test first ensures the test
        /// database through this constructor.
        /// </summary>
        public DatenschichtTests()
        {
            TestDatenbank.Sicherstellen();
        }

        [Fact]
        public void KundeMitAnsprechpartnernUndPreisWirdBeiGeladenemZwischenspeicherGespeichertGeaendertUndMitKindernGeloescht()
        {
            var kunde = new Customer
            {
                Nummer = new NumberString("K-4711"), Firma = "Muster GmbH", Straße = "Hauptstraße 1",
                DatumErstellt = new DateTime(2024, 3, 15, 10, 30, 0), Rabatt = 12.5m, IsPrivat = true
            };
            // Reading the Collection of the contact cache first means the saves below run while
            // that cache already exists.
            Assert.NotNull(StaticTables.Ansprechpartner.Collection);
            // Saves only the customer first; contacts and a price are added afterwards and saved
            // with UpdateInsertDelete.
            DAL.Customer.UpdateInsertDeleteWithoutDependencies(kunde);
            kunde.Ansprechpartner.Add(new Ansprechpartner { Vorname = "Anna", Nachname = "Alt" });
            kunde.Ansprechpartner.Add(new Ansprechpartner { Vorname = "Bernd", Nachname = "Bau" });
            kunde.Productprice.Add(new ProductPrice { ArtikelNummer = "A-1", Preis = 9.95m });
            DAL.Customer.UpdateInsertDelete(kunde);

            var gelesen = DAL.Customer.GetOne(kunde.ID);
            Assert.Equal("K-4711", gelesen.Nummer.Value);
            Assert.Equal("Hauptstraße 1", gelesen.Straße);
            Assert.Equal(new DateTime(2024, 3, 15, 10, 30, 0), gelesen.DatumErstellt);
            Assert.Equal(12.5m, gelesen.Rabatt);
            Assert.True(gelesen.IsPrivat);
            // NotUseMwst was never set, so it must read back as false.
            Assert.False(gelesen.NotUseMwst);
            Assert.Equal(new[] { "Anna", "Bernd" }, gelesen.Ansprechpartner.Select(a => a.Vorname).OrderBy(v => v));
            Assert.Equal(9.95m, gelesen.Productprice.Single().Preis);

            gelesen.Firma = "Muster AG";
            // Removing a contact from the list and saving again is what deletes its row; only the
            // other contact should remain.
            gelesen.Ansprechpartner.Remove(gelesen.Ansprechpartner.Single(a => a.Vorname == "Anna"));
            DAL.Customer.UpdateInsertDelete(gelesen);
            Assert.Equal("Muster AG", DAL.Customer.GetOne(kunde.ID).Firma);
            Assert.Equal(new[] { "Bernd" }, DAL.Ansprechpartner.Get().Where(a => a.ID_Customer == kunde.ID).Select(a => a.Vorname));

            // After Refresh, the cached customer must carry its remaining contact, taken from the
            // database.
            StaticTables.Customers.Refresh();
            var neuGelesen = StaticTables.Customers.Collection.Single(k => k.ID == kunde.ID);
            Assert.Equal("Bernd", neuGelesen.Ansprechpartner.Single().Vorname);
            // Deleting the customer must also remove its contacts and product prices, as checked
            // below.
            DAL.Customer.Delete(neuGelesen);
            Assert.Null(DAL.Customer.GetOne(kunde.ID));
            Assert.DoesNotContain(DAL.Ansprechpartner.Get(), a => a.Vorname == "Bernd");
            Assert.DoesNotContain(DAL.ProductPrice.Get(), p => p.ArtikelNummer == "A-1");
        }

        [Fact]
        public void ProduktMitLagerbewegungWirdGespeichertGelesenUndMitIhrGeloescht()
        {
            var produkt = new Product { CodeNr = new NumberString("P-1"), Name = "Schraube", SalesPrice = 0.25m, StockTot = 100, UseStock = true };
            DAL.Product.UpdateInsertDeleteWithoutDependencies(produkt);
            // Quantity 3.5 checks that fractional quantities keep their decimal value.
            produkt.ProductMovements.Add(new ProductMovement { Incoming = false, Quantity = 3.5m, Comment = "Verkauf", MovementDate = new DateTime(2024, 5, 2) });
            DAL.Product.UpdateInsertDelete(produkt);

            var bewegung = DAL.ProductMovement.Get().Single(b => b.ID_Product == produkt.ID);
            Assert.Equal(3.5m, bewegung.Quantity);
            Assert.False(bewegung.Incoming);
            Assert.Equal(new DateTime(2024, 5, 2), bewegung.MovementDate);
            Assert.Equal(0.25m, DAL.Product.GetOne(produkt.ID).SalesPrice);

            // Deleting the product must also delete its movement row.
            DAL.Product.Delete(produkt);
            Assert.Null(DAL.Product.GetOne(produkt.ID));
            Assert.DoesNotContain(DAL.ProductMovement.Get(), b => b.ID == bewegung.ID);
        }

        [Fact]
        public void RechnungMitPositionenUndZahlungWirdGespeichertUndGelesen()
        {
            var rechnung = new DokumentRechnung { Betreff = new NumberString("RE-1"), Datum = new DateTime(2024, 6, 1), KundeName = "Muster GmbH" };
            // The invoice is saved through DalBase with the table name given explicitly; its ID is
            // then set on the positions and the payment.
            DAL.DalBase.UpdateInsertDelete("DokumentRechnung", rechnung);
            DAL.DokumentRechnungPosition.UpdateInsertDelete(new DokumentRechnungPosition { ID_DokumentRechnung = rechnung.ID, Artikelname = "Beratung", Menge = 2, EinzelpreisNetto = 80m, MwStProzent = 19m, PosIndex = 0 });
            DAL.DokumentRechnungPosition.UpdateInsertDelete(new DokumentRechnungPosition { ID_DokumentRechnung = rechnung.ID, Artikelname = "Anfahrt", Menge = 1, EinzelpreisNetto = 30m, MwStProzent = 19m, PosIndex = 1 });
            DAL.Payment.UpdateInsertDelete(new Payment { ID_DokumentRechnung = rechnung.ID, Betrag = 100m, Datum = new DateTime(2024, 6, 10) });

            var gelesen = DAL.DokumentRechnung.GetOne(rechnung.ID);
            Assert.Equal("RE-1", gelesen.Betreff.Value);
            Assert.Equal(new DateTime(2024, 6, 1), gelesen.Datum);
            var positionen = DAL.DokumentRechnungPosition.Get().Where(p => p.ID_DokumentRechnung == rechnung.ID).OrderBy(p => p.PosIndex).ToList();
            Assert.Equal(new[] { "Beratung", "Anfahrt" }, positionen.Select(p => p.Artikelname));
            // SummeNetto of the first position is Menge × EinzelpreisNetto: 2 × 80 = 160.
            Assert.Equal(160m, positionen[0].SummeNetto);
            Assert.Equal(100m, DAL.Payment.Get().Single(z => z.ID_DokumentRechnung == rechnung.ID).Betrag);
        }

        [Fact]
        public void NummernWerdenHochgezaehltUndGespeichert()
        {
            // Incrementing keeps the width: 0009 becomes 0010. "K99" shows the number may grow to
            // 100.
            Assert.Equal("RE-2024-0010", new Hochzaehlen("RE-2024-0009").Increment());
            Assert.Equal("K100", new Hochzaehlen("K99").Increment());
            // Only the digit run is raised: "12A" becomes "13A". Text without digits gets "1"
            // appended.
            Assert.Equal("13A", new Hochzaehlen("12A").Increment());
            Assert.Equal("Angebot1", new Hochzaehlen("Angebot").Increment());
            var zaehler = new Hochzaehlen("7");
            zaehler.Increment();
            // The same instance keeps counting, so a second call on "7" gives "9".
            Assert.Equal("9", zaehler.Increment());

            Settings.Instance.KundennummerNn = "K-0100";
            Settings.Instance.NummerRechnung = "RE-0005";
            // Values set before RefreshNummern must still be there after it.
            Settings.Instance.RefreshNummern();
            Assert.Equal("K-0100", Settings.Instance.KundennummerNn);
            Assert.Equal("RE-0005", Settings.Instance.NummerRechnung);
            // Leading zeros are kept: K-0100 becomes K-0101.
            Assert.Equal("K-0101", new Hochzaehlen(Settings.Instance.KundennummerNn).Increment());
        }
    }
}
