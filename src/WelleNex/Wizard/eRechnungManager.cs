/*
 * Turns a Dokument (invoice or credit memo) into an ERechnung object, checks it field by field,
 * and writes it as XML to a file, sends it through eRechnungClient, or both. ExportXML calls
 * Convert, which fills the model from the document, its Customer record and the Settings.Instance
 * company settings. Convert hands line items to CreateItemsList and tax lines to CreateVATList.
 * Every failed check shows one MessageBox and returns null, and ExportXML turns that null into
 * false. The static rtBox is shared state: Convert loads RTF into it three times in a row, so two
 * conversions must not run at the same time.
 */
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.ExceptionHandler;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using WelleNex.Wizard;
using System.IO;

namespace WelleNex.Wizard
{
    public static class eRechnungManager
    {
        /// <summary>
        /// Used only to turn RTF into plain text: Convert assigns Rtf and then reads Text. Because
        /// it is static, every call shares this one control, and each assignment replaces the text
        /// the last one loaded.
        /// </summary>
        public static RichTextBox rtBox = new RichTextBox();

        /// <summary>
        /// The result is false if conversion fails or anything throws. When send is true, the
        /// result is whatever Send returns. Otherwise the result is just toFile. For example,
        /// toFile=false and send=false gives false even after a successful conversion, because
        /// nothing was produced.
        /// </summary>
        public static bool ExportXML(Dokument invoice, bool toFile, bool send, bool test, String username, String pass, String path)
        {
            try
            {
                // Convert has already shown the reason for any failure, so a null here only needs
                // to become false, with no second message.
                var rechnung = Convert(invoice);
                // Rechnung == null ist eine potentielle Fehlerquelle!
                if (rechnung == null)
                {
                    return false;
                }

                if (toFile)
                {
                    // The file is written before the send, so when both flags are set, a copy
                    // exists even if the send fails. SerializeToFile handles its own exceptions,
                    // so a failed write does not stop the send and does not change the result.
                    SerializeToFile(rechnung, path);
                }

                if (send)
                {
                    // This serializes a second time, apart from the file write, into a string
                    // whose XML declaration states UTF-8 (see Utf8StringWriter).
                    String xmlString = SerializeToString(rechnung);

                    // The test flag picks the test or production service URL from Settings.
                    // Username and password are passed through unchanged.
                    return eRechnungClient.Send(
                        xmlString,
                        test ? Settings.Instance.ERechnungTestServiceUrl : Settings.Instance.ERechnungServiceUrl,
                        username, pass, false);
                }

                // When nothing is sent, a true result only means a file write was requested.
                return toFile;
            }
            catch
            {
                // Any exception from conversion, serialization or sending ends here, including a
                // NullReferenceException from Trim on a missing document field and an
                // ArgumentException from loading invalid RTF. The user sees only a general
                // message, not the exception details.
                MessageBox.Show("Die eRechnung konnte nicht erstellt werden. Bitte wenden Sie sich an den technischen Support");
                return false;
            }
        }

        /// <summary>
        /// Wandert die Positionen des Templates ab und übergibt diese dem EListLineItem
        /// </summary>
        /// <param name="document">exportiertes Dokument</param>
        /// <returns>enthält Positionen des eRechnungSchemas</returns>
        private static List<EListLineItem> CreateItemsList(Dokument document)
        {
            // There are three ways to get null: a document-level amount, an empty position list,
            // or an invalid position. Convert shows the same "add at least one position" message
            // for every null, so after a field error the user sees two messages.
            var positionen = document.Positionen;
            // eRechnung erlaubt keine Gesamtrechnungsrabatte, Versandkosten, Ab-/Zuschläge
            if (document.RabattNetto != 0 || document.RabattProzent != 0 || document.VersandkostenNetto != 0
                || document.ZuschlagNetto != 0 || document.ZuschlagProzent != 0)
            {
                // Any nonzero value here stops the whole export, negative values included. These
                // amounts must be entered as normal positions instead.
                MessageBox.Show("Die eRechnung akzeptiert weder:\r\n.) Gesamtrechnungs-Rabatte," +
                                "\r\n.) Ab-/Zuschläge,\r\n.) Versandkosten. \r\nBitte tragen Sie diese wenn dann als speratae Position ein");
                return null;
            }

            // This returns without a message of its own. The message Convert shows after a null
            // covers this case.
            if (positionen.Count <= 0)
            {
                return null;
            }

            List<EListLineItem> items = new List<EListLineItem>();

            // Each position becomes one line item, in the same order. The first invalid position
            // throws away the whole list.
            foreach (var position in positionen)
            {
                var item = new EListLineItem();
                item.Quantity = new EQuantity();
                // The unit is trimmed before the check, so a unit of only spaces counts as
                // missing. A null unit throws on Trim and is caught in ExportXML.
                item.Quantity.Unit = position.Einheit.Trim();
                if (String.IsNullOrWhiteSpace(item.Quantity.Unit))
                {
                    MessageBox.Show("Bitte geben Sie für alle Artikel die dazugehörige Einheit ein");
                    return null;
                }
                // All four amounts use MidpointRounding.AwayFromZero instead of the default
                // banker's rounding. For example, with 2 decimals, 10.125 becomes 10.13, not
                // 10.12.
                item.Quantity.Quantity = Math.Round(position.Menge, 4, MidpointRounding.AwayFromZero); // min 4 max 4
                item.UnitPrice = Math.Round(position.EinzelpreisNetto, 4, MidpointRounding.AwayFromZero); // min 2 max 4
                item.TaxRate = Math.Round(position.MwStProzent, 4, MidpointRounding.AwayFromZero); // min 0 max 2
                item.LineItemAmount = Math.Round(position.SummeNetto, 2, MidpointRounding.AwayFromZero); // min 2
                item.InvoiceRecipientsOrderReference = new EOrderReference();
                // Every line item repeats the document's ReferenzText as its order ID. The format
                // check on that value runs later in Convert, for the recipient's order reference
                // only.
                item.InvoiceRecipientsOrderReference.OrderID = document.ReferenzText.Trim();// 3 bis 35 [A-Za-z0-9_-]
                // A position number that is blank after trimming stops the export. A null
                // PosNummer throws on Trim.
                item.InvoiceRecipientsOrderReference.OrderPositionNumber = position.PosNummer.Trim(); // 2 bis 6 [A-Za-z0-9_-]
                if (String.IsNullOrWhiteSpace(item.InvoiceRecipientsOrderReference.OrderPositionNumber))
                {
                    MessageBox.Show("Es wurde keine Positionsnummer vergeben. Bitte wenden Sie sich an den Support");
                    return null;
                }
                // ReferenceDate is set to null on purpose, so no reference date is given for each
                // line.
                item.InvoiceRecipientsOrderReference.ReferenceDate = null;
                // Only a positive discount percentage adds a reduction entry. Zero or a negative
                // value leaves the list unset.
                if (position.RabattProzent > 0)
                {
                    item.ReductionAndSurchargeListLineItemDetails = new List<EReduction>
                    {
                        new EReduction
                        {
                            // The base is SummeRabatt plus SummeNetto, rounded to 2 decimals. For
                            // example, a discount sum of 10 and a net sum of 90 give a base of
                            // 100, with the percentage rounded on its own.
                            BaseAmount = Math.Round(position.SummeRabatt + position.SummeNetto, 2, MidpointRounding.AwayFromZero),
                            Percentage = Math.Round(position.RabattProzent, 2, MidpointRounding.AwayFromZero),
                        }
                    };
                }

                // Unlike the other text fields, the article name is not trimmed. It keeps any
                // surrounding spaces, and a name made only of whitespace is rejected.
                item.Description = position.Artikelname; // min 1 [A-Za-z0-9_-]
                if (String.IsNullOrWhiteSpace(item.Description))
                {
                    MessageBox.Show("Bitte geben Sie für alle Artikel die dazugehörige Beschreibung ein");
                    return null;
                }

                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// Füllt die Klassenobjekte des eRechnungSchemas und generiert somit Kinderklassen
        /// </summary>
        /// <param name="document">exportiertes Dokument</param>
        /// <returns>wird zum XML übersetzt</returns>
        private static ERechnung Convert(Dokument document)
        {
            // Checks run in a fixed order and stop at the first failure, so the user fixes one
            // problem per attempt. A positive customer ID is required because later steps read
            // from document.Customer.
            if (document.ID_Customer <= 0)
            {
                MessageBox.Show("Bitte wählen Sie einen Kunden aus der Datenbank aus");
                return null;
            }

            var rechnung = new ERechnung();
            // eRechnungDto wird mittels DokumentTypen gesetzt ([Gutschrift=CreditMemo] [Rechnung=Invoice])
            rechnung.DocumentType = document is DokumentRechnung ? "Invoice" : document is DokumentGutschrift ? "CreditMemo" : "";
            // Only DokumentRechnung ("Invoice") and DokumentGutschrift ("CreditMemo") are
            // accepted. Any other document type gets an empty string and stops here.
            if (String.IsNullOrWhiteSpace(rechnung.DocumentType))
            {
                MessageBox.Show("DocumentType fehlt. Bitte wenden Sie sich an den Support");
                return null;
            }
            // Only the symbol "€" is mapped to "EUR". Any other value is trimmed and used as
            // given, so "USD" passes this check unchanged, while an empty or blank code stops the
            // export.
            rechnung.InvoiceCurrency = document.CurCode == "€" ? "EUR" : document.CurCode.Trim(); // min 3 max 3
            if (String.IsNullOrWhiteSpace(rechnung.InvoiceCurrency))
            {
                MessageBox.Show("Ihre in den Einstellungen gewählte Währung wurde vom System nicht erkannt. Bitte nutzen Sie € oder EUR");
                return null;
            }
            // The subject line does double duty. Untrimmed, it becomes the title. Trimmed, on the
            // next line but one, it becomes the invoice number.
            rechnung.DocumentTitle = document.Betreff.Value; // 2 bis 256 ([A-Za-z0-9_-_Umlaute])
            rechnung.Language = "ger";
            // Because the invoice number is the trimmed subject, the subject must obey the
            // character rule below.
            rechnung.InvoiceNumber = document.Betreff.Value.Trim(); // 3 bis 21
            if (String.IsNullOrWhiteSpace(rechnung.InvoiceNumber))
            {
                MessageBox.Show("Bitte geben Sie einen Betreff für das Dokument ein");
                return null;
            }
            // One or more ASCII letters, digits, underscores or hyphens are allowed, and nothing
            // else. "RE-1001" passes; "RE 1001" fails because of the space, and any umlaut fails
            // too.
            if (!System.Text.RegularExpressions.Regex.IsMatch(rechnung.InvoiceNumber, @"^[A-Za-z0-9_-]+$"))
            {
                MessageBox.Show("Der Betreff enthält unzulässige Zeichen. Bitte nutzen Sie nur [a-z] [A-Z] [-_]");
                return null;
            }
            // This is rounded to 2 decimals away from zero, like the line amounts.
            rechnung.TotalGrossAmount = Math.Round(document.SummeBrutto, 2, MidpointRounding.AwayFromZero); // min 2 max 12
            rechnung.InvoiceDate = document.Datum;

            // Leistungserbringer
            rechnung.Biller = new EBiller();
            // The biller address comes entirely from the company settings. Contact and Name both
            // take the company name, so one missing setting triggers the first of two identical
            // messages.
            rechnung.Biller.Address = new EAddress();
            rechnung.Biller.Address.Contact = Settings.Instance.Firma; // min 1
            if (String.IsNullOrWhiteSpace(rechnung.Biller.Address.Contact))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen Ihren Firmennamen ein");
                return null;
            }
            rechnung.Biller.Address.Country = new ECountry();
            rechnung.Biller.Address.Country.Country = Settings.Instance.FirmenLand; // 2 bis 56
            if (String.IsNullOrWhiteSpace(rechnung.Biller.Address.Country.Country))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen das Land Ihrer Firma ein");
                return null;
            }
            // The country code comes from an exact, case-sensitive match against three German
            // country names. "Austria" or "österreich" gives an empty code and stops the export.
            rechnung.Biller.Address.Country.CountryCode = Settings.Instance.FirmenLand == "Österreich"
                ? "AT"
                : Settings.Instance.FirmenLand == "Deutschland"
                    ? "DE"
                    : Settings.Instance.FirmenLand == "Schweiz"
                        ? "CH"
                        : ""; // 2 bis 2
            if (String.IsNullOrWhiteSpace(rechnung.Biller.Address.Country.CountryCode))
            {
                MessageBox.Show("Die Firmenniederlassung (Land) in Ihren Firmeneinstellungen ist nicht 'Deutschland', 'Österreich' oder 'Schweiz'");
                return null;
            }
            rechnung.Biller.Address.Email = Settings.Instance.FirmenEmail; // min 3
            if (String.IsNullOrWhiteSpace(rechnung.Biller.Address.Email))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen eine Emailadresse ein");
                return null;
            }
            rechnung.Biller.Address.Name = Settings.Instance.Firma; // min 1
            if (String.IsNullOrWhiteSpace(rechnung.Biller.Address.Name))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen Ihren Firmennamen ein");
                return null;
            }
            rechnung.Biller.Address.Salutation = Settings.Instance.FirmenAnrede; // min 1
            if (String.IsNullOrWhiteSpace(rechnung.Biller.Address.Salutation))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen Ihre Frimenanrede ein");
                return null;
            }
            rechnung.Biller.Address.Street = Settings.Instance.FirmenAdresse;
            if (String.IsNullOrWhiteSpace(rechnung.Biller.Address.Street))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen Ihre Firmenadresse ");
                return null;
            }
            rechnung.Biller.Address.Town = Settings.Instance.FirmenOrt; // min 2
            if (String.IsNullOrWhiteSpace(rechnung.Biller.Address.Town))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen den Ort Ihrer Firma ein");
                return null;
            }
            rechnung.Biller.Address.ZIP = Settings.Instance.FirmenPlz; // min 3
            if (String.IsNullOrWhiteSpace(rechnung.Biller.Address.ZIP))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen die PLZ Ihrer Firma ein");
                return null;
            }
            // The biller ID is the supplier number stored on the customer record. A null Customer
            // or a null supplier number throws here.
            rechnung.Biller.InvoiceRecipientsBillerID = document.Customer.MeineLieferantenNummer.Trim(); // 2 bis 255 [a-z] [A-Z] [-_]
            if (String.IsNullOrWhiteSpace(rechnung.Biller.InvoiceRecipientsBillerID))
            {
                MessageBox.Show("Bitte tragen Sie Ihre Lieferantennummer beim Kunden in der Kundenverwaltung ein");
                return null;
            }
            // The VAT ID is optional and set only when it is not null or empty. A value made only
            // of spaces is still copied.
            if (!String.IsNullOrEmpty(Settings.Instance.FirmenUidNummer))
            {
                rechnung.Biller.VATIdentificationNumber = Settings.Instance.FirmenUidNummer;
            }

            // _Übermittlung an den Empfänger_ (KundeX) -- Lieferdatum und Lieferung An (Empfängeradresse zu der der Speditör soll)
            rechnung.Delivery = new EDelivery();
            // The service period is trimmed before the blank check. A null value throws on Trim.
            if (String.IsNullOrWhiteSpace(document.Leistungszeitraum.Trim()))
            {
                MessageBox.Show("Bitte tragen Sie ein Lieferdatum beim Leistungszeitraum ein");
                return null;
            }

            DateTime parseDate;
            // Parsing requires exactly the yyyy-MM-dd pattern with the invariant culture.
            // One-digit months or days, other separators, or a date range all fail.
            var couldParse = DateTime.TryParseExact(document.Leistungszeitraum.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture,
                                                    DateTimeStyles.None, out parseDate);
            if (couldParse)
            {
                rechnung.Delivery.Date = parseDate;
            }
            else
            {
                MessageBox.Show("Das Lieferdatum muss im Format YYYY-MM-DD geschrieben werden");
                return null;
            }


            // The delivery address reuses the document's customer fields. The contact person is
            // copied without a blank check.
            rechnung.Delivery.Address = new EAddress(); // Abweichender Empfänger
            rechnung.Delivery.Address.Contact = document.KontaktPerson.Trim(); // min 1 max 256 [A-Za-z0-9_-]
            rechnung.Delivery.Address.Country = new ECountry();
            // The delivery country is always Austria/AT, whatever is stored for the customer.
            rechnung.Delivery.Address.Country.Country = "Österreich";
            rechnung.Delivery.Address.Country.CountryCode = "AT";
            rechnung.Delivery.Address.Name = document.KundeName.Trim(); // min 1 max 256 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.Delivery.Address.Name))
            {
                MessageBox.Show("Bitte geben Sie den Namen des Rechnungsemfängers an");
                return null;
            }
            rechnung.Delivery.Address.Salutation = document.KundeAnrede.Trim(); // min 1 max 256 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.Delivery.Address.Salutation))
            {
                MessageBox.Show("Bitte geben Sie die Anrede des Rechnungsemfpängers ein");
                return null;
            }
            rechnung.Delivery.Address.Street = document.KundeAdresse.Trim(); // min 1 max 256 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.Delivery.Address.Street))
            {
                MessageBox.Show("Bitte geben Sie den Straßennamen des Rechnungsemfpängers ein");
                return null;
            }
            rechnung.Delivery.Address.Town = document.KundeOrt.Trim(); // min 1 max 40 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.Delivery.Address.Town))
            {
                MessageBox.Show("Bitte geben Sie den Ort des Rechnungsemfpängers ein");
                return null;
            }
            rechnung.Delivery.Address.ZIP = document.KundePLZ.Trim(); // min 1 max 9 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.Delivery.Address.ZIP))
            {
                MessageBox.Show("Bitte geben Sie die PLZ des Rechnungsemfpängers ein");
                return null;
            }

            // Positionen
            rechnung.Details = new EDetails();
            // Any null from CreateItemsList gets this same message, even when the real cause was a
            // rejected amount or field that CreateItemsList has already reported.
            rechnung.Details.ItemList = CreateItemsList(document);
            if (rechnung.Details.ItemList == null)
            {
                MessageBox.Show("Bitte fügen Sie zumindest eine Position in Ihr Dokument ein");
                return null;
            }

            // Empfänger (KundeX)
            rechnung.InvoiceRecipient = new EInvoiceRecipient();
            // The recipient address mirrors the delivery address, adding email and phone from the
            // Customer record. Contact, email and phone are not checked for blanks, and a null
            // email or phone throws on Trim.
            rechnung.InvoiceRecipient.Address = new EAddress(); // min 1 max 256 [A-Za-z0-9_-]
            rechnung.InvoiceRecipient.Address.Contact = document.KontaktPerson.Trim();
            rechnung.InvoiceRecipient.Address.Country = new ECountry(); // max 2
            rechnung.InvoiceRecipient.Address.Country.Country = "Österreich"; // min 2 max 56
            rechnung.InvoiceRecipient.Address.Country.CountryCode = "AT"; // min 2 max 2
            rechnung.InvoiceRecipient.Address.Email = document.Customer.Email.Trim();
            rechnung.InvoiceRecipient.Address.Name = document.KundeName.Trim(); // min 1 max 256 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.InvoiceRecipient.Address.Name))
            {
                MessageBox.Show("Bitte geben Sie die Adresse des Rechnungsemfpängers ein");
                return null;
            }
            rechnung.InvoiceRecipient.Address.Street = document.KundeAdresse.Trim(); // min 1 max 256 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.InvoiceRecipient.Address.Street))
            {
                MessageBox.Show("Bitte geben Sie den Straßennamen des Rechnungsemfpängers ein");
                return null;
            }
            rechnung.InvoiceRecipient.Address.Phone = document.Customer.TelefonFirma.Trim();
            rechnung.InvoiceRecipient.Address.Salutation = document.KundeAnrede.Trim(); // min 1 max 256 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.InvoiceRecipient.Address.Salutation))
            {
                MessageBox.Show("Bitte geben Sie die Anrede des Rechnungsemfpängers ein");
                return null;
            }
            rechnung.InvoiceRecipient.Address.Town = document.KundeOrt.Trim(); // min 1 max 40 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.InvoiceRecipient.Address.Town))
            {
                MessageBox.Show("Bitte geben Sie den Ort des Rechnungsemfpängers ein");
                return null;
            }
            rechnung.InvoiceRecipient.Address.ZIP = document.KundePLZ.Trim(); // min 1 max 9 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.InvoiceRecipient.Address.ZIP))
            {
                MessageBox.Show("Bitte geben Sie die PLZ des Rechnungsemfpängers ein");
                return null;
            }
            // The recipient ID is the document's customer number. It is required after trimming.
            rechnung.InvoiceRecipient.BillersInvoiceRecipientID = document.KundeNummer.Trim();
            if (String.IsNullOrWhiteSpace(rechnung.InvoiceRecipient.BillersInvoiceRecipientID))
            {
                MessageBox.Show("Bitte tragen Sie beim Kunden in der Kundenliste Ihre zugewiesene Lieferantennummer ein");
                return null;
            }
            rechnung.InvoiceRecipient.OrderReference = new EOrderReference();
            // The same ReferenzText already used as each line item's order ID must be present here
            // and must pass the format rules below.
            rechnung.InvoiceRecipient.OrderReference.OrderID = document.ReferenzText.Trim(); // 3 bis 35 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.InvoiceRecipient.OrderReference.OrderID))
            {
                MessageBox.Show("Bitte tragen Sie die Bestellreferenz im Feld Referenz ein");
                return null;
            }
            // [3 BKZ] [10 GLN] [10 GLN][:][3 BKZ] [3 BKZ][:][25 anderer Identifikationsschlüssel nach Vereinbarung]
            if (!System.Text.RegularExpressions.Regex.IsMatch(rechnung.InvoiceRecipient.OrderReference.OrderID, @"^[A-Za-z0-9]{3}$"))
            {
                // The nested ifs accept the ID as soon as any of four patterns matches, tried in
                // order. The patterns are: exactly 3 letters or digits ("AB1"); exactly 10 digits
                // ("1234567890"); 10 digits, a colon and 3 letters or digits ("1234567890:AB1");
                // or 3 letters or digits, a colon and at least one more character of any kind
                // ("AB1:x y"). The message appears only when none of them matches.
                if (!System.Text.RegularExpressions.Regex.IsMatch(rechnung.InvoiceRecipient.OrderReference.OrderID, @"^[0-9]{10}$"))
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(rechnung.InvoiceRecipient.OrderReference.OrderID, @"^[0-9]{10}[:][A-Za-z0-9]{3}$"))
                    {
                        if (!System.Text.RegularExpressions.Regex.IsMatch(rechnung.InvoiceRecipient.OrderReference.OrderID, @"^[A-Za-z0-9]{3}[:].+$"))
                        {
                            MessageBox.Show("Bestellreferenz hat nicht das richtige Format");
                            return null;
                        }
                    }
                }
            }

            // A null or empty UID is replaced by eight zeros. A UID of only spaces is trimmed to
            // an empty string and is not replaced.
            rechnung.InvoiceRecipient.VATIdentificationNumber = string.IsNullOrEmpty(document.UID) ? "00000000" : document.UID.Trim(); // min 8 max 12 [A-Za-z0-9]
            // Steuern
            rechnung.Tax = new ETax();
            // CreateVATList returns null only when the computed total VAT is negative.
            rechnung.Tax.VAT = CreateVATList(document);

            if (rechnung.Tax.VAT == null)
            {
                MessageBox.Show("rechnung.Tax.VAT fehlen");
                return null;
            }

            // Fälligkeitstermin
            rechnung.PaymentConditions = new EPaymentConditions();
            // Bei Rechnungen wird das Fälligkeitsdatum genommen (das nächste Mahndatum liegt einen Tag danach)
            // Bei Gutschriften wird das Datum des Dokumentes genommen
            rechnung.PaymentConditions.DueDate = document is DokumentRechnung
                                                    ? document.FaelligkeitsDatum
                                                    : document.Datum;

            // The payment method is a bank transfer to the company account from settings. Owner,
            // BIC and IBAN are each required.
            rechnung.PaymentMethod = new EPaymentMethod();
            rechnung.PaymentMethod.BeneficiaryAccount = new BeneficiaryAccount();
            rechnung.PaymentMethod.BeneficiaryAccount.BankAccountOwner = Settings.Instance.FirmenKontoInhaber;
            if (String.IsNullOrWhiteSpace(rechnung.PaymentMethod.BeneficiaryAccount.BankAccountOwner))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen den Kontoinhaber des Bankaccounts ein");
                return null;
            }

            rechnung.PaymentMethod.BeneficiaryAccount.BIC = Settings.Instance.FirmenBic; // min 8 max 11 [A-Za-z0-9]
            if (String.IsNullOrWhiteSpace(rechnung.PaymentMethod.BeneficiaryAccount.BIC))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen den Kontoinhaber des Bankaccounts ein");
                return null;
            }

            rechnung.PaymentMethod.BeneficiaryAccount.IBAN = Settings.Instance.FirmenIban; // min 15 max 34 [A-Za-z0-9]
            if (String.IsNullOrWhiteSpace(rechnung.PaymentMethod.BeneficiaryAccount.IBAN))
            {
                MessageBox.Show("Bitte tragen Sie in Ihren Firmeneinstellungen Ihre IBAN ein");
                return null;
            }
            // The type is written as this fixed prefixed string, unchanged.
            rechnung.PaymentMethod.Type = "eb:UniversalBankTransactionType";

            // Database => RichTextBox => Rtf-Formatierung in Html-String => String in eRechnung Schema
            // fügt Vor- und Haupttext zusammen
            rtBox.Rtf = document.Vortext;
            // Assigning Rtf parses the stored RTF, and Text returns its plain text without
            // formatting. RTF that cannot be parsed makes the assignment throw, and ExportXML
            // catches that.
            rechnung.Details.HeaderDescription = rtBox.Text.Trim(); // min 1 max 100 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.Details.HeaderDescription))
            {
                MessageBox.Show("Bitte tragen Sie einen Vortext ein");
                return null;
            }

            // The shared box is overwritten here, so each plain text has to be read right after
            // its own Rtf assignment.
            rtBox.Rtf = document.Schlusstext;
            rechnung.Details.FooterDescription = rtBox.Text.Trim(); // min 1 max 100 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.Details.FooterDescription))
            {
                MessageBox.Show("Bitte tragen Sie einen Schlusstext ein");
                return null;
            }

            // The payment terms take the same RTF-to-text path and must not be blank after
            // trimming.
            rtBox.Rtf = document.ZahlungsBedingungen;
            rechnung.PaymentConditions.Comment = rtBox.Text.Trim(); // min 1 max 100 [A-Za-z0-9_-]
            if (String.IsNullOrWhiteSpace(rechnung.PaymentConditions.Comment))
            {
                MessageBox.Show("Bitte tragen Sie Zahlungsbedingungen ein");
                return null;
            }

            // Reaching this point means every required field passed its check.
            return rechnung;
        }

        /// <summary>
        /// Erkenne die Anzahl der verwendeten Steuersätze und erstelle eRechnungsmodels
        /// </summary>
        /// <param name="Dokument"></param>
        /// <returns></returns>
        private static List<ETaxItem> CreateVATList(Dokument Dokument)
        {
            // Zuerst berechne den Dokumenten-Netto, dann Mwst-Summe mit netzto Aufteilungen
            var document = Dokument;
            // DokumentRechner.Berechnung recalculates the totals. Its VAT total, list of rates and
            // per-rate splits drive everything below.
            var sum = DokumentRechner.Berechnung(document);

            // A negative VAT total yields null, and Convert then stops the export.
            if (sum.SummeMwst < 0)
            {
                return null;
            }

            // This first item is used only in the branch for no VAT rates. The loop below creates
            // a new item for each split.
            var item = new ETaxItem();
            var vat = new List<ETaxItem>();

            // Gutschrift kann 0 und "mehrere" enthalten
            // Rechnung kann ebenfalls 0 und "mehrere" enthalten
            if (sum.MwStList.Count < 1)
            {
                // With no VAT rates, a single item carries the document's net total and the
                // computed VAT total. Its rate is FirstOrDefault of the empty list, which is the
                // default value of the list's element type.
                item.TaxedAmount = document.SummeNetto;
                item.TaxRate = sum.MwStList.FirstOrDefault();
                item.Amount = sum.SummeMwst;
                vat.Add(item);
            }
            else
            {
                // Otherwise there is one tax item per entry in Aufteilungen, using the rounded net
                // and VAT amounts from the calculation. For example, two rates in use give two
                // items.
                foreach (var mwst in sum.Aufteilungen)
                {
                    item = new ETaxItem();
                    item.TaxedAmount = mwst.NettoBetragGerundet;
                    item.TaxRate = mwst.MwStSatz;
                    item.Amount = mwst.MwStBetragGerundet;
                    vat.Add(item);
                }
            }

            return vat;
        }

        /// <summary>
        /// Serialisierung eRechnungsmodel (String)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string SerializeToString(object obj)
        {
            try
            {
                // The serializer is built from the runtime type of obj, so any serializable model
                // can be passed in.
                var serializer = new XmlSerializer(obj.GetType());
                // XmlSerializer writes the writer's Encoding into the XML declaration.
                // Utf8StringWriter therefore makes the string declare UTF-8 instead of the UTF-16
                // that a plain StringWriter reports.
                using (StringWriter writer = new Utf8StringWriter())
                {
                    serializer.Serialize(writer, obj);
                    return writer.ToString();
                }
            }
            catch (Exception)
            {
                // Any serialization error yields null, so callers must expect null instead of an
                // exception.
                return null;
            }
        }

        /// <summary>
        /// Serialisierung eRechnungsmodel
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="filename"></param>
        public static void SerializeToFile(object obj, string filename)
        {
            try
            {
                var serializer = new XmlSerializer(obj.GetType());
                // This constructor creates the file or overwrites an existing one, and writes
                // UTF-8 by default.
                using (StreamWriter outfile = new StreamWriter(filename))
                {
                    serializer.Serialize(outfile, obj);
                    // Close before the end of the using block does no harm; disposing the writer
                    // would close it too.
                    outfile.Close();
                }
            }
            catch (Exception ex)
            {
                // The error goes to the application's exception handler under a "eRechnung
                // Manager" label and is not rethrown, so the caller carries on as if the write had
                // succeeded.
                Handler.HandleException("eRechnung Manager", ex, true);
            }
        }
        public static void EditSettings()
        {

        }
    }
}
