/*
 * Registers the named variables that a List & Label report template can refer to, and fills them
 * with placeholder text, fixed sample figures and dates, and values read from
 * Einstellungen.Settings.Instance. One method writes everything into the Variables collection of
 * the static ListLabel held in _ll. Because _ll is static, every WizardView instance shares that
 * object, and it must be assigned before the method runs. Most text placeholders carry their own
 * name as their value, so a template shows each field's name where real data would later go. The
 * table header colour is read from settings and passed on as an "R,G,B" string.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Media;
using combit.ListLabel19;

namespace WelleNex.Common
{
    /// <summary>
    ///     Interaktionslogik für WizardView.xaml
    /// </summary>
    public partial class WizardView : UserControl, INotifyPropertyChanged
    {

        #region ErstellenDokument

        /// <summary>
        /// Static and shared by all instances. It is dereferenced without a check, so it must hold
        /// a ListLabel before ErstelleSettingsVariables is called, or that call throws a
        /// NullReferenceException.
        /// </summary>
        private static ListLabel _ll;
        /// <summary>
        /// Defaults to null. It is read only when MeineFirma.MeinLogo is registered, so a path
        /// assigned after that call does not reach the variable.
        /// </summary>
        public static String MeinLogoPath;

        /// <summary>
        ///     Erstellt alle benoetigten Variablen fuer die Druckvorlagen, welche aus der .cs acessiert werden.
        /// </summary>
        private void ErstelleSettingsVariables()
        {
            // These nine boolean flags are registered with Rechnung as the only one set to true,
            // so the sample data describes an invoice.
            _ll.Variables.Add("DokumentTyp.Angebot", false);
            _ll.Variables.Add("DokumentTyp.Auftrag", false);
            _ll.Variables.Add("DokumentTyp.Bestellung", false);
            _ll.Variables.Add("DokumentTyp.Gutschrift", false);
            _ll.Variables.Add("DokumentTyp.Lieferschein", false);
            _ll.Variables.Add("DokumentTyp.Mahnung", false);
            _ll.Variables.Add("DokumentTyp.Rechnung", true);
            _ll.Variables.Add("DokumentTyp.Sammelrechnung", false);
            _ll.Variables.Add("DokumentTyp.Schlussrechnung", false);

            // Each three-argument call passes the variable name as its own value and types it
            // explicitly as text, so the template displays the field name itself as a placeholder.
            _ll.Variables.Add("Kapitel.Name", "Kapitel.Name", LlFieldType.Text);
            _ll.Variables.Add("Kapitel.Nummer", "Kapitel.Nummer", LlFieldType.Text);
            // Unlike the other sums, this value is passed as the string "200" rather than as a
            // number.
            _ll.Variables.Add("Kapitel.Summe", "200");

            // These customer fields are all text placeholders. Zusatzfeld1 to Zusatzfeld10 give
            // the template ten numbered free fields.
            _ll.Variables.Add("Kunde.Adresse", "Kunde.Adresse", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Anrede", "Kunde.Anrede", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Email", "Kunde.Email", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Fax", "Kunde.Fax", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Firma", "Kunde.Firma", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Gruppe", "Kunde.Gruppe", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Homepage", "Kunde.Homepage", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Kommentar", "Kunde.Kommentar", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Kontaktperson", "Kunde.Kontaktperson", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Land", "Kunde.Land", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Lieferadresse", "Kunde.Lieferadresse", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Mobil", "Kunde.Mobil", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Nummer", "Kunde.Nummer", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Ort", "Kunde.Ort", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Plz", "Kunde.Plz", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Steuernummer", "Kunde.Steuernummer", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Telefon", "Kunde.Telefon", LlFieldType.Text);
            _ll.Variables.Add("Kunde.TelefonPrivat", "Kunde.TelefonPrivat", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Titel", "Kunde.Titel", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Uid", "Kunde.Uid", LlFieldType.Text);
            _ll.Variables.Add("Kunde.UID", "Kunde.UID", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld1", "Kunde.Zusatzfeld1", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld2", "Kunde.Zusatzfeld2", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld3", "Kunde.Zusatzfeld3", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld4", "Kunde.Zusatzfeld4", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld5", "Kunde.Zusatzfeld5", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld6", "Kunde.Zusatzfeld6", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld7", "Kunde.Zusatzfeld7", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld8", "Kunde.Zusatzfeld8", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld9", "Kunde.Zusatzfeld9", LlFieldType.Text);
            _ll.Variables.Add("Kunde.Zusatzfeld10", "Kunde.Zusatzfeld10", LlFieldType.Text);

            // The sample figures below fit together: OffenerBetrag 100 plus Mahnspesen 20 plus
            // Verzugszinsen 0 equals OffeneForderung 120.
            _ll.Variables.Add("Mahnung.Betreff", "Mahnung.Betreff", LlFieldType.Text);
            // The two-argument calls pass int, bool and DateTime values as those CLR types instead
            // of as text.
            _ll.Variables.Add("Mahnung.Mahnspesen", 20);
            _ll.Variables.Add("Mahnung.OffeneForderung", 120);
            _ll.Variables.Add("Mahnung.OffenerBetrag", 100);
            _ll.Variables.Add("Mahnung.Rechnungsbetrag", 100);
            _ll.Variables.Add("Mahnung.Rechnungsdatum", DateTime.Today);
            _ll.Variables.Add("Mahnung.SummeEingaenge", 0);
            _ll.Variables.Add("Mahnung.Verzugszinsen", 0);

            // The tax sample is consistent: NettoSumme1 10 plus NettoSumme2 20 gives Summe 30. The
            // third rate slot is all zero, and the three text slots are left empty.
            _ll.Variables.Add("MwSt.Kopfzeile", "MwSt.Kopfzeile", LlFieldType.Text);
            _ll.Variables.Add("MwSt.NettoSumme1", 10);
            _ll.Variables.Add("MwSt.NettoSumme2", 20);
            _ll.Variables.Add("MwSt.NettoSumme3", 0);
            _ll.Variables.Add("MwSt.Wert1", 0);
            _ll.Variables.Add("MwSt.Wert2", 0);
            _ll.Variables.Add("MwSt.Wert3", 0);
            _ll.Variables.Add("MwSt.Summe", 30);
            _ll.Variables.Add("MwSt.Text", "MwSt.Text", LlFieldType.Text);
            // VAT1 to VAT3 are the sample values for the three tax slots, indexed the same way as
            // NettoSumme1 to NettoSumme3 and Wert1 to Wert3.
            _ll.Variables.Add("MwSt.VAT1", 1);
            _ll.Variables.Add("MwSt.VAT2", 4);
            _ll.Variables.Add("MwSt.VAT3", 0);
            _ll.Variables.Add("MwSt.Text1", "");
            _ll.Variables.Add("MwSt.Text2", "");
            _ll.Variables.Add("MwSt.Text3", "");

            // Unlike the other amounts in this group, AnzahlungWert is registered as empty text
            // rather than as a number.
            _ll.Variables.Add("AbschlagText", "AbschlagText", LlFieldType.Text);
            _ll.Variables.Add("AbschlagWert", 0);
            _ll.Variables.Add("AnzahlungOffen", 0);
            _ll.Variables.Add("AnzahlungText", "AnzahlungText", LlFieldType.Text);
            _ll.Variables.Add("AnzahlungWert", "", LlFieldType.Text);

            _ll.Variables.Add("Bearbeiter", "Bearbeiter", LlFieldType.Text);
            _ll.Variables.Add("Betreff", "Betreff", LlFieldType.Text);
            _ll.Variables.Add("BetreffNummer", "BetreffNummer", LlFieldType.Text);
            _ll.Variables.Add("BetreffText", "BetreffText ", LlFieldType.Text);
            _ll.Variables.Add("BruttoSumme", 1000);
            // Settings-backed values are read once, at registration time. A later change to the
            // settings does not update the variable until the method runs again.
            _ll.Variables.Add("BruttoText", Einstellungen.Settings.Instance.Bruttotext);
            _ll.Variables.Add("Datum", DateTime.Today);
            _ll.Variables.Add("DokumentTyp", "DokumentTyp", LlFieldType.Text);
            _ll.Variables.Add("DruckKopie", "", LlFieldType.Text);
            // ExtraText, Schlusstext, Vortext and Zahlungsbedingungen are typed as RTF rather than
            // plain text.
            _ll.Variables.Add("ExtraText", "ExtraText", LlFieldType.RTF);
            _ll.Variables.Add("ExtraTextTitel", Einstellungen.Settings.Instance.Extrafeld, LlFieldType.Text);
            // The due date is computed as 14 days after Datum, since both are based on
            // DateTime.Today.
            _ll.Variables.Add("FaelligkeitsDatum", DateTime.Today.AddDays(14));
            _ll.Variables.Add("IstKleinstunternehmer", false);
            _ll.Variables.Add("KundennummerLieferant", "KundennummerLieferant", LlFieldType.Text);
            _ll.Variables.Add("Leistungszeitraum", "Leistungszeitraum", LlFieldType.Text);
            _ll.Variables.Add("NettoSumme", 800);
            _ll.Variables.Add("NettoText", Einstellungen.Settings.Instance.Nettotext, LlFieldType.Text);
            _ll.Variables.Add("RabattKopfzeile", "RabattKopfzeile", LlFieldType.Text);
            _ll.Variables.Add("RabattText", "RabattText", LlFieldType.Text);
            _ll.Variables.Add("RabattWert", 0);
            _ll.Variables.Add("Referenz", "Referenz", LlFieldType.Text);
            _ll.Variables.Add("Schlusstext", "Schlusstext", LlFieldType.RTF);
            _ll.Variables.Add("VersandkostenText", "VersandkostenText", LlFieldType.Text);
            _ll.Variables.Add("VersandkostenWert", 0);
            _ll.Variables.Add("Vortext", "Vortext", LlFieldType.RTF);
            _ll.Variables.Add("Waehrung", Einstellungen.Settings.Instance.Waehrung, LlFieldType.Text);
            _ll.Variables.Add("Zahlungsbedingungen", "Zahlungsbedingungen", LlFieldType.RTF);
            _ll.Variables.Add("ZeigeFaelligkeit", true);
            _ll.Variables.Add("ZeigeLogo", true);
            _ll.Variables.Add("ZeigeSumme", true);
            _ll.Variables.Add("ZusatzVorlage", "", LlFieldType.Text);
			// Takes the static MeinLogoPath as it stands at this moment, which is null if nothing
			// has assigned it yet.
			_ll.Variables.Add("MeineFirma.MeinLogo", MeinLogoPath, LlFieldType.Text);
			_ll.Variables.Add("Status", 1);

            // ConvertFromString parses a colour string such as "#FF336699" and returns it boxed as
            // an object. That is why each channel below needs a cast to Color.
            var BrushConversion =
                System.Windows.Media.ColorConverter.ConvertFromString(
                    Einstellungen.Settings.Instance.DruckvorlageTableHeadColour);
            // When the conversion yields null, ColumnHeadColour is never registered. Tracing the
            // example above, R=51, G=102 and B=153 become the string "51,102,153".
            if (BrushConversion != null)
                _ll.Variables.Add("ColumnHeadColour",
                    ((Color) BrushConversion).R + "," + ((Color) BrushConversion).G + "," +
                    ((Color) BrushConversion).B);
            _ll.Variables.Add("IsBrutto", false);

            // The company details are copied from the settings singleton, one text variable per
            // property, and all are grouped under the MeineFirma prefix alongside MeinLogo.
            _ll.Variables.Add("MeineFirma.Firmenname", Einstellungen.Settings.Instance.Firma, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Adresse", Einstellungen.Settings.Instance.FirmenAdresse, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Bank", Einstellungen.Settings.Instance.FirmenBank, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Bic", Einstellungen.Settings.Instance.FirmenBic, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Blz", Einstellungen.Settings.Instance.FirmenBlz, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Email", Einstellungen.Settings.Instance.FirmenEmail, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Iban", Einstellungen.Settings.Instance.FirmenIban, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.KontoInhaber", Einstellungen.Settings.Instance.FirmenKontoInhaber, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.KontoNummer", Einstellungen.Settings.Instance.FirmenKontoNummer, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Land", Einstellungen.Settings.Instance.FirmenLand, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Nachname", Einstellungen.Settings.Instance.FirmenNachname, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Ort", Einstellungen.Settings.Instance.FirmenOrt, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Plz", Einstellungen.Settings.Instance.FirmenPlz, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Telefon", Einstellungen.Settings.Instance.FirmenTelefon, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.UidNummer", Einstellungen.Settings.Instance.FirmenUidNummer, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Vorname", Einstellungen.Settings.Instance.FirmenVorname, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Fax", Einstellungen.Settings.Instance.FirmenFax, LlFieldType.Text);
            _ll.Variables.Add("MeineFirma.Homepage", Einstellungen.Settings.Instance.FirmenHomepage, LlFieldType.Text);


        }
        #endregion
     }
}
