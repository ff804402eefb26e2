/*
 * Builds an ERechnung, serializes it to ebInterface 4.0 XML with
 * eRechnungManager.SerializeToString, and posts that XML over WCF to an in-process
 * ERechnungDienst. Senden puts a WS-Security UsernameToken header on the outgoing call. The tests
 * then inspect whether the reply item is a success or an error, and which messages it carries.
 * xUnit creates a new instance for each test, so each test runs against its own service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using ERechnungService;
using WelleNex.Wizard;
using WelleNex.Wizard.ERechnungReference;
using Xunit;

namespace WelleNex.Tests
{
    /// <summary>
    ///     eRechnung gegen den Stand-in des ER>B-Dienstes auf 127.0.0.1. eRechnungManager.Convert und eRechnungClient.Send
    ///     zeigen MessageBoxen (WinForms) und laufen hier nicht: die Rechnung wird so gefüllt, wie Convert sie füllt, und
    ///     wie Send mit dem Dienst-Client und dem SecurityHeader von eRechnungClient geschickt.
    /// </summary>
    public class ERechnungTests : IDisposable
    {
        /// <summary>
        /// Accepts only this user name and password; the tests pass them, empty values or a wrong
        /// password.
        /// </summary>
        private readonly ERechnungDienst _dienst = new ERechnungDienst("lieferant", "geheim");

        public ERechnungTests()
        {
            TestDatenbank.Sicherstellen();
        }

        /// <summary>
        /// xUnit calls Dispose after every test, releasing that test's service.
        /// </summary>
        public void Dispose()
        {
            _dienst.Dispose();
        }

        [Fact]
        public void RechnungWirdAlsEbInterfaceGeschriebenUndAngenommen()
        {
            // Due date 15 July 2024; the asserts below look for it in DueDate as a date-only
            // string.
            var xml = eRechnungManager.SerializeToString(Rechnung(new DateTime(2024, 7, 15)));

            var wurzel = XElement.Parse(xml);
            // The root element must be Invoice in the ebInterface 4.0 namespace.
            Assert.Equal(XName.Get("Invoice", "http://www.ebinterface.at/schema/4p0/"), wurzel.Name);
            Assert.Equal("2024-07-15", wurzel.Descendants(XName.Get("DueDate", "http://www.ebinterface.at/schema/4p0/")).Single().Value);

            // A correct login yields DeliverySuccessType as the reply item.
            Assert.IsType<DeliverySuccessType>(Senden(xml, "lieferant", "geheim").Item);
        }

        [Fact]
        public void FalscheAnmeldungGibtAlleFehlermeldungen()
        {
            var xml = eRechnungManager.SerializeToString(Rechnung(new DateTime(2024, 7, 15)));

            // Empty credentials give both messages, user name first. A wrong password alone gives
            // one combined message.
            var leer = Assert.IsType<DeliveryErrorType>(Senden(xml, "", "").Item);
            Assert.Equal(new[] { "Es wurde kein Benutzername angegeben.", "Es wurde kein Passwort angegeben." },
                         leer.ErrorDetail.Select(d => d.Message));
            var falsch = Assert.IsType<DeliveryErrorType>(Senden(xml, "lieferant", "falsch").Item);
            Assert.Equal(new[] { "Benutzername oder Passwort ist falsch." }, falsch.ErrorDetail.Select(d => d.Message));
        }

        /// <summary>
        ///     Wie eRechnungClient.Send: der Dienst-Client mit dem wsse:Security-Header (Klartext-UsernameToken)
        /// </summary>
        private DeliveryResponseType Senden(string xml, string benutzer, string passwort)
        {
            // Plain BasicHttpBinding to the service address; the credentials travel only in the
            // custom header added below.
            using (var client = new WSInvoiceDeliveryPortClient(new BasicHttpBinding(), new EndpointAddress(_dienst.Adresse)))
            {
                // The scope makes OperationContext.Current belong to this client's channel. The
                // deliverInvoice call has to be made inside it for the added header to go out with
                // that call.
                using (new OperationContextScope(client.InnerChannel))
                {
                    OperationContext.Current.OutgoingMessageHeaders.Add(new eRechnungClient.SecurityHeader(benutzer, passwort));
                    // The XML travels as UTF-8 bytes in Invoice.Value.
                    return client.deliverInvoice(new DeliveryType { Invoice = new DeliveryInvoiceType { Value = Encoding.UTF8.GetBytes(xml) } });
                }
            }
        }

        /// <summary>
        ///     Eine Rechnung, wie eRechnungManager.Convert sie aus Dokument, Kunde und Firmeneinstellungen füllt
        /// </summary>
        private static ERechnung Rechnung(DateTime? faelligkeit)
        {
            // TotalGrossAmount 240 is the 200 line amount plus 40 tax at 20 %.
            var rechnung = new ERechnung
            {
                DocumentType = "Invoice", InvoiceCurrency = "EUR", DocumentTitle = "RE-2024-0042", Language = "ger",
                InvoiceNumber = "RE-2024-0042", TotalGrossAmount = 240m, InvoiceDate = new DateTime(2024, 7, 1)
            };
            rechnung.Biller = new EBiller
            {
                InvoiceRecipientsBillerID = "L-123456", VATIdentificationNumber = "ATU12345678",
                Address = Adresse("Firma", "Muster GmbH", "Hauptstraße 1", "Wien", "1010", "office@muster.at")
            };
            rechnung.Delivery = new EDelivery { Date = new DateTime(2024, 6, 28), Address = Adresse("Herr", "Bundesamt", "Ring 2", "Graz", "8010", null) };
            rechnung.Details = new EDetails
            {
                HeaderDescription = "Wir erlauben uns zu verrechnen:", FooterDescription = "Vielen Dank",
                ItemList = new List<EListLineItem>
                {
                    new EListLineItem
                    {
                        // 2 h at 100 gives the LineItemAmount of 200, which is also the taxed
                        // amount in Tax.
                        Description = "Beratung", Quantity = new EQuantity { Unit = "h", Quantity = 2m }, UnitPrice = 100m, TaxRate = 20m,
                        LineItemAmount = 200m, InvoiceRecipientsOrderReference = new EOrderReference { OrderID = "123", OrderPositionNumber = "1" }
                    }
                }
            };
            rechnung.InvoiceRecipient = new EInvoiceRecipient
            {
                Address = Adresse("Herr", "Bundesamt", "Ring 2", "Graz", "8010", "amt@bund.at"), BillersInvoiceRecipientID = "K-1001",
                OrderReference = new EOrderReference { OrderID = "123" }, VATIdentificationNumber = "00000000"
            };
            rechnung.Tax = new ETax { VAT = new List<ETaxItem> { new ETaxItem { TaxedAmount = 200m, TaxRate = 20m, Amount = 40m } } };
            // faelligkeit may be null since DueDate is nullable; both tests pass a date.
            rechnung.PaymentConditions = new EPaymentConditions { DueDate = faelligkeit, Comment = "Zahlbar in 14 Tagen" };
            rechnung.PaymentMethod = new EPaymentMethod
            {
                Type = "eb:UniversalBankTransactionType",
                BeneficiaryAccount = new BeneficiaryAccount { BankAccountOwner = "Muster GmbH", BIC = "BKAUATWW", IBAN = "AT611904300234573201" }
            };
            return rechnung;
        }

        /// <summary>
        /// Contact repeats the name, and the country is always Austria with code AT.
        /// </summary>
        private static EAddress Adresse(string anrede, string name, string strasse, string ort, string plz, string email)
        {
            return new EAddress
            {
                Salutation = anrede, Name = name, Street = strasse, Town = ort, ZIP = plz, Email = email, Contact = name,
                Country = new ECountry { Country = "Österreich", CountryCode = "AT" }
            };
        }
    }
}
