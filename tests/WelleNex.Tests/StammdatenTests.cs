/*
 * Covers three master-data paths: exporting products to an .xlsx file with readable column names,
 * turning one pasted semicolon-separated line into a customer, and booking a goods receipt from a
 * product and a purchase order. The Excel output is read back with the Open XML SDK. The view
 * models are driven through their commands and RequestClose event, and the saved rows are then
 * checked through the DAL.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using WelleNex.Apps.Import;
using WelleNex.Common;
using WelleNex.Data;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex._Resources.Languages;
using Xunit;
using DAL = WelleNex.DbModel.DAL;

namespace WelleNex.Tests
{
    public class StammdatenTests
    {
        public StammdatenTests()
        {
            TestDatenbank.Sicherstellen();
        }

        [Fact]
        public void ZweiArtikelWerdenMitLesbarenSpaltennamenAlsXlsxExportiert()
        {
            var artikel = new[]
            {
                new Product { CodeNr = new NumberString("P-100"), Name = "Schraube", SalesPrice = 0.25m, Unit = "Stk" },
                new Product { CodeNr = new NumberString("P-101"), Name = "Mutter", SalesPrice = 1.5m, Unit = "Stk" }
            };
            // The table columns get user-readable names from the Strings resources, so the export
            // columns below are chosen by those same names.
            var tabelle = Export.ConvertDataToDataTableWithUserReadableHeaders(artikel);
            // Only three columns are selected, so Unit does not appear in the file.
            var spalten = new[] { Strings.DBCodeNr, Strings.DBName, Strings.DBSalesPrice }
                .Select(name => new Export.ExportColumn { Name = name, Selected = true }).ToArray();
            // Sicherstellen returns the test data folder, which is where the file is written.
            var datei = Path.Combine(TestDatenbank.Sicherstellen(), "artikel.xlsx");

            Assert.True(new Export(tabelle).ExportInExcel(datei, spalten));

            using (var dokument = SpreadsheetDocument.Open(datei, false))
            {
                // Every cell is read as an inline string; a cell stored any other way has no
                // InlineString, and this read would fail.
                var zeilen = dokument.WorkbookPart.WorksheetParts.Single().Worksheet.GetFirstChild<SheetData>().Elements<Row>()
                    .Select(zeile => zeile.Elements<Cell>().Select(zelle => zelle.InlineString.Text.Text).ToArray())
                    .ToList();
                Assert.Equal(3, zeilen.Count);
                Assert.Equal(new[] { "Code-Nr.", "Name", "Verkaufspreis" }, zeilen[0]);
                // Prices follow the de-DE culture set by Sicherstellen: a comma as decimal
                // separator and the decimal's own scale, so 1.5m becomes 1,5 and not 1,50.
                Assert.Equal(new[] { "P-100", "Schraube", "0,25" }, zeilen[1]);
                Assert.Equal(new[] { "P-101", "Mutter", "1,5" }, zeilen[2]);
            }
        }

        [Fact]
        public void EineEingefuegteZeileMitElfFeldernWirdEinKunde()
        {
            // The eleven fields map in order to Anrede, Firma, Kontaktperson, Straße, PLZ, Ort,
            // Land, TelefonFirma, Email, UID and Kommentar, as the asserts below show.
            var viewModel = new StringCustomerViewModel
            {
                Eingabe = "Herr;Muster GmbH;Max Muster;Hauptstraße 1;1010;Wien;Österreich;+43 1 234;max@muster.at;ATU12345678;Stammkunde"
            };
            var geschlossen = false;
            viewModel.RequestClose += (sender, e) => geschlossen = true;

            Assert.True(viewModel.SaveCommand.CanExecute(null));
            // Saving fills Customer and raises RequestClose.
            viewModel.SaveCommand.Execute(null);

            var kunde = viewModel.Customer;
            Assert.True(geschlossen);
            Assert.Equal("Herr", kunde.Anrede);
            Assert.Equal("Muster GmbH", kunde.Firma);
            Assert.Equal("Max Muster", kunde.Kontaktperson);
            Assert.Equal("Hauptstraße 1", kunde.Straße);
            Assert.Equal("1010", kunde.PLZ);
            Assert.Equal("Wien", kunde.Ort);
            Assert.Equal("Österreich", kunde.Land);
            Assert.Equal("+43 1 234", kunde.TelefonFirma);
            Assert.Equal("max@muster.at", kunde.Email);
            Assert.Equal("ATU12345678", kunde.UID);
            Assert.Equal("Stammkunde", kunde.Kommentar);

            // The parsed customer carries no number, so one is set before storing it.
            kunde.Nummer = new NumberString("K-IMPORT-1");
            DAL.Customer.UpdateInsertDeleteWithoutDependencies(kunde);
            Assert.Equal("Muster GmbH", DAL.Customer.GetOne(kunde.ID).Firma);
        }

        [Fact]
        public void EineZeileMitZehnFeldernWirdAbgelehnt()
        {
            var viewModel = new StringCustomerViewModel
            {
                Eingabe = "Herr;Muster GmbH;Max Muster;Hauptstraße 1;1010;Wien;Österreich;+43 1 234;max@muster.at;ATU12345678"
            };

            // With one field missing the command cannot run, and no customer is built.
            Assert.False(viewModel.SaveCommand.CanExecute(null));
            Assert.Null(viewModel.Customer);
        }

        [Fact]
        public void WareneingangAusArtikelUndBestellungBuchtLagerbewegungenUndBestand()
        {
            // Starts with 10 in stock. Adding the product gives a quantity of 1 and the order line
            // adds 5, so booking should leave 16.
            var produkt = new Product { CodeNr = new NumberString("WE-1"), Name = "Dübel", StockTot = 10, UseStock = true };
            DAL.Product.UpdateInsertDeleteWithoutDependencies(produkt);
            var bestellung = new DokumentBestellung { Betreff = new NumberString("BE-1"), Datum = new DateTime(2024, 7, 1) };
            DAL.DalBase.UpdateInsertDelete("DokumentBestellung", bestellung);
            DAL.DokumentBestellungPosition.UpdateInsertDelete(new DokumentBestellungPosition
            {
                ID_DokumentBestellung = bestellung.ID, ID_Product = produkt.ID, Artikelname = "Dübel", Menge = 5
            });
            // The view model is created after these refreshes, and its Produkte and Bestellungen
            // are searched by the new IDs.
            StaticTables.Products.Refresh();
            StaticTables.Bestellungen.Refresh();
            StaticTables.BestellungenPositionen.Refresh();

            var viewModel = new WareneingangDataViewModel { ShowProduct = true };
            var geschlossen = false;
            viewModel.RequestClose += (sender, e) => geschlossen = true;
            viewModel.AddProduct(viewModel.Produkte.Single(p => p.ID == produkt.ID));
            viewModel.AddBestellung(viewModel.Bestellungen.Single(b => b.ID == bestellung.ID));
            Assert.Equal(new[] { 1m, 5m }, viewModel.Positionen.Select(p => p.Menge));
            Assert.True(viewModel.BuchenCommand.CanExecute(null));

            viewModel.BuchenCommand.Execute(null);

            Assert.True(geschlossen);
            // Booking empties the position list and closes the view.
            Assert.Empty(viewModel.Positionen);
            Assert.Equal(16m, DAL.Product.GetOne(produkt.ID).StockTot);
            var bewegungen = DAL.ProductMovement.Get().Where(b => b.ID_Product == produkt.ID).OrderBy(b => b.ID).ToList();
            Assert.Equal(2, bewegungen.Count);
            Assert.All(bewegungen, b => Assert.True(b.Incoming));
            Assert.Equal(new[] { 1m, 5m }, bewegungen.Select(b => b.Quantity));
            // The movement from the product alone has order ID 0; the one from the order carries
            // the order's ID.
            Assert.Equal(new[] { 0, bestellung.ID }, bewegungen.Select(b => b.ID_DokumentBestellung));
            // Exactly one log entry points to the order, marked GoodsReceipt and linked to the
            // order's movement.
            var vermerk = DAL.ActionLog.Get().Single(a => a.Source_ID_DokumentBestellung == bestellung.ID);
            Assert.Equal((int)ActionLogTaskType.GoodsReceipt, vermerk.Task);
            Assert.Equal(bewegungen[1].ID, vermerk.ID_ProductMovement);
        }
    }
}
