/*
 * Fills the report variable collection _ll.Variables with all the data a print template needs for
 * one business document: document-type flags, customer data, a VAT breakdown, totals, texts, the
 * user's own company data from the settings singleton, dunning values, payment lines and chapter
 * subtotals. ErstelleDokumentVariables reads the document, the totals computed by
 * Dokumente.DokumentRechner and Einstellungen.Settings.Instance, and writes each value under a
 * dotted name. Several names are first added with default values and then added again when the
 * document qualifies, so the order of the blocks matters. The method works only through the static
 * members _ll and MeinLogoPath of the partial class.
 */
using System;
using System.Linq;

using System.Windows.Controls;

using System.ComponentModel;
using combit.ListLabel19;

namespace WelleNex.Common
{
	/// <summary>
	/// Interaction logic for WizardView.xaml
	/// </summary>
	public partial class WizardView : UserControl, INotifyPropertyChanged
	{
        /// <summary>
        /// The subject argument is passed straight into the DruckKopie variable. Every other value
        /// comes from newDocument, from the computed totals or from the settings.
        /// </summary>
        private static void ErstelleDokumentVariables(DbModel.TableDescription.Dokument newDocument, string subject)
		{

			// These accumulate one line per payment in the payment block near the end. Both stay
			// empty when the document is not an invoice or has no payments.
			var zahlung = "";
			var zahlungbetrag = "";
			var i = 0;

			// At most one of these flags is true, chosen by the runtime subclass of newDocument.
			// Mahnung, Sammelrechnung and Schlussrechnung are always false in this method.
			_ll.Variables.Add("DokumentTyp.Angebot", newDocument is DbModel.TableDescription.DokumentAngebot);
			_ll.Variables.Add("DokumentTyp.Auftrag", newDocument is DbModel.TableDescription.DokumentAuftrag);
			_ll.Variables.Add("DokumentTyp.Bestellung", newDocument is DbModel.TableDescription.DokumentBestellung);
			_ll.Variables.Add("DokumentTyp.Gutschrift", newDocument is DbModel.TableDescription.DokumentGutschrift);
			_ll.Variables.Add("DokumentTyp.Lieferschein", newDocument is DbModel.TableDescription.DokumentLieferschein);
			_ll.Variables.Add("DokumentTyp.Mahnung", false);
			_ll.Variables.Add("DokumentTyp.Rechnung", newDocument is DbModel.TableDescription.DokumentRechnung);
			_ll.Variables.Add("DokumentTyp.Sammelrechnung", false);
			_ll.Variables.Add("DokumentTyp.Schlussrechnung", false);

			_ll.Variables.Add("Kunde.Adresse", newDocument.KundeAdresse, LlFieldType.Text);
			_ll.Variables.Add("Kunde.Anrede", newDocument.KundeAnrede, LlFieldType.Text);
			_ll.Variables.Add("Kunde.Email", newDocument.KundeEmail);
			// The fax number comes from the linked customer, then from the linked distributor,
			// then falls back to an empty string.
			_ll.Variables.Add("Kunde.Fax", newDocument.Customer != null ? newDocument.Customer.Telefax :
                                           newDocument.Distributor != null ? newDocument.Distributor.Telefax : "");
			_ll.Variables.Add("Kunde.Firma", newDocument.KundeName);
			_ll.Variables.Add("Kunde.Gruppe", newDocument.Customer != null ? newDocument.Customer.Gruppe : "");
			_ll.Variables.Add("Kunde.Homepage", newDocument.Customer != null ? newDocument.Customer.Homepage : "");
			_ll.Variables.Add("Kunde.Kommentar", newDocument.Customer != null ? newDocument.Customer.Kommentar : "");
			_ll.Variables.Add("Kunde.Kontaktperson", newDocument.KontaktPerson);
			_ll.Variables.Add("Kunde.Land", newDocument.KundeLand);
            _ll.Variables.Add("Kunde.Lieferadresse", string.IsNullOrWhiteSpace(newDocument.LieferAdresse) ? string.Empty : newDocument.LieferAdresse);
			_ll.Variables.Add("Kunde.Mobil", newDocument.Customer != null ? newDocument.Customer.TelefonMobil : "");
			// The document's own customer number wins. Only when it is null or empty is the linked
			// customer's numeric Nummer converted to text, and without a customer the result is
			// "".
			_ll.Variables.Add("Kunde.Nummer", string.IsNullOrEmpty(newDocument.KundeNummer) ? (newDocument.Customer != null ? newDocument.Customer.Nummer.ToString() : "") : newDocument.KundeNummer);
			_ll.Variables.Add("Kunde.Ort", newDocument.KundeOrt);
			_ll.Variables.Add("Kunde.Plz", newDocument.KundePLZ);
			_ll.Variables.Add("Kunde.Steuernummer", newDocument.Customer != null ? newDocument.Customer.SteuerNr : "");
			_ll.Variables.Add("Kunde.Telefon", newDocument.KundeTelefon);
			_ll.Variables.Add("Kunde.TelefonPrivat", newDocument.Customer != null ? newDocument.Customer.TelefonPrivat : "");
			_ll.Variables.Add("Kunde.Titel", newDocument.KundeTitel ?? "");
			_ll.Variables.Add("Kunde.UID", newDocument.UID);
			_ll.Variables.Add("Kunde.Zusatzfeld1", newDocument.Customer != null ? newDocument.Customer.Field1 : "");
			_ll.Variables.Add("Kunde.Zusatzfeld2", newDocument.Customer != null ? newDocument.Customer.Field2 : "");
			_ll.Variables.Add("Kunde.Zusatzfeld3", newDocument.Customer != null ? newDocument.Customer.Field3 : "");
			_ll.Variables.Add("Kunde.Zusatzfeld4", newDocument.Customer != null ? newDocument.Customer.Field4 : "");
			_ll.Variables.Add("Kunde.Zusatzfeld5", newDocument.Customer != null ? newDocument.Customer.Field5 : "");
			_ll.Variables.Add("Kunde.Zusatzfeld6", newDocument.Customer != null ? newDocument.Customer.Field6 : "");
			_ll.Variables.Add("Kunde.Zusatzfeld7", newDocument.Customer != null ? newDocument.Customer.Field7 : "");
			_ll.Variables.Add("Kunde.Zusatzfeld8", newDocument.Customer != null ? newDocument.Customer.Field8 : "");
			_ll.Variables.Add("Kunde.Zusatzfeld9", newDocument.Customer != null ? newDocument.Customer.Field9 : "");
			_ll.Variables.Add("Kunde.Zusatzfeld10", newDocument.Customer != null ? newDocument.Customer.Field10 : "");

			// These totals feed the VAT slots below and the discount, surcharge and shipping
			// variables.
			var summen = Dokumente.DokumentRechner.Berechnung(newDocument);
			// The body increments i itself, so the numbering is irregular. With two VAT splits, i
			// goes 0→1→2 inside the foreach (Wert1, Wert2); the for step then makes it 3, and 3 >
			// 2 adds zero values for Wert3. With three splits, slots 1–3 are filled and the loop
			// ends at i = 4. With zero or one split, the else branch runs for every i and adds
			// zero slots Wert0 to Wert3.
			for (i = 0; i < 4; i++)
			{
				if (i <= summen.Aufteilungen.Count && summen.Aufteilungen.Count > 1)
				{
					foreach (var s in summen.Aufteilungen)
					{
						i++;
						_ll.Variables.Add("MwSt.Wert" + i, s.MwStBetragGerundet);
						_ll.Variables.Add("MwSt.NettoSumme" + i, s.NettoBetragGerundet);
						_ll.Variables.Add("MwSt.VAT" + i, s.MwStSatz);
						if (s.NettoBetragGerundet != 0)
							_ll.Variables.Add("MwSt.Text" + i, s.MwStSatz + "% " + _Resources.Languages.Strings.VAT + " auf " + s.NettoBetragGerundet + " = " + s.MwStBetragGerundet);
						else
							_ll.Variables.Add("MwSt.Text" + i, "");

					}
				}
				else
				{
					_ll.Variables.Add("MwSt.Wert" + i, 0);
					_ll.Variables.Add("MwSt.NettoSumme" + i, 0);
					_ll.Variables.Add("MwSt.VAT" + i, 0);
					_ll.Variables.Add("MwSt.Text" + i, "");
				}
			}
			// With several VAT rates, the header and summary texts come from the settings. With a
			// single rate, the text is that rate followed by the percent text.
			if (summen.Aufteilungen.Count > 1)
			{
				_ll.Variables.Add("MwSt.Kopfzeile", Einstellungen.Settings.Instance.MwstProzentText);
				_ll.Variables.Add("MwSt.Text", Einstellungen.Settings.Instance.MwstSummeText);
			}
			else
			{
				_ll.Variables.Add("MwSt.Kopfzeile", "");
                // "0.##" drops trailing zeros, so a rate of 19.00 becomes "19" and 7.50 becomes
                // "7.5".
                _ll.Variables.Add("MwSt.Text", summen.MwStList.FirstOrDefault().ToString("0.##") + Einstellungen.Settings.Instance.MwstProzentText);
            }
			_ll.Variables.Add("MwSt.Summe", summen.SummeMwst);

			_ll.Variables.Add("AbschlagText", newDocument.ZuschlagName ?? "");
			// Both branches yield the same surcharge value, so a negative surcharge passes through
			// unchanged.
			_ll.Variables.Add("AbschlagWert", summen.SummeZuschlag != 0 ? summen.SummeZuschlag : 0);
			_ll.Variables.Add("AnzahlungOffen", newDocument.OffeneBetrag);
            // Placeholders only. The payment block further down adds these two names again, with
            // either the payment lines or empty strings.
            _ll.Variables.Add("AnzahlungText", "", LlFieldType.Text);
			_ll.Variables.Add("AnzahlungWert", "", LlFieldType.Text);
            _ll.Variables.Add("Bearbeiter", newDocument.Bearbeiter, LlFieldType.Text);
            _ll.Variables.Add("Betreff", newDocument.Betreff.Value, LlFieldType.Text);
			_ll.Variables.Add("BruttoSumme", newDocument.SummeBrutto);
			_ll.Variables.Add("BruttoText", Einstellungen.Settings.Instance.Bruttotext, LlFieldType.Text);
			_ll.Variables.Add("Datum", newDocument.Datum);
			_ll.Variables.Add("DruckKopie", subject, LlFieldType.Text);
            // The pre-text, closing text, payment terms and extra text are typed as Html, so
            // templates receive them as formatted content rather than plain text.
            _ll.Variables.Add("ExtraText", newDocument.ExtraText, LlFieldType.Html);
			_ll.Variables.Add("ExtraTextTitel", Einstellungen.Settings.Instance.Extrafeld, LlFieldType.Text);
			_ll.Variables.Add("FaelligkeitsDatum", newDocument.FaelligkeitsDatum);
			_ll.Variables.Add("ZeigeFaelligkeit", newDocument.ZeigeFaelligkeit);
			_ll.Variables.Add("IstKleinstunternehmer", Einstellungen.Settings.Instance.Kleinstunternehmer, LlFieldType.Boolean);
			_ll.Variables.Add("KundennummerLieferant", newDocument.Distributor != null ? newDocument.Distributor.MeineKundennummer : "" , LlFieldType.Text);
            
			_ll.Variables.Add("Leistungszeitraum", newDocument.Leistungszeitraum, LlFieldType.Text);
			_ll.Variables.Add("NettoSumme", newDocument.SummeNetto);
			_ll.Variables.Add("NettoText", Einstellungen.Settings.Instance.Nettotext, LlFieldType.Text);
			_ll.Variables.Add("RabattText", newDocument.RabattName ?? "", LlFieldType.Text);
			// Negative discount totals are shown as 0. For example, -5 becomes 0 and 12.5 stays
			// 12.5.
			_ll.Variables.Add("RabattWert", summen.SummeRabatt > 0 ? summen.SummeRabatt : 0);
			_ll.Variables.Add("Referenz", String.IsNullOrEmpty(newDocument.ReferenzText) ? "" : newDocument.ReferenzText);
			_ll.Variables.Add("Schlusstext", newDocument.Schlusstext, LlFieldType.Html);
			_ll.Variables.Add("VersandkostenText", newDocument.VersandkostenName);
			_ll.Variables.Add("VersandkostenWert", summen.SummeVersandkosten);
            _ll.Variables.Add("Vortext", newDocument.Vortext, LlFieldType.Html);
			// The document's currency code takes precedence, and the default currency from the
			// settings fills in when it is null.
			_ll.Variables.Add("Waehrung", newDocument.CurCode ?? Einstellungen.Settings.Instance.Waehrung);
            _ll.Variables.Add("Zahlungsbedingungen", newDocument.ZahlungsBedingungen, LlFieldType.Html);
			_ll.Variables.Add("ZeigeLogo", newDocument.ZeigeLogo);
			_ll.Variables.Add("ZeigeSumme", newDocument.ZeigeSumme);
            _ll.Variables.Add("ZusatzVorlage", newDocument.Template ?? "", LlFieldType.Text);
            _ll.Variables.Add("IsBrutto", newDocument.IsBrutto);
			decimal kapitelbetrag;
			int zaehler = 0;
            var nochRabatt = 0;
		    // RabattKopfzeile is added once for every position that carries a discount. nochRabatt
		    // counts those positions so that the empty header is added only when none has a
		    // discount.
		    foreach (var dp in newDocument.Positionen)
		    {
                if (dp.SummeRabatt > 0)
                {
                    _ll.Variables.Add("RabattKopfzeile", _Resources.Languages.Strings.RABATT);
                    nochRabatt++;
                }
            }
            if(nochRabatt == 0)
            _ll.Variables.Add("RabattKopfzeile", "");

            _ll.Variables.Add("Status", newDocument.Status);
		    // The configured colour string is parsed by WPF's ColorConverter, so named or hex
		    // colours work, and only R, G and B are passed on. For example, "#FF8000" gives
		    // "255,128,0" and the alpha channel is dropped. An empty setting gives black, "0,0,0".
		    if (!String.IsNullOrEmpty(Einstellungen.Settings.Instance.DruckvorlageTableHeadColour))
		    {
		        _ll.Variables.Add("ColumnHeadColour", ((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(Einstellungen.Settings.Instance.DruckvorlageTableHeadColour)).R
                        + "," + ((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(Einstellungen.Settings.Instance.DruckvorlageTableHeadColour)).G
                        + "," + ((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(Einstellungen.Settings.Instance.DruckvorlageTableHeadColour)).B);
		    }
            else
		        _ll.Variables.Add("ColumnHeadColour", "0,0,0");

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
            // MeinLogoPath is a static member of the partial class and is passed as is.
            _ll.Variables.Add("MeineFirma.MeinLogo", MeinLogoPath);

            // These neutral dunning values are registered for every document type. Only an invoice
            // with a matching dunning step reaches the second set of Add calls below for the same
            // names.
            _ll.Variables.Add("Mahnung.Betreff", "");
			_ll.Variables.Add("Mahnung.Mahnspesen", 0);
			_ll.Variables.Add("Mahnung.OffeneForderung", 0);
			_ll.Variables.Add("Mahnung.OffenerBetrag", 0);
			_ll.Variables.Add("Mahnung.Rechnungsbetrag", 0);
			_ll.Variables.Add("Mahnung.Rechnungsdatum", newDocument.Datum);
			_ll.Variables.Add("Mahnung.SummeEingaenge", 0);
			_ll.Variables.Add("Mahnung.Verzugszinsen", 0);

			if (newDocument is DbModel.TableDescription.DokumentRechnung)
			{
				// MahnStatus selects the configured dunning step. When no step is found for that
				// level, the zero defaults above are what remain.
				var mahnschritt = Einstellungen.Settings.Instance.GetMahnSchrittByLevel(newDocument.MahnStatus);
				if (mahnschritt != null)
				{
					_ll.Variables.Add("Mahnung.Betreff", mahnschritt.Bezeichnung);
					_ll.Variables.Add("Mahnung.Mahnspesen", mahnschritt.Mahnspesen);
					// The total claim is the open amount plus fees plus default interest. For
					// example, an open amount of 100, fees of 5 and interest of 2 give 107.
					_ll.Variables.Add("Mahnung.OffeneForderung", newDocument.OffeneBetrag + mahnschritt.Mahnspesen + mahnschritt.Verzugszinsen);
					_ll.Variables.Add("Mahnung.OffenerBetrag", newDocument.OffeneBetrag);
					_ll.Variables.Add("Mahnung.Rechnungsbetrag", newDocument.SummeBrutto);
					_ll.Variables.Add("Mahnung.Rechnungsdatum", newDocument.Datum);
					_ll.Variables.Add("Mahnung.SummeEingaenge", 0);
					_ll.Variables.Add("Mahnung.Verzugszinsen", mahnschritt.Verzugszinsen);
				}
			}

		    // Only invoices carry a Payments collection. For every other document type rg is null,
		    // so the else branch adds empty payment texts.
		    var rg = newDocument is DbModel.TableDescription.DokumentRechnung
		        ? ((DbModel.TableDescription.DokumentRechnung) newDocument).Payments : null;
			if (rg != null && rg.Any())
			{
				foreach (var p in rg)
				{
					// Each payment gives one line in each of the two strings, so dates and remarks
					// line up row by row with the amounts. Every payment needs a Datum, because
					// .Value is read. "N" formats the amount with group separators and two
					// decimals in the current culture.
					zahlung += p.Datum.Value.ToString("dd.MM.yyyy") + " " + p.Bemerkungen + "\n";
					zahlungbetrag += (newDocument.CurCode ?? Einstellungen.Settings.Instance.Waehrung) + " " + p.Betrag.ToString("N") + "\n";
				}
				_ll.Variables.Add("AnzahlungText", zahlung, LlFieldType.Text);
				_ll.Variables.Add("AnzahlungWert", zahlungbetrag, LlFieldType.Text);
			}
			else
			{
				_ll.Variables.Add("AnzahlungText", "");
				_ll.Variables.Add("AnzahlungWert", "");
			}

			var kapitelnummer = "";
			var kapiteltitel = "";
			var kapitelsum = "";
			var kapitelsummen = Dokumente.DokumentRechner.BerechnungUeberGruppen(newDocument);
			// Groups with an empty key are skipped and do not advance zaehler, so chapters are
			// numbered consecutively. For example, keys "", "A" and "B" give numbers "1\n2\n" and
			// names "A\nB\n".
			foreach (var s in kapitelsummen)
			{
				if (!String.IsNullOrEmpty(s.Key))
				{
					zaehler++;
					kapiteltitel += s.Key + "\n";
					kapitelnummer += zaehler + "\n";
					// The chapter amount follows the document's gross or net mode. Each amount is
					// wrapped in "# … §" on its own line of the summary string.
					kapitelbetrag = newDocument.IsBrutto ? s.Value.SummeBrutto : s.Value.SummeNetto;
					kapitelsum = kapitelsum + "# " + kapitelbetrag.ToString("N") + " §\n";
				}
			}
			// The three chapter variables are parallel newline-separated lists with one row per
			// non-empty group. Without any named group, all three are empty strings.
			_ll.Variables.Add("Kapitel.Nummer", kapitelnummer);
			_ll.Variables.Add("Kapitel.Name", kapiteltitel);
			_ll.Variables.Add("Kapitel.Summe", kapitelsum);
		}
	}
}
