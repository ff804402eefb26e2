// Stand-in for the checks the ER>B e-invoice service makes on a delivery: the WS-Security user name token, then the
// invoice (Base64, well-formed XML, ebInterface 4.0: the elements and attributes its schema requires, and the
// supplier number and order reference ER>B requires). Every problem found becomes one error detail.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace ERechnungService
{
    public static class Pruefung
    {
        public static readonly XNamespace Eb = "http://www.ebinterface.at/schema/4p0/";
        public static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        private static readonly string[] Dokumentarten =
        {
            "Invoice", "InvoiceForAdvancePayment", "InvoiceForPartialDelivery", "FinalSettlement", "SubsequentCredit",
            "CreditMemo", "SubsequentDebit", "SelfBilling"
        };

        public static List<(string Feld, string Meldung)> Anmeldung(XElement token, string benutzer, string passwort)
        {
            var fehler = new List<(string Feld, string Meldung)>();
            if (token == null)
            {
                fehler.Add(("Security", "Der SOAP-Header enthält kein wsse:Security mit UsernameToken."));
                return fehler;
            }
            var name = (string)token.Element(Wsse + "Username");
            var kennwort = (string)token.Element(Wsse + "Password");
            if (string.IsNullOrWhiteSpace(name))
            {
                fehler.Add(("Username", "Es wurde kein Benutzername angegeben."));
            }
            if (string.IsNullOrWhiteSpace(kennwort))
            {
                fehler.Add(("Password", "Es wurde kein Passwort angegeben."));
            }
            if (fehler.Count == 0 && (name != benutzer || kennwort != passwort))
            {
                fehler.Add(("UsernameToken", "Benutzername oder Passwort ist falsch."));
            }
            return fehler;
        }

        /// <summary>
        ///     Prüft die Base64-kodierte Rechnung und gibt ihr Wurzelelement zurück (null, wenn sie nicht zu lesen ist)
        /// </summary>
        public static XElement Rechnung(XElement invoice, List<(string Feld, string Meldung)> fehler)
        {
            if (invoice == null)
            {
                fehler.Add(("Invoice", "Die Anfrage enthält kein deliverInvoiceInvoiceInput/Invoice."));
                return null;
            }
            XElement rechnung;
            try
            {
                rechnung = XDocument.Load(new MemoryStream(Convert.FromBase64String(invoice.Value))).Root;
            }
            catch (FormatException)
            {
                fehler.Add(("Invoice", "Der Inhalt von Invoice ist nicht Base64-kodiert."));
                return null;
            }
            catch (XmlException ex)
            {
                fehler.Add(("Invoice", "Die Rechnung ist kein wohlgeformtes XML: " + ex.Message));
                return null;
            }
            if (rechnung.Name != Eb + "Invoice")
            {
                fehler.Add(("Invoice", "Die Rechnung ist keine ebInterface-4.0-Rechnung: Wurzelelement " + rechnung.Name + "."));
                return null;
            }

            // Only the attributes and elements named here are checked. Element order, unknown
            // elements and the value limits of the full ebInterface 4.0 schema are not, though
            // validation against that schema would reject them.
            Attribut(rechnung, "GeneratingSystem", w => w.Trim().Length > 0, fehler);
            Attribut(rechnung, "DocumentType", w => Dokumentarten.Contains(w), fehler);
            Attribut(rechnung, "InvoiceCurrency", w => Regex.IsMatch(w, "^[A-Z]{3}$"), fehler);
            Text(rechnung, "InvoiceNumber", fehler);
            Datum(rechnung, "InvoiceDate", fehler);

            var biller = Pflicht(rechnung, "Biller", fehler);
            Text(biller, "VATIdentificationNumber", fehler);
            Text(biller, "InvoiceRecipientsBillerID", fehler); // ER>B: die Lieferantennummer beim Bund
            Adresse(Pflicht(biller, "Address", fehler), fehler);

            var empfaenger = Pflicht(rechnung, "InvoiceRecipient", fehler);
            Text(empfaenger, "VATIdentificationNumber", fehler);
            Text(empfaenger, "BillersInvoiceRecipientID", fehler);
            Text(Pflicht(empfaenger, "OrderReference", fehler), "OrderID", fehler); // ER>B: die Auftragsreferenz
            Adresse(Pflicht(empfaenger, "Address", fehler), fehler);

            var details = Pflicht(rechnung, "Details", fehler);
            if (details != null && details.Element(Eb + "ItemList") == null)
            {
                Pflicht(details, "ItemList", fehler);
            }
            foreach (var liste in details?.Elements(Eb + "ItemList") ?? Enumerable.Empty<XElement>())
            {
                if (liste.Element(Eb + "ListLineItem") == null)
                {
                    Pflicht(liste, "ListLineItem", fehler);
                }
                foreach (var position in liste.Elements(Eb + "ListLineItem"))
                {
                    Text(position, "Description", fehler);
                    var menge = Betrag(position, "Quantity", fehler);
                    if (menge != null && menge.Attribute(Eb + "Unit") == null)
                    {
                        fehler.Add((Pfad(menge), "Quantity hat kein Attribut eb:Unit."));
                    }
                    Betrag(position, "UnitPrice", fehler);
                    Betrag(position, "TaxRate", fehler);
                    Betrag(position, "LineItemAmount", fehler);
                }
            }

            var vat = Pflicht(Pflicht(rechnung, "Tax", fehler), "VAT", fehler);
            if (vat != null && vat.Element(Eb + "TaxExemption") == null)
            {
                if (vat.Element(Eb + "Item") == null)
                {
                    fehler.Add((Pfad(vat), "VAT enthält weder TaxExemption noch Item."));
                }
                foreach (var posten in vat.Elements(Eb + "Item"))
                {
                    Betrag(posten, "TaxedAmount", fehler);
                    Betrag(posten, "TaxRate", fehler);
                    Betrag(posten, "Amount", fehler);
                }
            }
            Betrag(rechnung, "TotalGrossAmount", fehler);

            var bedingungen = rechnung.Element(Eb + "PaymentConditions");
            if (bedingungen != null)
            {
                Datum(bedingungen, "DueDate", fehler);
            }
            return rechnung;
        }

        private static void Adresse(XElement adresse, List<(string Feld, string Meldung)> fehler)
        {
            Text(adresse, "Name", fehler);
            Text(adresse, "Street", fehler);
            Text(adresse, "Town", fehler);
            Text(adresse, "ZIP", fehler);
            Pflicht(adresse, "Country", fehler);
        }

        private static void Attribut(XElement element, string name, Func<string, bool> gueltig, List<(string Feld, string Meldung)> fehler)
        {
            var attribut = element.Attribute(Eb + name);
            if (attribut == null)
            {
                fehler.Add((Pfad(element) + "/@" + name, "Pflichtattribut eb:" + name + " fehlt in " + element.Name.LocalName + "."));
            }
            else if (!gueltig(attribut.Value))
            {
                fehler.Add((Pfad(element) + "/@" + name, "eb:" + name + " hat den unzulässigen Wert '" + attribut.Value + "'."));
            }
        }

        /// <summary>
        ///     Das Pflichtelement name unter eltern; fehlt es, ein Fehler. Ohne eltern (selbst schon als fehlend gemeldet) null
        /// </summary>
        private static XElement Pflicht(XElement eltern, string name, List<(string Feld, string Meldung)> fehler)
        {
            var element = eltern?.Element(Eb + name);
            if (eltern != null && element == null)
            {
                fehler.Add((Pfad(eltern) + "/" + name, "Pflichtelement " + name + " fehlt in " + eltern.Name.LocalName + "."));
            }
            return element;
        }

        private static void Text(XElement eltern, string name, List<(string Feld, string Meldung)> fehler)
        {
            var element = Pflicht(eltern, name, fehler);
            if (element != null && string.IsNullOrWhiteSpace(element.Value))
            {
                fehler.Add((Pfad(element), name + " ist leer."));
            }
        }

        private static void Datum(XElement eltern, string name, List<(string Feld, string Meldung)> fehler)
        {
            var element = Pflicht(eltern, name, fehler);
            if (element != null && (!Regex.IsMatch(element.Value, @"^\d{4}-\d{2}-\d{2}(Z|[+-]\d{2}:\d{2})?$")
                                    || !DateTime.TryParseExact(element.Value.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _)))
            {
                fehler.Add((Pfad(element), name + " ist kein Datum (JJJJ-MM-TT): '" + element.Value + "'."));
            }
        }

        private static XElement Betrag(XElement eltern, string name, List<(string Feld, string Meldung)> fehler)
        {
            var element = Pflicht(eltern, name, fehler);
            if (element != null && !Regex.IsMatch(element.Value.Trim(), @"^[+-]?(\d+(\.\d*)?|\.\d+)$"))
            {
                fehler.Add((Pfad(element), name + " ist keine Dezimalzahl: '" + element.Value + "'."));
            }
            return element;
        }

        private static string Pfad(XElement element)
        {
            return string.Join("/", element.AncestorsAndSelf().Reverse().Select(e => e.Name.LocalName));
        }
    }
}
