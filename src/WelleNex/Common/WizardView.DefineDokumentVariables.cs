/*
 * Fills the List & Label report variables from the document held in _newDocument, as a handler for
 * the library's define-elements event. Totals come from DokumentRechner (per-group sums and the
 * VAT split), and the wording comes from Settings.Instance and the Strings resources. Where data
 * is missing, the variable names are still registered with empty strings or false. As side
 * effects, it sets the fields _mahnungZuRechnung (invoices only) and _payments, which other
 * members of the partial WizardView class can read.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using combit.ListLabel19;
using WelleNex._Resources.Languages;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.DbModel.TableDescription;

#endregion

namespace WelleNex.Common
{
    /// <summary>
    ///     Interaktionslogik für WizardView.xaml
    /// </summary>
    public partial class WizardView : INotifyPropertyChanged
    {
        /// <summary>
        /// Registers every variable through _ll.Variables.Add in one pass. Calculations run before
        /// the variables that depend on them, so the Kapitel values are built before they are added
        /// and sum is computed before any MwSt, Rabatt or Versandkosten value.
        /// </summary>
        private void DefineDokumentVariables(object sender, DefineElementsEventArgs e)
        {
            // Starts at zero. It is the fallback for Mahnung.SummeEingaenge when an invoice has no
            // payment list, and it is only added to later, in the payment loop.
            var eingangsSumme = new decimal(0);
            // These strings collect newline-terminated lines, one per payment or per named group,
            // so the template receives parallel multi-line columns.
            var ausgangsText = "";
            var ausgangsWert = "";
            var kapitelSumme = "";
            var kapitelName = "";
            var kapitelNummer = "";
            // Counts only groups with a non-empty name, so chapter numbers stay consecutive when
            // unnamed groups are skipped.
            var pos = 0;

            // Each type flag is true only when _newDocument is an instance of the matching
            // document class.
            _ll.Variables.Add(("DokumentTyp.Angebot"), _newDocument is DokumentAngebot);
            _ll.Variables.Add(("DokumentTyp.Auftrag"), _newDocument is DokumentAuftrag);

            _ll.Variables.Add(("DokumentTyp.Bestellung"), _newDocument is DokumentBestellung);
            _ll.Variables.Add(("DokumentTyp.Gutschrift"), _newDocument is DokumentGutschrift);
            _ll.Variables.Add(("DokumentTyp.Lieferschein"), _newDocument is DokumentLieferschein);
            // Mahnung, Sammelrechnung and Schlussrechnung are registered as constant false here,
            // whatever the document is.
            _ll.Variables.Add(("DokumentTyp.Mahnung"), false);
            _ll.Variables.Add(("DokumentTyp.Rechnung"), _newDocument is DokumentRechnung);
            _ll.Variables.Add(("DokumentTyp.Sammelrechnung"), false);
            _ll.Variables.Add(("DokumentTyp.Schlussrechnung"), false);

            // Returns totals keyed by group name. Each entry supplies both SummeBrutto and
            // SummeNetto.
            var gruppenDictionary = DokumentRechner.BerechnungUeberGruppen(_newDocument);

            foreach (var keyValue in gruppenDictionary)
            {
                // Unnamed groups are skipped. For groups "A", "" and "B", Kapitel.Nummer becomes
                // "1\n2\n" and Kapitel.Name becomes "A\nB\n".
                if (!string.IsNullOrEmpty(keyValue.Key))
                {
                    pos++;
                    kapitelName += keyValue.Key + "\n";
                    kapitelNummer += pos + "\n";
                    // Uses the gross total for gross documents (IsBrutto) and the net total
                    // otherwise, matching how the document itself is priced.
                    var summe = _newDocument.IsBrutto ? keyValue.Value.SummeBrutto : keyValue.Value.SummeNetto;
                    // Each total is formatted with "N" (culture grouping, two decimals) and
                    // wrapped in the literal "# " and " §" markers, one line per group.
                    kapitelSumme += "# " + summe.ToString("N") + " §\n";
                }
            }

            _ll.Variables.Add(("Kapitel.Nummer"), kapitelNummer);
            _ll.Variables.Add(("Kapitel.Name"), kapitelName);
            _ll.Variables.Add(("Kapitel.Summe"), kapitelSumme);
            _ll.Variables.Add(("Kunde.Adresse"), _newDocument.KundeAdresse, LlFieldType.Text);
            _ll.Variables.Add(("Kunde.Anrede"), _newDocument.KundeAnrede, LlFieldType.Text);
            _ll.Variables.Add(("Kunde.Email"), _newDocument.KundeEmail);
            // Falls back from the customer's fax to the distributor's fax and then to an empty
            // string, so documents for either party fill this field.
            _ll.Variables.Add(("Kunde.Fax"), _newDocument.Customer != null ? _newDocument.Customer.Telefax : _newDocument.Distributor != null ? _newDocument.Distributor.Telefax : "");
            _ll.Variables.Add(("Kunde.Firma"), _newDocument.KundeName);
            _ll.Variables.Add(("Kunde.Gruppe"), _newDocument.Customer != null ? _newDocument.Customer.Gruppe : "");
            _ll.Variables.Add(("Kunde.Homepage"), _newDocument.Customer != null ? _newDocument.Customer.Homepage : "");
            _ll.Variables.Add(("Kunde.Kommentar"), _newDocument.Customer != null ? _newDocument.Customer.Kommentar : "");
            _ll.Variables.Add(("Kunde.Kontaktperson"), _newDocument.KontaktPerson);
            _ll.Variables.Add(("Kunde.Land"), _newDocument.KundeLand);
            _ll.Variables.Add(("Kunde.Lieferadresse"), string.IsNullOrWhiteSpace(_newDocument.LieferAdresse) ? string.Empty : _newDocument.LieferAdresse);
            _ll.Variables.Add(("Kunde.Mobil"), _newDocument.Customer != null ? _newDocument.Customer.TelefonMobil : "");
            // A stored KundeNummer wins. Only when it is null or empty is the linked customer's
            // Nummer used, and with no customer the value is "".
            _ll.Variables.Add(("Kunde.Nummer"), string.IsNullOrEmpty(_newDocument.KundeNummer) ? (_newDocument.Customer != null ? _newDocument.Customer.Nummer.ToString() : "") : _newDocument.KundeNummer);
            _ll.Variables.Add(("Kunde.Ort"), _newDocument.KundeOrt);
            _ll.Variables.Add(("Kunde.Plz"), _newDocument.KundePLZ);
            _ll.Variables.Add(("Kunde.Steuernummer"), _newDocument.Customer != null ? _newDocument.Customer.SteuerNr : "");
            _ll.Variables.Add(("Kunde.Telefon"), _newDocument.KundeTelefon);
            _ll.Variables.Add(("Kunde.TelefonPrivat"), _newDocument.Customer != null ? _newDocument.Customer.TelefonPrivat : "");
            _ll.Variables.Add(("Kunde.Titel"), _newDocument.KundeTitel ?? "");
            _ll.Variables.Add(("Kunde.UID"), _newDocument.UID);
            _ll.Variables.Add(("Kunde.Zusatzfeld1"), _newDocument.Customer != null ? _newDocument.Customer.Field1 : "");
            _ll.Variables.Add(("Kunde.Zusatzfeld2"), _newDocument.Customer != null ? _newDocument.Customer.Field2 : "");
            _ll.Variables.Add(("Kunde.Zusatzfeld3"), _newDocument.Customer != null ? _newDocument.Customer.Field3 : "");
            _ll.Variables.Add(("Kunde.Zusatzfeld4"), _newDocument.Customer != null ? _newDocument.Customer.Field4 : "");
            _ll.Variables.Add(("Kunde.Zusatzfeld5"), _newDocument.Customer != null ? _newDocument.Customer.Field5 : "");
            _ll.Variables.Add(("Kunde.Zusatzfeld6"), _newDocument.Customer != null ? _newDocument.Customer.Field6 : "");
            _ll.Variables.Add(("Kunde.Zusatzfeld7"), _newDocument.Customer != null ? _newDocument.Customer.Field7 : "");
            _ll.Variables.Add(("Kunde.Zusatzfeld8"), _newDocument.Customer != null ? _newDocument.Customer.Field8 : "");
            _ll.Variables.Add(("Kunde.Zusatzfeld9"), _newDocument.Customer != null ? _newDocument.Customer.Field9 : "");
            _ll.Variables.Add(("Kunde.Zusatzfeld10"), _newDocument.Customer != null ? _newDocument.Customer.Field10 : "");
            
            // Reminder values are filled only for invoices whose MahnStatus maps to a reminder
            // step in the settings. Every branch registers the same eight Mahnung names.
            if (_newDocument is DokumentRechnung)
            {
                // Assigned only on this path, so for other document types _mahnungZuRechnung keeps
                // whatever value it held before.
                _mahnungZuRechnung = Settings.Instance.GetMahnSchrittByLevel(_newDocument.MahnStatus);
                if (_mahnungZuRechnung != null)
                {
                    _ll.Variables.Add(("Mahnung.Betreff"), _mahnungZuRechnung.Bezeichnung);
                    _ll.Variables.Add(("Mahnung.Mahnspesen"), _mahnungZuRechnung.Mahnspesen.ToString(CultureBindingHelper.CurrentCulture));
                    // Outstanding claim = open amount + reminder fee + default interest, for
                    // example 100 + 5 + 2 = 107, printed in the current UI culture.
                    _ll.Variables.Add(("Mahnung.OffeneForderung"), (_newDocument.OffeneBetrag + _mahnungZuRechnung.Mahnspesen + _mahnungZuRechnung.Verzugszinsen).ToString(CultureBindingHelper.CurrentCulture));
                    _ll.Variables.Add(("Mahnung.OffenerBetrag"), _newDocument.OffeneBetrag.ToString(CultureBindingHelper.CurrentCulture));
                    _ll.Variables.Add(("Mahnung.Rechnungsbetrag"), _newDocument.SummeBrutto.ToString(CultureBindingHelper.CurrentCulture));
                    _ll.Variables.Add(("Mahnung.Rechnungsdatum"), _newDocument.Datum.ToString());
                    // Sums the invoice's payments. When the list is null it uses eingangsSumme,
                    // which is still zero at this point.
                    _ll.Variables.Add(("Mahnung.SummeEingaenge"), (((DokumentRechnung) _newDocument).Payments != null ? ((DokumentRechnung) _newDocument).Payments.Sum(p => p.Betrag) : eingangsSumme).ToString(CultureBindingHelper.CurrentCulture));
                    _ll.Variables.Add(("Mahnung.Verzugszinsen"), _mahnungZuRechnung.Verzugszinsen.ToString(CultureBindingHelper.CurrentCulture));
                }
                else
                {
                    _ll.Variables.Add(("Mahnung.Betreff"), "");
                    _ll.Variables.Add(("Mahnung.Mahnspesen"), "");
                    _ll.Variables.Add(("Mahnung.OffeneForderung"), "");
                    _ll.Variables.Add(("Mahnung.OffenerBetrag"), "");
                    _ll.Variables.Add(("Mahnung.Rechnungsbetrag"), "");
                    // The invoice date is filled even without a reminder step. A null Datum
                    // produces an empty string from the nullable ToString.
                    _ll.Variables.Add(("Mahnung.Rechnungsdatum"), _newDocument.Datum.ToString());
                    _ll.Variables.Add(("Mahnung.SummeEingaenge"), "");
                    _ll.Variables.Add(("Mahnung.Verzugszinsen"), "");
                }
            }
            else
            {
                _ll.Variables.Add(("Mahnung.Betreff"), "");
                _ll.Variables.Add(("Mahnung.Mahnspesen"), "");
                _ll.Variables.Add(("Mahnung.OffeneForderung"), "");
                _ll.Variables.Add(("Mahnung.OffenerBetrag"), "");
                _ll.Variables.Add(("Mahnung.Rechnungsbetrag"), "");
                _ll.Variables.Add(("Mahnung.Rechnungsdatum"), _newDocument.Datum.ToString());
                _ll.Variables.Add(("Mahnung.SummeEingaenge"), "");
                _ll.Variables.Add(("Mahnung.Verzugszinsen"), "");
            }

            // Provides the VAT split (Aufteilungen, MwStList) and the totals for VAT, surcharge,
            // discount and shipping that the variables below use.
            var sum = DokumentRechner.Berechnung(_newDocument);

            // Trace of the numbering. With 0 or 1 rates, the condition is never met and empty sets
            // 0–3 are added. With 2 rates, sets 1–2 are filled, i becomes 3, and set 3 is added
            // empty. With 3 or more rates, sets 1..Count are filled and the loop ends. Index 0 is
            // registered only in the single-rate case.
            for (var i = 0; i <= 3; i++)
            {
                if (i <= sum.Aufteilungen.Count && sum.Aufteilungen.Count > 1)
                {
                    foreach (var ausgangsAufteilung in sum.Aufteilungen)
                    {
                        // i advances inside the inner loop, so each rate gets the next index and
                        // the outer loop resumes after the last filled one.
                        i++;
                        _ll.Variables.Add(("MwSt.NettoSumme" + i), ausgangsAufteilung.NettoBetragGerundet.ToString("0.00"));
                        _ll.Variables.Add(("MwSt.Wert" + i), ausgangsAufteilung.MwStBetragGerundet.ToString("0.00"));

                        if (ausgangsAufteilung.NettoBetragGerundet != 0)
                        {
                            // A 20% rate on 50.00 net with 10.00 VAT gives "20% <VAT> auf 50.00 =
                            // 10.00". The net part uses the decimal's own ToString without a
                            // format, while the VAT amount is fixed to two decimals.
                            _ll.Variables.Add(("MwSt.Text" + i), ausgangsAufteilung.MwStSatz.ToString("0.##") + "% " + Strings.VAT + " auf " + ausgangsAufteilung.NettoBetragGerundet + " = " + ausgangsAufteilung.MwStBetragGerundet.ToString("0.00"));
                        }
                        else
                        {
                            _ll.Variables.Add(("MwSt.Text" + i), "");
                        }
                    }
                }
                else
                {
                    _ll.Variables.Add(("MwSt.NettoSumme" + i), "");
                    _ll.Variables.Add(("MwSt.Wert" + i), "");
                    _ll.Variables.Add(("MwSt.Text" + i), "");
                }
            }

            // With several rates, the header and summary texts come from the settings. With a
            // single rate, no header is printed and the text is the first rate followed by
            // MwstProzentText.
            if (sum.Aufteilungen.Count > 1)
            {
                _ll.Variables.Add(("MwSt.Kopfzeile"), Settings.Instance.MwstProzentText);
                _ll.Variables.Add(("MwSt.Text"), Settings.Instance.MwstSummeText);
            }
            else
            {
                _ll.Variables.Add(("MwSt.Kopfzeile"), "");
                _ll.Variables.Add(("MwSt.Text"), sum.MwStList.FirstOrDefault().ToString("0.##") + Settings.Instance.MwstProzentText);
            }

            _ll.Variables.Add(("MwSt.Summe"), sum.SummeMwst.ToString("0.00"));
            _ll.Variables.Add(("AbschlagText"), _newDocument.ZuschlagName ?? "");
            // Unlike discount and shipping, the surcharge is shown for any non-zero value,
            // including negative ones.
            _ll.Variables.Add(("AbschlagWert"), sum.SummeZuschlag != 0 ? sum.SummeZuschlag.ToString("N") : "");
            _ll.Variables.Add(("AnzahlungOffen"), _newDocument.OffeneBetrag.ToString("N"));
            _ll.Variables.Add(("Bearbeiter"), _newDocument.Bearbeiter, LlFieldType.Text);
            _ll.Variables.Add(("Betreff"), _newDocument.Betreff.Value, LlFieldType.Text);

            // Splits on single spaces only, so consecutive spaces yield empty words that still
            // count toward the word total.
            var words = _newDocument.Betreff.Value.Split(new[] { ' ' });
            if (words.Length > 1)
            {
                string beforeTitle = "";

                for (var w = 0; w < words.Length; w++)
                {
                    if (w != words.Length - 1)
                    {
                        beforeTitle += (w > 0 ? " " : "") + words[w];

                    }
                }
                // For "Rechnung Nr 42", BetreffText is "Rechnung Nr " (all words but the last,
                // plus a trailing space) and BetreffNummer is "42". A one-word subject leaves both
                // empty.
                _ll.Variables.Add(("BetreffText"), beforeTitle + " ", LlFieldType.Text);
                _ll.Variables.Add(("BetreffNummer"), words.Last(), LlFieldType.Text);
            }
            else
            {
                _ll.Variables.Add(("BetreffNummer"), "", LlFieldType.Text);
                _ll.Variables.Add(("BetreffText"), "", LlFieldType.Text);
            }


            _ll.Variables.Add(("BruttoSumme"), _newDocument.SummeBrutto.ToString("N"));
            _ll.Variables.Add(("BruttoText"), Settings.Instance.Bruttotext, LlFieldType.Text);
            // Uses today's date when the document has none, always in the dd.MM.yyyy format.
            _ll.Variables.Add(("Datum"), !_newDocument.Datum.HasValue ? DateTime.Today.ToString("dd.MM.yyyy") : _newDocument.Datum.Value.ToString("dd.MM.yyyy"));
            _ll.Variables.Add(("DokumentNummer"), "", LlFieldType.Text);
            _ll.Variables.Add(("DokumentTyp"), "", LlFieldType.Text);
            _ll.Variables.Add(("DruckKopie"), _printCopySubject, LlFieldType.Text);
            _ll.Variables.Add(("ExtraText"), _newDocument.ExtraText, LlFieldType.RTF);
            _ll.Variables.Add(("ExtraTextTitel"), Settings.Instance.Extrafeld, LlFieldType.Text);
            // When ZeigeFaelligkeit is true, FaelligkeitsDatum must have a value, because .Value
            // is read without a check.
            _ll.Variables.Add(("FaelligkeitsDatum"), (_newDocument.ZeigeFaelligkeit ? _newDocument.FaelligkeitsDatum.Value.ToString("dd.MM.yyyy") : ""));
            _ll.Variables.Add(("ZeigeFaelligkeit"), _newDocument.ZeigeFaelligkeit);
            _ll.Variables.Add(("IstKleinstunternehmer"), Settings.Instance.Kleinstunternehmer, LlFieldType.Boolean);
            _ll.Variables.Add(("KundennummerLieferant"), _newDocument.Distributor != null ? _newDocument.Distributor.MeineKundennummer : "", LlFieldType.Text);
            _ll.Variables.Add(("Leistungszeitraum"), _newDocument.Leistungszeitraum, LlFieldType.Text);
            _ll.Variables.Add(("NettoSumme"), _newDocument.SummeNetto.ToString("N"));
            _ll.Variables.Add(("NettoText"), Settings.Instance.Nettotext, LlFieldType.Text);

            var rabattPos = 0;
            // The header variable is added once for each position with a positive discount, so the
            // same name may be registered several times with the same text. rabattPos only records
            // whether any such position exists.
            foreach (DokumentPosition position in _newDocument.Positionen)
            {
                if (position.SummeRabatt > 0)
                {
                    _ll.Variables.Add(("RabattKopfzeile"), Strings.RABATT);
                    rabattPos++;
                }
            }
            // With no discounted position, the header is registered empty so the template can
            // still reference it.
            if (rabattPos == 0)
            {
                _ll.Variables.Add(("RabattKopfzeile"), "");
            }

            _ll.Variables.Add(("RabattText"), _newDocument.RabattName ?? "", LlFieldType.Text);
            // The discount and shipping values are shown only when positive. A zero or negative
            // total leaves them empty.
            _ll.Variables.Add(("RabattWert"), sum.SummeRabatt > 0 ? sum.SummeRabatt.ToString("N") : "");
            _ll.Variables.Add(("Referenz"), string.IsNullOrEmpty(_newDocument.ReferenzText) ? "" : _newDocument.ReferenzText);
            _ll.Variables.Add(("Schlusstext"), _newDocument.Schlusstext, LlFieldType.RTF);
            _ll.Variables.Add(("VersandkostenText"), _newDocument.VersandkostenName);
            _ll.Variables.Add(("VersandkostenWert"), sum.SummeVersandkosten > 0 ? sum.SummeVersandkosten.ToString("N") : "");
            _ll.Variables.Add(("Vortext"), _newDocument.Vortext, LlFieldType.RTF);
            // The document's currency code takes priority, with the configured default currency as
            // the fallback. The same rule is used for the payment lines below.
            _ll.Variables.Add(("Waehrung"), _newDocument.CurCode ?? Settings.Instance.Waehrung);
            _ll.Variables.Add(("Zahlungsbedingungen"), _newDocument.ZahlungsBedingungen, LlFieldType.RTF);
            _ll.Variables.Add(("ZeigeLogo"), _newDocument.ZeigeLogo);
            _ll.Variables.Add(("ZeigeSumme"), _newDocument.ZeigeSumme);
            _ll.Variables.Add(("ZusatzVorlage"), _newDocument.Template ?? "", LlFieldType.Text);

            //Anzahlungen
            _payments = _newDocument is DokumentRechnung ? ((DokumentRechnung) _newDocument).Payments : null;
            // _payments is null for anything other than an invoice, so both Anzahlung variables
            // are empty for other documents.
            if (_payments != null)
            {
                if (_payments.Any())
                {
                    // Each payment adds one text line and one value line, for example "05.03.2024
                    // Teilzahlung\n" and "EUR 250,00\n". Every payment must carry a date, because
                    // Datum.Value is read directly.
                    foreach (var payment in _payments)
                    {
                        ausgangsText = ausgangsText + payment.Datum.Value.ToString("dd.MM.yyyy") + " " + payment.Bemerkungen + "\n";
                        ausgangsWert = ausgangsWert + (_newDocument.CurCode ?? Settings.Instance.Waehrung) + " " + payment.Betrag.ToString("N") + "\n";
                        eingangsSumme += payment.Betrag;
                    }
                    _ll.Variables.Add(("AnzahlungText"), ausgangsText, LlFieldType.Text);
                    _ll.Variables.Add(("AnzahlungWert"), ausgangsWert, LlFieldType.Text);
                }
                else
                {
                    // An invoice with an empty payment list is treated like a document without
                    // payments.
                    _ll.Variables.Add(("AnzahlungText"), "");
                    _ll.Variables.Add(("AnzahlungWert"), "");
                }
            }
            else
            {
                _ll.Variables.Add(("AnzahlungText"), "");
                _ll.Variables.Add(("AnzahlungWert"), "");
            }
        }
    }
}
