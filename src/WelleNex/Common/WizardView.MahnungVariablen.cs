/*
 * Fills the List & Label variable collection `_ll.Variables` with every name a dunning-letter
 * print template can reference, taking values from the dunning record `_mahnung`, the invoice it
 * refers to `_rechnungZuMahnung`, and the global `Settings.Instance`. The method only registers
 * names and values and computes almost nothing. It reads the fields `_ll`, `_mahnung`,
 * `_rechnungZuMahnung` and `MeinLogoPath`, which must already be set when it runs, because
 * `_mahnung` and `_rechnungZuMahnung` are dereferenced without null checks. Groups this document
 * does not fill, such as Kapitel and MwSt, are still registered with empty or zero values.
 */
using System.ComponentModel;
using System.Windows.Media;
using combit.ListLabel19;
using WelleNex.Einstellungen;

namespace WelleNex.Common
{
    /// <summary>
    ///     Interaktionslogik für WizardView.xaml
    /// </summary>
    public partial class WizardView : INotifyPropertyChanged
    {
        /// <summary>
        ///     Initialisiert eine Mahnung. Aufbereiten aller Variablen.
        /// </summary>
        private void ErstelleMahnungVariables()
        {
            // Of the nine DokumentTyp flags, only Mahnung is set to true here, so a template can
            // test which kind of document it is printing.
            _ll.Variables.Add("DokumentTyp.Angebot", false);
            _ll.Variables.Add("DokumentTyp.Auftrag", false);
            _ll.Variables.Add("DokumentTyp.Bestellung", false);
            _ll.Variables.Add("DokumentTyp.Gutschrift", false);
            _ll.Variables.Add("DokumentTyp.Lieferschein", false);
            _ll.Variables.Add("DokumentTyp.Mahnung", true);
            _ll.Variables.Add("DokumentTyp.Rechnung", false);
            _ll.Variables.Add("DokumentTyp.Sammelrechnung", false);
            _ll.Variables.Add("DokumentTyp.Schlussrechnung", false);
            // Chapter values are empty placeholders, because a dunning letter has no chapter
            // structure filled in by this method.
            _ll.Variables.Add("Kapitel.Name", "", LlFieldType.NoValueAllowed);
            _ll.Variables.Add("Kapitel.Nummer", "", LlFieldType.NoValueAllowed);
            _ll.Variables.Add("Kapitel.Summe", "");
            _ll.Variables.Add("Kunde.Adresse", _mahnung.KundeAdresse, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("Kunde.Anrede", _mahnung.KundeAnrede, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("Kunde.Email", _mahnung.KundeEmail);
            _ll.Variables.Add("Kunde.Fax", _mahnung.KundeTelefax);
            _ll.Variables.Add("Kunde.Firma", _mahnung.KundeName);
            // `Customer` may be null, so fields read only from the customer record fall back to an
            // empty string instead of throwing.
            _ll.Variables.Add("Kunde.Gruppe", _mahnung.Customer != null ? _mahnung.Customer.Gruppe : "");
            _ll.Variables.Add("Kunde.Homepage", _mahnung.Customer != null ? _mahnung.Customer.Homepage : "");
            _ll.Variables.Add("Kunde.Kommentar", _mahnung.Kommentar);
            _ll.Variables.Add("Kunde.Kontaktperson", _mahnung.Kontaktperson);
            _ll.Variables.Add("Kunde.Land", _mahnung.KundeLand);
            _ll.Variables.Add("Kunde.Lieferadresse", _mahnung.Lieferadresse);
            _ll.Variables.Add("Kunde.Mobil", _mahnung.Customer != null ? _mahnung.Customer.TelefonMobil : "");
            // The number stored on the dunning record wins if it is non-empty. Otherwise the
            // customer record's number is converted to text, and with no customer the result is
            // "". Example: KundeNummer "" and Customer.Nummer 1042 give "1042".
            _ll.Variables.Add("Kunde.Nummer", string.IsNullOrEmpty(_mahnung.KundeNummer)
                ? _mahnung.Customer != null ? _mahnung.Customer.Nummer.ToString() : ""
                : _mahnung.KundeNummer);
            _ll.Variables.Add("Kunde.Ort", _mahnung.KundeOrt);
            _ll.Variables.Add("Kunde.Plz", _mahnung.KundePLZ);
            _ll.Variables.Add("Kunde.Steuernummer", _mahnung.KundeSteuerNr);
            _ll.Variables.Add("Kunde.Telefon", _mahnung.KundeTelefonFirma);
            _ll.Variables.Add("Kunde.TelefonPrivat", _mahnung.KundeTelefonPrivat);
            _ll.Variables.Add("Kunde.Titel", _mahnung.KundeTitel);
            _ll.Variables.Add("Kunde.UID", _mahnung.UID);
            _ll.Variables.Add("Kunde.Zusatzfeld1", _mahnung.KundeField1);
            _ll.Variables.Add("Kunde.Zusatzfeld2", _mahnung.KundeField2);
            _ll.Variables.Add("Kunde.Zusatzfeld3", _mahnung.KundeField3);
            _ll.Variables.Add("Kunde.Zusatzfeld4", _mahnung.KundeField4);
            _ll.Variables.Add("Kunde.Zusatzfeld5", _mahnung.KundeField5);
            _ll.Variables.Add("Kunde.Zusatzfeld6", _mahnung.KundeField6);
            _ll.Variables.Add("Kunde.Zusatzfeld7", _mahnung.KundeField7);
            _ll.Variables.Add("Kunde.Zusatzfeld8", _mahnung.KundeField8);
            _ll.Variables.Add("Kunde.Zusatzfeld9", _mahnung.KundeField9);
            _ll.Variables.Add("Kunde.Zusatzfeld10", _mahnung.KundeField10);
            // The Mahnung group is the only one holding dunning-specific amounts. The open amount,
            // fees and interest are passed through as stored.
            _ll.Variables.Add("Mahnung.Betreff", _mahnung.Bezeichnung);
            _ll.Variables.Add("Mahnung.Mahnspesen", _mahnung.Mahnspesen);
            _ll.Variables.Add("Mahnung.Verzugszinsen", _mahnung.Verzugszinsen);
            _ll.Variables.Add("Mahnung.OffenerBetrag", _mahnung.Offen);
            // The total claim is the sum of the open amount, dunning fees and default interest.
            // Example: Offen 100, Mahnspesen 5, Verzugszinsen 2.50 give 107.50.
            _ll.Variables.Add("Mahnung.OffeneForderung", _mahnung.Offen + _mahnung.Mahnspesen + _mahnung.Verzugszinsen);
            // This gross amount is read from the dunning record, whereas BruttoSumme further down
            // reads the invoice's own gross total.
            _ll.Variables.Add("Mahnung.Rechnungsbetrag", _mahnung.SummeBrutto);
            // This is the first use of `_rechnungZuMahnung`. From here on, invoice data such as
            // date, status, surcharges, discount and shipping comes from that object.
            _ll.Variables.Add("Mahnung.Rechnungsdatum", _rechnungZuMahnung.Datum);
            _ll.Variables.Add("MwSt.Kopfzeile", "", LlFieldType.NoValueAllowed);
            // The tax breakdown variables are zero or empty placeholders. No VAT rates or sums are
            // computed for a dunning letter in this method.
            _ll.Variables.Add("MwSt.NettoSumme1", 0);
            _ll.Variables.Add("MwSt.NettoSumme2", 0);
            _ll.Variables.Add("MwSt.NettoSumme3", 0);
            _ll.Variables.Add("MwSt.Summe", 0);
            _ll.Variables.Add("MwSt.Text", "MwSt.Text", LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MwSt.Wert1", 0);
            _ll.Variables.Add("MwSt.Wert2", 0);
            _ll.Variables.Add("MwSt.Wert3", 0);
            _ll.Variables.Add("MwSt.VAT1", 0);
            _ll.Variables.Add("MwSt.VAT2", 0);
            _ll.Variables.Add("MwSt.VAT3", 0);
            _ll.Variables.Add("MwSt.Text1", "");
            _ll.Variables.Add("MwSt.Text2", "");
            _ll.Variables.Add("MwSt.Text3", "");
            _ll.Variables.Add("Status", _rechnungZuMahnung.Status);

            // Surcharge, net and gross totals, discount and shipping are copied from the
            // referenced invoice, so the letter can restate the invoice's figures.
            _ll.Variables.Add("AbschlagText", "", LlFieldType.NoValueAllowed);
            _ll.Variables.Add("AbschlagWert", _rechnungZuMahnung.ZuschlagNetto);
            _ll.Variables.Add("AnzahlungOffen", 0);
            _ll.Variables.Add("Bearbeiter", _mahnung.Bearbeiter, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("Betreff", _mahnung.Betreff, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("BruttoSumme", _rechnungZuMahnung.SummeBrutto);
            // The labels for net and gross and the title of the extra text come from the global
            // settings, not from the document.
            _ll.Variables.Add("BruttoText", Settings.Instance.Bruttotext, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("Datum", _mahnung.Datum);
            _ll.Variables.Add("DruckKopie", "", LlFieldType.NoValueAllowed);
            // ExtraText and Schlusstext are registered empty with the Table field type, while
            // Vortext and Zahlungsbedingungen below use the same type with real content from the
            // dunning record.
            _ll.Variables.Add("ExtraText", "", LlFieldType.Table);
            _ll.Variables.Add("ExtraTextTitel", Settings.Instance.Extrafeld, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("FaelligkeitsDatum", _mahnung.FaelligkeitsDatum);
            _ll.Variables.Add("ZeigeFaelligkeit", _mahnung.ZeigeFaelligkeit);
            // The small-business flag is a global setting registered with the Flag field type.
            _ll.Variables.Add("IstKleinstunternehmer", Settings.Instance.Kleinstunternehmer, LlFieldType.Flag);
            _ll.Variables.Add("KundennummerLieferant", "", LlFieldType.NoValueAllowed);
            _ll.Variables.Add("Leistungszeitraum", _rechnungZuMahnung.Leistungszeitraum, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("NettoSumme", _rechnungZuMahnung.SummeNetto);
            _ll.Variables.Add("NettoText", Settings.Instance.Nettotext, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("RabattKopfzeile", "Rabatt", LlFieldType.NoValueAllowed);
            _ll.Variables.Add("RabattText", _rechnungZuMahnung.RabattName, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("RabattWert", _rechnungZuMahnung.RabattNetto);
            _ll.Variables.Add("Referenz", _rechnungZuMahnung.ReferenzText);
            _ll.Variables.Add("Schlusstext", "", LlFieldType.Table);
            _ll.Variables.Add("VersandkostenText", _rechnungZuMahnung.VersandkostenName);
            _ll.Variables.Add("VersandkostenWert", _rechnungZuMahnung.VersandkostenNetto);
            _ll.Variables.Add("Vortext", _mahnung.Vortext, LlFieldType.Table);
            _ll.Variables.Add("Waehrung", _mahnung.CurCode);
            _ll.Variables.Add("Zahlungsbedingungen", _mahnung.ZahlungsBedingungen, LlFieldType.Table);
            _ll.Variables.Add("ZeigeLogo", _mahnung.ZeigeLogo);
            // ZeigeSumme is always true for a dunning letter, whereas ZeigeLogo and
            // ZeigeFaelligkeit follow the record.
            _ll.Variables.Add("ZeigeSumme", true);
            // A null template name becomes "", so the variable always holds a string.
            _ll.Variables.Add("ZusatzVorlage", _mahnung.Template ?? "", LlFieldType.NoValueAllowed);


            // The configured header colour string is parsed by the WPF ColorConverter, which
            // accepts forms such as "#FF336699" or a named colour. An unparsable string throws
            // here instead of returning null.
            object convertFromString = ColorConverter.ConvertFromString(Settings.Instance.DruckvorlageTableHeadColour);
            // If conversion yields null, ColumnHeadColour is not registered at all, and a template
            // using it must cope with its absence.
            if (convertFromString != null)
            {
                // The converter returns a boxed object, and the cast unboxes it to a Color struct.
                Color tableHeadColour =
                    (Color) convertFromString;
                // Only the red, green and blue bytes are written, as comma-separated decimals, and
                // alpha is dropped. Example: "#FF336699" becomes "51,102,153".
                _ll.Variables.Add("ColumnHeadColour",
                    tableHeadColour.R + "," + tableHeadColour.G + "," + tableHeadColour.B);
            }
            // Prices on a dunning letter are always flagged as net here, with IsBrutto fixed to
            // false.
            _ll.Variables.Add("IsBrutto", false);
            // The MeineFirma group describes the issuing company, including address, bank details
            // and tax ID, all read from the global settings.
            _ll.Variables.Add("MeineFirma.Firmenname", Settings.Instance.Firma, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Adresse", Settings.Instance.FirmenAdresse, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Bank", Settings.Instance.FirmenBank, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Bic", Settings.Instance.FirmenBic, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Blz", Settings.Instance.FirmenBlz, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Email", Settings.Instance.FirmenEmail, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Iban", Settings.Instance.FirmenIban, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.KontoInhaber", Settings.Instance.FirmenKontoInhaber,
                LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.KontoNummer", Settings.Instance.FirmenKontoNummer, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Land", Settings.Instance.FirmenLand, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Nachname", Settings.Instance.FirmenNachname, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Ort", Settings.Instance.FirmenOrt, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Plz", Settings.Instance.FirmenPlz, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Telefon", Settings.Instance.FirmenTelefon, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.UidNummer", Settings.Instance.FirmenUidNummer, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Vorname", Settings.Instance.FirmenVorname, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Fax", Settings.Instance.FirmenFax, LlFieldType.NoValueAllowed);
            _ll.Variables.Add("MeineFirma.Homepage", Settings.Instance.FirmenHomepage, LlFieldType.NoValueAllowed);
            // The logo path comes from the class member `MeinLogoPath`, which this method reads
            // but does not set.
            _ll.Variables.Add("MeineFirma.MeinLogo", MeinLogoPath, LlFieldType.NoValueAllowed);
        }
    }
}
