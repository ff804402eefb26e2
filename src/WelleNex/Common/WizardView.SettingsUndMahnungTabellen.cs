/*
 * Feeds the List & Label object _ll with placeholder report data for reminder and document
 * layouts. Two event handlers that take DefineElementsEventArgs register named variables and one
 * record of fields. Most values are the names themselves or small numbers, while some texts and
 * the currency come from Settings.Instance. ErstelleMahnungDataTables fills the shared _dataset
 * with three named tables: the prior payments of the reminder in _mahnung, one sample position and
 * one sample payment. Its last step binds the whole dataset to _ll. Because it adds tables under
 * fixed names, it needs a _dataset that does not hold them yet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using combit.ListLabel19;
using WelleNex.DbModel.DAL;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;
using BackgroundWorker = System.ComponentModel.BackgroundWorker;
using Control = System.Windows.Controls.Control;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using RadioButton = System.Windows.Controls.RadioButton;

namespace WelleNex.Common
{
    /// <summary>
    /// Interaktionslogik für Wizard.xaml
    /// </summary>
    public partial class WizardView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Registers every report variable on _ll, grouped by prefix such as DokumentTyp, Kunde,
        /// Mahnung and MwSt. Most variables get their own name as value, so a placed variable shows
        /// its name. Sums, flags and dates get small numbers, booleans or today's date instead.
        /// </summary>
        private void DefineSettingsVariables(object sender, DefineElementsEventArgs e)
        {
            // Of the DokumentTyp flags, only Rechnung is true, so layout conditions that test
            // these flags take the invoice branch.
            _ll.Variables.Add("DokumentTyp.Angebot", false);
            _ll.Variables.Add("DokumentTyp.Auftrag", false);
            _ll.Variables.Add("DokumentTyp.Bestellung", false);
            _ll.Variables.Add("DokumentTyp.Gutschrift", false);
            _ll.Variables.Add("DokumentTyp.Lieferschein", false);
            _ll.Variables.Add("DokumentTyp.Mahnung", false);
            _ll.Variables.Add("DokumentTyp.Rechnung", true);
            _ll.Variables.Add("DokumentTyp.Sammelrechnung", false);
            _ll.Variables.Add("DokumentTyp.Schlussrechnung", false);

            _ll.Variables.Add("Kapitel.Name", "Kapitel.Name", LlFieldType.Text);
            _ll.Variables.Add("Kapitel.Nummer", "Kapitel.Nummer", LlFieldType.Text);
            _ll.Variables.Add("Kapitel.Summe", "200");
            _ll.Variables.Add("Kunde.Adresse", "Kunde.Adresse", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Anrede", "Kunde.Anrede", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Email", "Kunde.Email");
            _ll.Variables.Add("Kunde.Fax", "Kunde.Fax");
            _ll.Variables.Add("Kunde.Firma", "Kunde.Firma");
            _ll.Variables.Add("Kunde.Gruppe", "Kunde.Gruppe");
            _ll.Variables.Add("Kunde.Homepage", "Kunde.Homepage");
            _ll.Variables.Add("Kunde.Kommentar", "Kunde.Kommentar");
            _ll.Variables.Add("Kunde.Kontaktperson", "Kunde.Kontaktperson");
            _ll.Variables.Add("Kunde.Land", "Kunde.Land");
            _ll.Variables.Add("Kunde.Lieferadresse", "Kunde.Lieferadresse");
            _ll.Variables.Add("Kunde.Mobil", "Kunde.Mobil");
            _ll.Variables.Add("Kunde.Nummer", "Kunde.Nummer");
            _ll.Variables.Add("Kunde.Ort", "Kunde.Ort");
            _ll.Variables.Add("Kunde.Plz", "Kunde.Plz");
            _ll.Variables.Add("Kunde.Steuernummer", "Kunde.Steuernummer");
            _ll.Variables.Add("Kunde.Telefon", "Kunde.Telefon");
            _ll.Variables.Add("Kunde.TelefonPrivat", "Kunde.TelefonPrivat");
            _ll.Variables.Add("Kunde.Titel", "Kunde.Titel");
            _ll.Variables.Add("Kunde.UID", "Kunde.UID");
            _ll.Variables.Add("Kunde.Zusatzfeld1", "Kunde.Zusatzfeld1");
            _ll.Variables.Add("Kunde.Zusatzfeld2", "Kunde.Zusatzfeld2");
            _ll.Variables.Add("Kunde.Zusatzfeld3", "Kunde.Zusatzfeld3");
            _ll.Variables.Add("Kunde.Zusatzfeld4", "Kunde.Zusatzfeld4");
            _ll.Variables.Add("Kunde.Zusatzfeld5", "Kunde.Zusatzfeld5");

            // The reminder values are placeholders here as well; ErstelleMahnungDataTables adds
            // Mahnung.SummeEingaenge again, either as the computed sum of prior payments or as 0.
            _ll.Variables.Add("Mahnung.Betreff", "Mahnung.Betreff");
            _ll.Variables.Add("Mahnung.Mahnspesen", "Mahnung.Mahnspesen");
            _ll.Variables.Add("Mahnung.OffeneForderung", "Mahnung.OffeneForderung");
            _ll.Variables.Add("Mahnung.OffenerBetrag", "Mahnung.OffenerBetrag");
            _ll.Variables.Add("Mahnung.Rechnungsbetrag", "Mahnung.Rechnungsbetrag");
            _ll.Variables.Add("Mahnung.Rechnungsdatum", "Mahnung.Rechnungsdatum");
            _ll.Variables.Add("Mahnung.SummeEingaenge", "Mahnung.SummeEingaenge");
            _ll.Variables.Add("Mahnung.Verzugszinsen", "Mahnung.Verzugszinsen");

            
            _ll.Variables.Add("MwSt.Kopfzeile", "MwSt.Kopfzeile", LlFieldType.Text);
            _ll.Variables.Add("MwSt.NettoSumme1", "10");
            _ll.Variables.Add("MwSt.NettoSumme2", "20");
            _ll.Variables.Add("MwSt.NettoSumme3", "0");
            _ll.Variables.Add("MwSt.Summe", "30");
            _ll.Variables.Add("MwSt.Text", "MwSt.Text", LlFieldType.Text);

            // The three rate values and texts start empty, unlike MwSt.NettoSumme1 to 3 above,
            // which carry 10, 20 and 0.
            _ll.Variables.Add("MwSt.Wert1", "");
            _ll.Variables.Add("MwSt.Wert2", "");
            _ll.Variables.Add("MwSt.Wert3", "");

            _ll.Variables.Add("MwSt.Text1", "");
            _ll.Variables.Add("MwSt.Text2", "");
            _ll.Variables.Add("MwSt.Text3", "");

            _ll.Variables.Add("AbschlagText", "AbschlagText");
            _ll.Variables.Add("AbschlagWert", "AbschlagWert");
            _ll.Variables.Add("AnzahlungText", "");
            _ll.Variables.Add("AnzahlungWert", "");
            _ll.Variables.Add("AnzahlungOffen", "AnzahlungOffen");
            _ll.Variables.Add("Bearbeiter", "Bearbeiter", LlFieldType.Text);
            _ll.Variables.Add("Betreff", "Betreff", LlFieldType.Text);
            _ll.Variables.Add("BetreffNummer", "BetreffNummer", LlFieldType.Text);
            _ll.Variables.Add("BetreffText", "BetreffText ", LlFieldType.Text);
            _ll.Variables.Add("BruttoSumme", "1000");
            // BruttoText, ExtraTextTitel, NettoText and Waehrung are read from Settings.Instance,
            // so these variables show the configured texts instead of their own names.
            _ll.Variables.Add("BruttoText", Settings.Instance.Bruttotext, LlFieldType.Text);
            // The date is a string with two-digit day and month and a four-digit year, separated
            // by dots.
            _ll.Variables.Add("Datum", DateTime.Today.ToString("dd.MM.yyyy"));

            _ll.Variables.Add("DokumentNummer", "", LlFieldType.Text);
            _ll.Variables.Add("DokumentTyp", "", LlFieldType.Text);
            _ll.Variables.Add("DruckKopie", "", LlFieldType.Text);
            // ExtraText, Schlusstext, Vortext and Zahlungsbedingungen are registered as RTF, so a
            // layout treats them as formatted text rather than plain strings.
            _ll.Variables.Add("ExtraText", "ExtraText", LlFieldType.RTF);
            _ll.Variables.Add("ExtraTextTitel", Settings.Instance.Extrafeld, LlFieldType.Text);
            // The due date lies 14 days after today and uses the same format; ZeigeFaelligkeit
            // below is true, so layouts that test it show this date.
            _ll.Variables.Add("FaelligkeitsDatum", DateTime.Today.AddDays(14).ToString("dd.MM.yyyy"));
            _ll.Variables.Add("ZeigeFaelligkeit", true);
            _ll.Variables.Add("IstKleinstunternehmer", false);

            _ll.Variables.Add("KundennummerLieferant", "KundennummerLieferant", LlFieldType.Text);

            _ll.Variables.Add("Leistungszeitraum", "Leistungszeitraum", LlFieldType.Text);
            _ll.Variables.Add("NettoSumme", "800");
            _ll.Variables.Add("NettoText", Settings.Instance.Nettotext, LlFieldType.Text);

            _ll.Variables.Add("RabattKopfzeile", "");
            _ll.Variables.Add("RabattText", "RabattText");
            _ll.Variables.Add("RabattWert", "0");
            _ll.Variables.Add("Referenz", "Referenz");
            _ll.Variables.Add("Schlusstext", "Schlusstext", LlFieldType.RTF);
            _ll.Variables.Add("VersandkostenText", "Versandkosten");
            _ll.Variables.Add("VersandkostenWert", "0");
            _ll.Variables.Add("Vortext", "Vortext", LlFieldType.RTF);
            _ll.Variables.Add("Waehrung", Settings.Instance.Waehrung);
            _ll.Variables.Add("Zahlungsbedingungen", "Zahlungsbedingungen", LlFieldType.RTF);
            _ll.Variables.Add("ZeigeLogo", true);
            _ll.Variables.Add("ZeigeSumme", true);
            _ll.Variables.Add("ZusatzVorlage", "", LlFieldType.Text);
        }

        /// <summary>
        /// Registers the per-row fields with placeholder values: three reminder payment fields plus
        /// item fields that mostly share their names with the Positionen columns built in
        /// ErstelleMahnungDataTables.
        /// </summary>
        private void DefineSettingsFields(object sender, DefineElementsEventArgs e)
        {

            // The reminder payment fields are typed Text, so the amount and the date stay
            // preformatted strings.
            _ll.Fields.Add("Mahnung.EingangsBetrag", "100,00", LlFieldType.Text);
            _ll.Fields.Add("Mahnung.EingangsDatum", "20.11.2011", LlFieldType.Text);
            _ll.Fields.Add("Mahnung.Kommentar", "", LlFieldType.Text);

            
            _ll.Fields.Add("Artikelbeschreibung", "Artikelbeschreibung", LlFieldType.RTF);
            _ll.Fields.Add("Artikelname", "ArtikelName");
            _ll.Fields.Add("Artikelnummer", "ArtikelNummer");
            _ll.Fields.Add("ArtikelnummerLieferant", "ArtikelNummerLieferant");
            _ll.Fields.Add("Barcode", "Barcode");
            _ll.Fields.Add("Einheit", "Einheit");
            _ll.Fields.Add("Kapitelname", "Kapitelname");
            _ll.Fields.Add("Kommentar", "Kommentar");
            _ll.Fields.Add("Menge", "10");
            _ll.Fields.Add("MwSt", "0");
            _ll.Fields.Add("Positionsnummer", "1");
            _ll.Fields.Add("Rabatt", "0");
            _ll.Fields.Add("Unterkapitel", "Unterkapitel");
            _ll.Fields.Add("Zusatzfeld1", "Zusatzfeld1");
            _ll.Fields.Add("Zusatzfeld2", "Zusatzfeld2");
            _ll.Fields.Add("Zusatzfeld3", "Zusatzfeld3");
            _ll.Fields.Add("Zusatzfeld4", "Zusatzfeld4");
            _ll.Fields.Add("Zusatzfeld5", "Zusatzfeld5");
            _ll.Fields.Add("Artikelbild", "");
            _ll.Fields.Add("Einzelpreis", "10");
            // Summe is the only field here passed as a number rather than a string.
            _ll.Fields.Add("Summe", 1000);


            // Marks this as the last record, so each call supplies exactly one row of field
            // values.
            e.IsLastRecord = true;
        }

        /// <summary>
        /// Builds the tables BisherigeZahlungen, Positionen and Payments in _dataset and then binds
        /// the dataset to _ll. Only the first table reads stored data; the other two each hold one
        /// fixed sample row.
        /// </summary>
        private void ErstelleMahnungDataTables()
        {
            // An ID of 0 selects payments from Payment by the reminder's invoice ID. Any other ID
            // reads the payments linked to that log entry, e.g. ID 7 gives the filter
            // ID_PayReminderLog = 7.
            var bisherige = _mahnung.ID == 0 ? DbModel.DAL.Payment.GetDataTable(string.Format("ID_DokumentRechnung = {0}", _mahnung.ID_DokumentRechnung))
                : PayReminderLogPayment.GetDataTable(string.Format("ID_PayReminderLog = {0}", _mahnung.ID));
            // The report finds this table by its name once the dataset is bound.
            bisherige.TableName = "BisherigeZahlungen";
            // With rows present, SummeEingaenge is the sum of Betrag over all of them, e.g. 40 and
            // 60 give 100. The cast expects Compute to return a decimal.
            if (bisherige.Rows.Count > 0)
                _ll.Variables.Add("Mahnung.SummeEingaenge", ((decimal)bisherige.Compute("Sum(Betrag)", "")));
            else
            {
                // With no payments, Sum would yield DBNull rather than a decimal. A dummy row with
                // Betrag 0 keeps the table from being empty, and the sum is set to 0 directly.
                DataRow dr = bisherige.NewRow();
                // The dummy row's date lies 100 years back, well before any real payment date.
                dr["Datum"] = DateTime.Today.AddYears(-100);
                dr["Betrag"] = 0;
                bisherige.Rows.Add(dr);
                _ll.Variables.Add("Mahnung.SummeEingaenge", 0);
            }

            // DataSet rejects a second table with the same name, so this method can add its tables
            // only once to a given _dataset.
            _dataset.Tables.Add(bisherige);

            // Columns added without a type hold strings; only Summe and IsAlternativposition are
            // typed.
            DataTable position = new DataTable("Positionen");
            position.Columns.Add("Artikelbeschreibung");
            position.Columns.Add("Artikelname");
            position.Columns.Add("Artikelnummer");
            position.Columns.Add("ArtikelnummerDokument");
            position.Columns.Add("Barcode");
            position.Columns.Add("Einheit");
            position.Columns.Add("Einzelpreis");
            position.Columns.Add("Kapitelname");
            position.Columns.Add("Kommentar");
            position.Columns.Add("Menge");
            position.Columns.Add("MwSt");
            position.Columns.Add("Positionsnummer");
            position.Columns.Add("Rabatt");
            position.Columns.Add("Summe", typeof(decimal));
            position.Columns.Add("Unterkapitel");
            position.Columns.Add("Zusatzfeld1");
            position.Columns.Add("Zusatzfeld2");
            position.Columns.Add("Zusatzfeld3");
            position.Columns.Add("Zusatzfeld4");
            position.Columns.Add("Zusatzfeld5");
            position.Columns.Add("BildPfad");
            position.Columns.Add("IsAlternativposition", typeof(bool));
            DataRow posValues = position.NewRow();
            posValues["Artikelbeschreibung"] = "Artikelbeschreibung";
            posValues["Artikelname"] = "Artikelname";
            posValues["Artikelnummer"] = "Artikelnummer";
            posValues["ArtikelnummerDokument"] = "ArtikelnummerDokument";
            posValues["Barcode"] = "Barcode";
            posValues["Einheit"] = "Einheit";
            posValues["Einzelpreis"] = "0";
            posValues["Kapitelname"] = "Kapitelname";
            posValues["Kommentar"] = "Kommentar";
            posValues["Menge"] = "0";
            posValues["MwSt"] = "0";
            posValues["Positionsnummer"] = "0";
            posValues["Rabatt"] = "0";
            // The string "0" is converted on assignment because the Summe column is typed decimal.
            posValues["Summe"] = "0";
            posValues["Unterkapitel"] = "Unterkapitel";
            posValues["Zusatzfeld1"] = "Zusatzfeld1";
            posValues["Zusatzfeld2"] = "Zusatzfeld2";
            posValues["Zusatzfeld3"] = "Zusatzfeld3";
            posValues["Zusatzfeld4"] = "Zusatzfeld4";
            posValues["Zusatzfeld5"] = "Zusatzfeld5";
            posValues["BildPfad"] = "";
            posValues["IsAlternativposition"] = false;
            position.Rows.Add(posValues);
            _dataset.Tables.Add(position);

            // Payments carries a single sample booking with amount 0, today's date and ID 1, using
            // decimal columns for amounts and IDs and a DateTime column for the date.
            var payments = new DataTable { TableName = "Payments" };
            payments.Columns.Add("Bemerkungen");
            payments.Columns.Add("Betrag", typeof (decimal));
            payments.Columns.Add("Datum", typeof (DateTime));
            payments.Columns.Add("ID", typeof (decimal));
            payments.Columns.Add("ID_DokumentRechnung", typeof (decimal));
            payments.Columns.Add("ID_KassenbuchEintrag", typeof (decimal));
            payments.Columns.Add("MahnspesenVerzugszinsen", typeof (decimal));
            payments.Columns.Add("Skonto", typeof (decimal));
            DataRow benRow = payments.NewRow();
            benRow["Bemerkungen"] = "Buchungs Kommentar";
            benRow["Betrag"] = 0;
            benRow["Datum"] = DateTime.Today;
            benRow["ID"] = 1;
            benRow["ID_DokumentRechnung"] = 0;
            benRow["ID_KassenbuchEintrag"] = 0;
            benRow["MahnspesenVerzugszinsen"] = 0;
            benRow["Skonto"] = 0;
            payments.Rows.Add(benRow);
            _dataset.Tables.Add(payments);
            // Binding comes after all three tables are added, so each of them is part of the
            // dataset _ll receives.
            _ll.SetDataBinding(_dataset);
        }
    }
}
