/*
 * Prepares and runs List & Label output for the wizard: the Mahnung variable and field callbacks
 * fill `_ll` from `_mahnung` and `_rechnungZuMahnung`, and `Print` renders the selected project
 * into the preview control. The string `_type` drives every switch here, choosing which template
 * folder and file become `_ll.AutoProjectFile` and which object supplies the mail subject and
 * recipient. `GetPrintFile` must run before `_ll.Print`, because printing reads `AutoProjectFile`.
 * The preview zoom travels through `Settings.Instance.ZOOM`: it is saved when the control is
 * hidden and reapplied after each print. `DefineMahnungFields` keeps a record cursor in `_rows`
 * and `_firstTime` across its repeated calls.
 */
using combit.ListLabel19;
using EmailApi;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Markup;
using WelleNex.DbModel.DAL;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;
using WelleNex.FileUtility;

namespace WelleNex.Common
{
	public partial class WizardView : UserControl, INotifyPropertyChanged
	{
		#region private Methods

		/// <summary>
		/// Registers every report variable for a Mahnung. Names with no Mahnung value are still
		/// added as empty placeholders, so a template written for other document types still finds
		/// every name it references.
		/// </summary>
		private void DefineMahnungVariables(object sender, DefineElementsEventArgs e)
		{
			// Exactly one type flag is true. Shared templates can test these booleans to switch
			// sections.
			_ll.Variables.Add("DokumentTyp.Angebot", false);
			_ll.Variables.Add("DokumentTyp.Auftrag", false);
			_ll.Variables.Add("DokumentTyp.Bestellung", false);
			_ll.Variables.Add("DokumentTyp.Gutschrift", false);
			_ll.Variables.Add("DokumentTyp.Lieferschein", false);
			_ll.Variables.Add("DokumentTyp.Mahnung", true);
			_ll.Variables.Add("DokumentTyp.Rechnung", false);
			_ll.Variables.Add("DokumentTyp.Sammelrechnung", false);
			_ll.Variables.Add("DokumentTyp.Schlussrechnung", false);

			_ll.Variables.Add("Kapitel.Name", "", LlFieldType.Text);
			_ll.Variables.Add("Kapitel.Nummer", "", LlFieldType.Text);
			_ll.Variables.Add("Kapitel.Summe", "");

			_ll.Variables.Add("Kunde.Adresse", _mahnung.KundeAdresse, LlFieldType.Text);
			_ll.Variables.Add("Kunde.Anrede", _mahnung.KundeAnrede, LlFieldType.Text);
			_ll.Variables.Add("Kunde.Email", _mahnung.KundeEmail);
			_ll.Variables.Add("Kunde.Fax", _mahnung.KundeTelefax);
			_ll.Variables.Add("Kunde.Firma", _mahnung.KundeName);
			// `Customer` may be null, so these three fall back to an empty string instead of
			// dereferencing it.
			_ll.Variables.Add("Kunde.Gruppe", _mahnung.Customer != null ? _mahnung.Customer.Gruppe : "");
			_ll.Variables.Add("Kunde.Homepage", _mahnung.Customer != null ? _mahnung.Customer.Homepage : "");
			_ll.Variables.Add("Kunde.Kommentar", _mahnung.Kommentar);
			_ll.Variables.Add("Kunde.Kontaktperson", _mahnung.Kontaktperson);
			_ll.Variables.Add("Kunde.Land", _mahnung.KundeLand);
			_ll.Variables.Add("Kunde.Lieferadresse", _mahnung.Lieferadresse);
			_ll.Variables.Add("Kunde.Mobil", _mahnung.Customer != null ? _mahnung.Customer.TelefonMobil : "");
			_ll.Variables.Add("Kunde.Nummer", _mahnung.KundeNummer);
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

			_ll.Variables.Add("Mahnung.Betreff", _mahnung.Bezeichnung);
			// These amounts use format "N" without a culture argument, so the thread's current
			// culture supplies the separators. The other amounts below use
			// `CultureBindingHelper.CurrentCulture`.
			_ll.Variables.Add("Mahnung.Mahnspesen", _mahnung.Mahnspesen.ToString("N"));
			_ll.Variables.Add("Mahnung.Verzugszinsen", _mahnung.Verzugszinsen.ToString("N"));
			_ll.Variables.Add("Mahnung.OffenerBetrag", _mahnung.Offen.ToString("N"));
			// The open claim is the sum of the open amount, the fees and the interest. For
			// example, 100 + 5 + 1.50 gives 106.50, shown as "106.50" under en-US.
			_ll.Variables.Add("Mahnung.OffeneForderung", (_mahnung.Offen + _mahnung.Mahnspesen + _mahnung.Verzugszinsen).ToString("N"));
			_ll.Variables.Add("Mahnung.Rechnungsbetrag", _mahnung.SummeBrutto.ToString("N"));
			// A missing invoice date yields an empty string rather than a date.
			_ll.Variables.Add("Mahnung.Rechnungsdatum", _mahnung.DatumRechnung != null ? _mahnung.DatumRechnung.Value.ToString("dd.MM.yyyy") : "");

			_ll.Variables.Add("MwSt.Kopfzeile", "", LlFieldType.Text);
			_ll.Variables.Add("MwSt.NettoSumme1", "");
			_ll.Variables.Add("MwSt.NettoSumme2", "");
			_ll.Variables.Add("MwSt.NettoSumme3", "");
			_ll.Variables.Add("MwSt.Summe", "");
			// The value is the variable's own name, not real VAT text.
			_ll.Variables.Add("MwSt.Text", "MwSt.Text", LlFieldType.Text);
			_ll.Variables.Add("MwSt.Wert1", 0);
			_ll.Variables.Add("MwSt.Wert2", 0);
			_ll.Variables.Add("MwSt.Wert3", 0);
			_ll.Variables.Add("MwSt.Text1", "");
			_ll.Variables.Add("MwSt.Text2", "");
			_ll.Variables.Add("MwSt.Text3", "");

			_ll.Variables.Add("AbschlagText", "", LlFieldType.Text);
			// From here on, several values come from `_rechnungZuMahnung` rather than from
			// `_mahnung` itself.
			_ll.Variables.Add("AbschlagWert", _rechnungZuMahnung.ZuschlagNetto.ToString(CultureBindingHelper.CurrentCulture));

			_ll.Variables.Add("AnzahlungText", "");
			_ll.Variables.Add("AnzahlungWert", "", LlFieldType.Text);
			_ll.Variables.Add("AnzahlungOffen", "");

			_ll.Variables.Add("Bearbeiter", _mahnung.Bearbeiter, LlFieldType.Text);
			_ll.Variables.Add("Betreff", _mahnung.Betreff, LlFieldType.Text);

			// The subject is split on single spaces. With two or more parts, the first part plus a
			// trailing space becomes `BetreffText` and the last part becomes `BetreffNummer`; any
			// middle parts are dropped. For example, "Rechnung Nr 4711" gives "Rechnung " and
			// "4711". A single word leaves both empty.
			var elements = _mahnung.Betreff.Split(' ');

			if (elements.Length > 1)
			{
				_ll.Variables.Add("BetreffText", elements.First() + " ", LlFieldType.Text);
				_ll.Variables.Add("BetreffNummer", elements.Last(), LlFieldType.Text);
			}
			else
			{
				_ll.Variables.Add("BetreffNummer", "", LlFieldType.Text);
				_ll.Variables.Add("BetreffText", "", LlFieldType.Text);
			}

			_ll.Variables.Add("BruttoSumme", _rechnungZuMahnung.SummeBrutto.ToString(CultureBindingHelper.CurrentCulture));
			_ll.Variables.Add("BruttoText", Settings.Instance.Bruttotext, LlFieldType.Text);
			// `Datum` is only defined when the Mahnung has a date; otherwise the template sees no
			// such variable.
			if (_mahnung.Datum != null)
			{
				_ll.Variables.Add("Datum", _mahnung.Datum.Value.ToString("dd.MM.yyyy"));
			}
			_ll.Variables.Add("DokumentNummer", "", LlFieldType.Text);
			_ll.Variables.Add("DokumentTyp", "", LlFieldType.Text);
			_ll.Variables.Add("DruckKopie", "", LlFieldType.Text);
			_ll.Variables.Add("ExtraText", "", LlFieldType.RTF);
			_ll.Variables.Add("ExtraTextTitel", Settings.Instance.Extrafeld, LlFieldType.Text);
			// Without a due date, today's date is shown instead.
			_ll.Variables.Add("FaelligkeitsDatum", _mahnung.FaelligkeitsDatum.HasValue ? _mahnung.FaelligkeitsDatum.Value.ToString("dd.MM.yyyy") : DateTime.Today.ToString("dd.MM.yyyy"));
			_ll.Variables.Add("ZeigeFaelligkeit", _mahnung.ZeigeFaelligkeit);
			_ll.Variables.Add("IstKleinstunternehmer", Settings.Instance.Kleinstunternehmer, LlFieldType.Boolean);
			_ll.Variables.Add("KundennummerLieferant", "", LlFieldType.Text);
			_ll.Variables.Add("Leistungszeitraum", _rechnungZuMahnung.Leistungszeitraum, LlFieldType.Text);
			_ll.Variables.Add("NettoSumme", _rechnungZuMahnung.SummeNetto.ToString(CultureBindingHelper.CurrentCulture));
			_ll.Variables.Add("NettoText", Settings.Instance.Nettotext, LlFieldType.Text);
			_ll.Variables.Add("RabattKopfzeile", "Rabatt", LlFieldType.Text);
			_ll.Variables.Add("RabattText", _rechnungZuMahnung.RabattName, LlFieldType.Text);
			_ll.Variables.Add("RabattWert", _rechnungZuMahnung.RabattNetto.ToString(CultureBindingHelper.CurrentCulture));
			_ll.Variables.Add("Referenz", _rechnungZuMahnung.ReferenzText);
			_ll.Variables.Add("Schlusstext", "", LlFieldType.RTF);
			_ll.Variables.Add("VersandkostenText", _rechnungZuMahnung.VersandkostenName);
			_ll.Variables.Add("VersandkostenWert", _rechnungZuMahnung.VersandkostenNetto.ToString(CultureBindingHelper.CurrentCulture));
			_ll.Variables.Add("Vortext", _mahnung.Vortext, LlFieldType.RTF);
			_ll.Variables.Add("Waehrung", _mahnung.CurCode);
			_ll.Variables.Add("Zahlungsbedingungen", _mahnung.ZahlungsBedingungen, LlFieldType.RTF);
			_ll.Variables.Add("ZeigeLogo", _mahnung.ZeigeLogo);
			_ll.Variables.Add("ZeigeSumme", true);
			_ll.Variables.Add("ZusatzVorlage", _mahnung.Template ?? "", LlFieldType.Text);
		}

		/// <summary>
		/// Called repeatedly by List &amp; Label, once per record, and each call queries the
		/// payment table again. An unsaved Mahnung (`ID` 0) lists the payments recorded for its
		/// invoice; a saved one lists the payments logged for that Mahnung. The ids are numbers
		/// formatted into the filter text.
		/// </summary>
		private void DefineMahnungFields(object sender, DefineElementsEventArgs e)
		{
			var dataTable = _mahnung.ID == 0
					? DbModel.DAL.Payment.GetDataTable(string.Format("ID_DokumentRechnung = {0}", _mahnung.ID_DokumentRechnung))
					: PayReminderLogPayment.GetDataTable(string.Format("ID_PayReminderLog = {0}", _mahnung.ID));
			dataTable.TableName = "BisherigeZahlungen";

			// `_rows` indexes the current payment row and `_firstTime` suppresses the first
			// advance. Take two rows, starting at 0 and true. The first call reads row 0 without
			// advancing. The second call reads row 0 and moves to 1. The third call reads row 1,
			// moves to 2, and sets `IsLastRecord`.
			if (dataTable.Rows.Count > 0)
			{
				e.IsLastRecord = dataTable.Rows.Count == _rows;
				// `Compute` sums the `Betrag` column. The result is cast to decimal and formatted
				// with two decimals in the current culture.
				_ll.Variables.Add("Mahnung.SummeEingaenge", ((decimal)dataTable.Compute("Sum(Betrag)", "")).ToString("0.00"));
				_ll.Fields.Add("Mahnung.EingangsDatum", ((DateTime)dataTable.Rows[_rows]["Datum"]).ToString("d", CultureBindingHelper.CurrentCulture));
				_ll.Fields.Add("Mahnung.EingangsBetrag", ((decimal)dataTable.Rows[_rows]["Betrag"]).ToString("N", CultureBindingHelper.CurrentCulture));
				_ll.Fields.Add("Mahnung.Kommentar", "");
				if (_firstTime)
				{
					_firstTime = false;
				}
				else
				{
					_rows++;
				}
				// This assignment replaces the one made above, using the cursor after it has
				// advanced.
				e.IsLastRecord = dataTable.Rows.Count <= _rows;
			}
			else
			{
				_ll.Fields.Add("Mahnung.Eingangsbetrag", "");
				_ll.Fields.Add("Mahnung.EingangsDatum", "");
				_ll.Fields.Add("Mahnung.Kommentar", "");
				// Without payments, the sum is the fixed text "0,00" and the loop ends after this
				// single record.
				_ll.Variables.Add("Mahnung.SummeEingaenge", "0,00");
				e.IsLastRecord = true;
			}

			// The item fields get fixed sample values, not data from `_mahnung`, so templates that
			// lay out item columns still resolve these names.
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
			_ll.Fields.Add("Summe", 1000);
		}

		/// <summary>
		/// Resolves the project file into `AutoProjectFile` first, then prints the list project and
		/// reapplies the stored zoom. Any exception is swallowed and only reported by `CanPrint`
		/// becoming false.
		/// </summary>
		private void Print()
		{
			try
			{
				GetPrintFile();
				_ll.Print(LlProject.List, _ll.AutoProjectFile);
				if (_ll.PreviewControl != null)
					_ll.PreviewControl.SetZoom(LlZoomMode.Width, Convert.ToDouble(Settings.Instance.ZOOM));
				CanPrint = true;
			}
			catch
			{
				CanPrint = false;
			}
		}

		/// <summary>
		/// Forwards to the preview control; `ShowOptions` is passed through unchanged.
		/// </summary>
		public void PrintPreviewControl(bool ShowOptions = true)
		{
			_previewControl.PrintAllPages(ShowOptions);
		}

		public void GoToLastPage()
		{
			_previewControl.GotoLast();
		}

		/// <summary>
		/// Each time the view becomes visible, a new `WindowsFormsHost` wraps the WinForms preview
		/// control. The grid is cleared first, so it holds exactly one host. When the view is
		/// hidden, the current width zoom is saved to the settings so that `Print` can restore it
		/// later.
		/// </summary>
		private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if ((bool)e.NewValue)
			{
				_host = new WindowsFormsHost();
				if (_previewControl != null)
					_host.Child = _previewControl;
				gridPreviewControl.Children.Clear();
				gridPreviewControl.Children.Add(_host);
				if (_previewControl != null)
				{
					_previewControl.Width = 10000;
					_previewControl.Height = 10000;
				}
			}
			else if (_previewControl != null && _ll != null)
			{
				Settings.Instance.ZOOM = _ll.PreviewControl.GetZoom(LlZoomMode.Width).ToString(CultureBindingHelper.CurrentCulture);
			}
		}

		#endregion

		#region GENERELLE MAIL METHODEN

		/// <summary>
		/// Builds the same subject as `GetBetreffMail` and caches it in `_betreffExport`, then
		/// makes it usable as a file name.
		/// </summary>
		private string GetBetreffExport()
		{
			switch (_type)
			{
				case "Dokument": _betreffExport = _newDocument.Betreff.Value; break;
				case "Mahnung": _betreffExport = _mahnung.Bezeichnung + " " + _mahnung.Betreff; break;
				case "Settings": _betreffExport = "BeispielRechnung"; break;
				default: _betreffExport = "Default"; break;
			}
			// Each backslash, slash, colon, asterisk, question mark, quote, angle bracket or pipe
			// becomes a space. For example, "A/B: C" becomes "A B  C".
			_betreffExport = Regex.Replace(_betreffExport, "[\\\\/:*?\"<>|]", " ");
			return _betreffExport;
		}

		/// <summary>
		/// Unlike the export subject, this text is left unfiltered, since it only goes into the
		/// mail subject.
		/// </summary>
		private string GetBetreffMail()
		{
			switch (_type)
			{
				case "Dokument": _betreffMail = _newDocument.Betreff.Value; break;
				case "Mahnung": _betreffMail = _mahnung.Bezeichnung + " " + _mahnung.Betreff; break;
				case "Settings": _betreffMail = "BeispielRechnung"; break;
				default: _betreffMail = "Default"; break;
			}
			return _betreffMail;
		}

		private string GetCustomerEmail()
		{
			switch (_type)
			{
				case "Dokument": _customerEmail = _newDocument.Customer != null ? _newDocument.Customer.Email : ""; break;
				case "Mahnung": _customerEmail = _mahnung.KundeEmail != null ? _mahnung.KundeEmail : ""; break;
				case "Settings": _customerEmail = Email.EmailSettings.MailAddress != null ? Email.EmailSettings.MailAddress : "test@test.com"; break;
				default: _customerEmail = "test@test.com"; break;
			}
			return _customerEmail;
		}

		/// <summary>
		/// Chooses the template per `_type` and sets `AutoProjectFile` to the `TemporaryPath` of a
		/// `DruckVorlagenToTempHandler` built for it, rather than to the template path itself.
		/// "Templates" reads from the template folder; the other cases read from the in-use folder.
		/// </summary>
		private void GetPrintFile()
		{
			switch (_type)
			{
				case "Dokument":
					{
						var path = Paths.ReportsInUseOrdner.AbsoluterPfad;
						// An empty template name or a file that does not exist on disk both fall
						// back to the standard template. The Mahnung case below checks only for an
						// empty name.
						var templateName = string.IsNullOrEmpty(_newDocument.TemplateDatei)
															? Settings.Instance.Standardvorlage
															: File.Exists(Path.Combine(Paths.ReportsInUseOrdner.AbsoluterPfad, _newDocument.TemplateDatei))
																  ? _newDocument.TemplateDatei
																  : Settings.Instance.Standardvorlage;

						var temporaryPath = new DruckVorlagenToTempHandler(Path.Combine(path, templateName));
						_ll.AutoProjectFile = temporaryPath.TemporaryPath;
						break;
					}

				case "Settings":
					{
						var path = Paths.ReportsInUseOrdner.AbsoluterPfad;
						var templateName = string.IsNullOrEmpty(_templateDatei) ? Settings.Instance.Standardvorlage : _templateDatei;

						var temporaryPath = new DruckVorlagenToTempHandler(Path.Combine(path, templateName));
						_ll.AutoProjectFile = temporaryPath.TemporaryPath;
						break;
					}
				case "Templates":
					{
						var path = Paths.ReportsTemplateOrdner.AbsoluterPfad;
						var templateName = string.IsNullOrEmpty(_templateDatei) ? Settings.Instance.Standardvorlage : _templateDatei;

						var temporaryPath = new DruckVorlagenToTempHandler(Path.Combine(path, templateName));
						_ll.AutoProjectFile = temporaryPath.TemporaryPath;
						break;
					}
				case "Mahnung":
					{
						var path = Paths.ReportsInUseOrdner.AbsoluterPfad;
						var templateName = string.IsNullOrEmpty(_mahnung.TemplateDatei)
							               ? Settings.Instance.Standardvorlage
							               : _mahnung.TemplateDatei;

						var temporaryPath = new DruckVorlagenToTempHandler(Path.Combine(path, templateName));
						_ll.AutoProjectFile = temporaryPath.TemporaryPath;
						break;
					}
				// An unknown `_type` only shows a message and leaves `AutoProjectFile` as it was,
				// so `Print` goes on with the previous project.
				default:
					MessageBox.Show("Kein PrintJob vorhanden");
					break;
			}
		}

		/// <summary>
		/// Uses the same template choice as `GetPrintFile`, but assigns the folder path directly
		/// instead of a temporary path. Unlike there, this method also tolerates a null
		/// `_newDocument` or `_mahnung`.
		/// </summary>
		private void GetDesignFile()
		{
			switch (_type)
			{
				case "Dokument":
					_ll.AutoProjectFile = Path.Combine(Paths.ReportsInUseOrdner.AbsoluterPfad, _newDocument != null && !string.IsNullOrEmpty(_newDocument.TemplateDatei) && File.Exists(Path.Combine(Paths.ReportsInUseOrdner.AbsoluterPfad, _newDocument.TemplateDatei)) ? _newDocument.TemplateDatei : Settings.Instance.Standardvorlage);
					break;

				case "Settings":
					_ll.AutoProjectFile = Path.Combine(Paths.ReportsInUseOrdner.AbsoluterPfad, string.IsNullOrEmpty(_templateDatei) ? Settings.Instance.Standardvorlage : _templateDatei);
					break;
				case "Templates":
					_ll.AutoProjectFile = Path.Combine(Paths.ReportsTemplateOrdner.AbsoluterPfad, string.IsNullOrEmpty(_templateDatei) ? Settings.Instance.Standardvorlage : _templateDatei);
					break;
				case "Mahnung":
					_ll.AutoProjectFile = Path.Combine(Paths.ReportsInUseOrdner.AbsoluterPfad, _mahnung != null && !string.IsNullOrEmpty(_mahnung.TemplateDatei) ? _mahnung.TemplateDatei : Settings.Instance.Standardvorlage);
					break;
				default:
					MessageBox.Show("Kein PrintJob vorhanden");
					break;
			}
		}

		/// <summary>
		/// Adds a recipient only for documents and Mahnungen with a non-empty address; every other
		/// `_type` leaves the mail without a recipient. For documents this reads `KundeEmail` from
		/// the document, whereas `GetCustomerEmail` reads it from the linked customer.
		/// </summary>
		private void SetMailRecipient(MAPI mailClient)
		{
			switch (_type)
			{
				case "Dokument":
					if (!string.IsNullOrEmpty(_newDocument.KundeEmail))
						mailClient.AddRecipientTo(_newDocument.KundeEmail);
					break;
				case "Mahnung":
					if (!string.IsNullOrEmpty(_mahnung.KundeEmail))
						mailClient.AddRecipientTo(_mahnung.KundeEmail);
					break;
			}
		}

		#endregion
	}
}
