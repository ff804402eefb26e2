/*
 * Feeds the List & Label report engine with data for a document layout in two ways.
 * DefineDokumentFields answers the engine's define-elements event one record at a time. It reads
 * the position at index _rows of _newDocument, advances that shared counter under control of
 * _firstTime, and tells the engine through IsLastRecord when to stop. A document without positions
 * yields a single record whose position fields are all empty. ErstelleSettingsDataTables instead
 * fills _dataset with three tables of one fixed sample row each and binds that dataset to _ll.
 */
#region Using

using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;
using combit;
using combit.ListLabel19;
using Document = WelleNex.DbModel.TableDescription.Dokument;
using WelleNex.DbModel;
using WelleNex.Dokumente;

#endregion

namespace WelleNex.Common
{
    public partial class WizardView
    {
        /// <summary>
        /// Definiert die Daten im gesamten Dokument.
        /// </summary>
        private void DefineDokumentFields(object sender, DefineElementsEventArgs e)
        {
            // The reminder fields carry fixed sample text on every call, whether or not the
            // document has positions.
            _ll.Fields.Add("Mahnung.EingangsBetrag", "100,00", LlFieldType.Text);
            _ll.Fields.Add("Mahnung.EingangsDatum", "20.11.2011", LlFieldType.Text);
            _ll.Fields.Add("Mahnung.Kommentar", "", LlFieldType.Text);

            if (_newDocument.Positionen.Count > 0)
            {
                e.IsLastRecord = _newDocument.Positionen.Count == _rows;

                // Leere RTF-Beschreibungen werden als leerer Text übergeben.
                try
                {
                    // Loading the description into a Windows Forms RichTextBox parses it as RTF,
                    // and its Text property yields the plain text, so RTF that holds only
                    // whitespace or nothing becomes an empty field instead of the raw markup.
                    var infotext = new System.Windows.Forms.RichTextBox { Rtf = _newDocument.Positionen[_rows].Beschreibung };
                    _ll.Fields.Add("Artikelbeschreibung",
                        string.IsNullOrWhiteSpace(infotext.Text) ? string.Empty : _newDocument.Positionen[_rows].Beschreibung);
                }
                catch
                {
                    // If parsing throws, for example because the description is not RTF, the raw
                    // value is passed through unchanged.
                    _ll.Fields.Add("Artikelbeschreibung", _newDocument.Positionen[_rows].Beschreibung);
                }

                _ll.Fields.Add("Artikelname", _newDocument.Positionen[_rows].Artikelname);
                // The position's own article number wins; when it is null or empty, the linked
                // product's CodeNr is used, and without a product the field stays empty.
                _ll.Fields.Add("Artikelnummer", string.IsNullOrEmpty(_newDocument.Positionen[_rows].Artikelnummer) ? _newDocument.Positionen[_rows].Product != null ? _newDocument.Positionen[_rows].Product.CodeNr.ToString() : "" : _newDocument.Positionen[_rows].Artikelnummer);
                // The supplier field uses exactly the same expression as Artikelnummer, so both
                // fields always show the same value.
                _ll.Fields.Add("ArtikelnummerLieferant", string.IsNullOrEmpty(_newDocument.Positionen[_rows].Artikelnummer) ? _newDocument.Positionen[_rows].Product != null ? _newDocument.Positionen[_rows].Product.CodeNr.ToString() : "" : _newDocument.Positionen[_rows].Artikelnummer);
                _ll.Fields.Add("Barcode", _newDocument.Positionen[_rows].Product != null ? _newDocument.Positionen[_rows].Product.BarCodeNr : "");
                _ll.Fields.Add("Einheit", _newDocument.Positionen[_rows].Einheit ?? "");
                _ll.Fields.Add("Kapitelname", _newDocument.Positionen[_rows].HauptGruppe ?? "");
                _ll.Fields.Add("Kommentar", _newDocument.Positionen[_rows].Product != null ? _newDocument.Positionen[_rows].Product.ShortComment : "");
                // The format drops trailing zeros and keeps up to six decimals, so 2.500 prints as
                // 2.5 and 3 prints as 3, with the current culture's separator.
                _ll.Fields.Add("Menge", _newDocument.Positionen[_rows].Menge.ToString("0.######"));
                // The per-position tax rate is shown only when DokumentRechner reports more than
                // one tax split for the whole document; with a single rate the field stays empty.
                // The calculation runs again for every record.
                _ll.Fields.Add("MwSt", DokumentRechner.Berechnung(_newDocument).Aufteilungen.Count > 1 ? _newDocument.Positionen[_rows].MwStProzent.ToString("0.##") : "");
                _ll.Fields.Add("Positionsnummer", _newDocument.Positionen[_rows].PosNummer);
                // A discount of 0 or less gives an empty field; 12.5 prints as 12.5 and 10.456 as
                // 10.46.
                _ll.Fields.Add("Rabatt", _newDocument.Positionen[_rows].RabattProzent > 0 ? _newDocument.Positionen[_rows].RabattProzent.ToString("0.##") : "");
                _ll.Fields.Add("Unterkapitel", _newDocument.Positionen[_rows].SubGruppe);
                _ll.Fields.Add("Zusatzfeld1", _newDocument.Positionen[_rows].Product != null ? _newDocument.Positionen[_rows].Product.Field1 : "");
                _ll.Fields.Add("Zusatzfeld2", _newDocument.Positionen[_rows].Product != null ? _newDocument.Positionen[_rows].Product.Field2 : "");
                _ll.Fields.Add("Zusatzfeld3", _newDocument.Positionen[_rows].Product != null ? _newDocument.Positionen[_rows].Product.Field3 : "");
                _ll.Fields.Add("Zusatzfeld4", _newDocument.Positionen[_rows].Product != null ? _newDocument.Positionen[_rows].Product.Field4 : "");
                _ll.Fields.Add("Zusatzfeld5", _newDocument.Positionen[_rows].Product != null ? _newDocument.Positionen[_rows].Product.Field5 : "");

                #region Bild
                if(_newDocument.Positionen[_rows].Product != null)
                {
                    _ll.Fields.Add("Artikelbild", _newDocument.Positionen[_rows].Product.PhotoPath ?? "");
                }
                else
                {
                    _ll.Fields.Add("Artikelbild", "");
                }
                
                #endregion

                // In gross mode the gross unit price feeds both fields, otherwise the net price
                // does.
                if (_newDocument.IsBrutto)
                {
                    // Without a gross price, Einzelpreis is not added at all in this call, while
                    // Summe below treats the missing price as 0.
                    if(_newDocument.Positionen[_rows].EinzelpreisBrutto.HasValue)
                    {
                        _ll.Fields.Add("Einzelpreis", Runde.Format(_newDocument.Positionen[_rows].EinzelpreisBrutto.Value));
                    }
                    // The total from PositionsBetrag is rounded to two places with midpoints away
                    // from zero, so an exact third-decimal 5 moves up in magnitude instead of to
                    // the even digit.
                    _ll.Fields.Add("Summe", Math.Round(PositionsBetrag(_newDocument.Positionen[_rows].EinzelpreisBrutto.GetValueOrDefault(), _newDocument.Positionen[_rows].Menge, _newDocument.Positionen[_rows].RabattProzent), 2, MidpointRounding.AwayFromZero));
                }
                else
                {
                    _ll.Fields.Add("Einzelpreis", Runde.Format(_newDocument.Positionen[_rows].EinzelpreisNetto));
                    _ll.Fields.Add("Summe", Math.Round(PositionsBetrag(_newDocument.Positionen[_rows].EinzelpreisNetto, _newDocument.Positionen[_rows].Menge, _newDocument.Positionen[_rows].RabattProzent), 2, MidpointRounding.AwayFromZero));
                }

                // _rows	Der erste Datensatz des Dokuments wird direkt übernommen, bei den nachfolgenden wird die Position erhöht.
                // isLast	notwendig, da die Dokumente  (Kopf / Fuss) auch Dokumente ohne Position sind.
                if (_firstTime)
                {
                    // The first call leaves _rows unchanged, so the following call reads the same
                    // position again; every later call advances by one.
                    _firstTime = false;
                }
                else
                {
                    _rows++;
                }
                // Checked after the increment: with two positions the calls read indices 0, 0 and
                // 1, and report IsLastRecord as false, false and true.
                e.IsLastRecord = _newDocument.Positionen.Count <= _rows;
            }
            else
            {
                // Für alle Dokumente welche keine Positionen haben (zB Kopf oder Fuss)!
                _ll.Fields.Add("Kapitelname", "");
                // Every position field from the other branch is registered here as well, empty;
                // the description is typed RTF and Summe numeric with value 0.
                _ll.Fields.Add("Artikelbeschreibung", "", LlFieldType.RTF);
                _ll.Fields.Add("Rabatt", "");
                _ll.Fields.Add("Positionsnummer", "");
                _ll.Fields.Add("Einzelpreis", "");
                _ll.Fields.Add("Barcode", "");
                _ll.Fields.Add("Artikelnummer", "");
                _ll.Fields.Add("Kommentar", "");
                _ll.Fields.Add("Artikelbild", "");
                _ll.Fields.Add("Artikelname", "");
                _ll.Fields.Add("Menge", "");
                _ll.Fields.Add("Unterkapitel", "");
                _ll.Fields.Add("Summe", "0", LlFieldType.Numeric);
                _ll.Fields.Add("Einheit", "");
                _ll.Fields.Add("MwSt", "");
                _ll.Fields.Add("Zusatzfeld1", "");
                _ll.Fields.Add("Zusatzfeld2", "");
                _ll.Fields.Add("Zusatzfeld3", "");
                _ll.Fields.Add("Zusatzfeld4", "");
                _ll.Fields.Add("Zusatzfeld5", "");
                _ll.Fields.Add("ArtikelnummerLieferant", "");
                // A document without positions produces exactly one record.
                e.IsLastRecord = true;
            }
        }



        /// <summary>
        /// Wizard erstellter Datensatz.
        /// </summary>
        private void ErstelleSettingsDataTables()
        {
            #region Bisher gezahlte Geldbeträge
            // Welche Tabelle
            var paymenttable =
                new DataTable("BisherigeZahlungen");

            // Welche Spalten hat die Tabelle
            paymenttable.Columns.Add("ID", typeof(int));
            // Only Datum and Betrag get values in the sample row; both ID columns stay DBNull.
            paymenttable.Columns.Add("ID_PayReminderLog", typeof(int));
            paymenttable.Columns.Add("Betrag", typeof(decimal));
            paymenttable.Columns.Add("Datum", typeof(DateTime));

            // Welche Zeilen hat die Tabelle
            var row = paymenttable.NewRow();
            // The sample payment is dated a hundred years before today and has amount 0.
            row["Datum"] = DateTime.Today.AddYears(-100);
            row["Betrag"] = 0;
            paymenttable.Rows.Add(row);

            // Tabelle zum Dataset hinzufügen.
            _dataset.Tables.Add(paymenttable);
            #endregion

            #region Artikelpositonen
            // Welche Tabelle
            var table = new DataTable("Positionen");

            // Welche Spalten hat die Tabelle
            table.Columns.Add("Artikelbeschreibung");
            // Columns added without a type default to string, so numeric-looking values such as
            // Einzelpreis and Menge are stored as text here; only Summe and IsAlternativposition
            // are typed.
            table.Columns.Add("Artikelname");
            table.Columns.Add("Artikelnummer");
            table.Columns.Add("ArtikelnummerDokument");
            table.Columns.Add("Barcode");
            table.Columns.Add("Einheit");
            table.Columns.Add("Einzelpreis");
            table.Columns.Add("Kapitelname");
            table.Columns.Add("Kommentar");
            table.Columns.Add("Menge");
            table.Columns.Add("MwSt");
            table.Columns.Add("Positionsnummer");
            table.Columns.Add("Rabatt");
            table.Columns.Add("Summe", typeof(decimal));
            table.Columns.Add("Unterkapitel");
            table.Columns.Add("Zusatzfeld1");
            table.Columns.Add("Zusatzfeld2");
            table.Columns.Add("Zusatzfeld3");
            table.Columns.Add("Zusatzfeld4");
            table.Columns.Add("Zusatzfeld5");
            // Some column names differ from the field names defined in the event handler: BildPfad
            // here versus Artikelbild there, and ArtikelnummerDokument here versus
            // ArtikelnummerLieferant there.
            table.Columns.Add("BildPfad");
            table.Columns.Add("IsAlternativposition", typeof(bool));

            // Welche Zeilen hat die Tabelle
            DataRow dataRow = table.NewRow();
            // Most sample values repeat their column's name, so a layout preview shows which
            // column each spot prints.
            dataRow["Artikelbeschreibung"] = "Artikelbeschreibung";
            dataRow["Artikelname"] = "Artikelname";
            dataRow["Artikelnummer"] = "Artikelnummer";
            dataRow["ArtikelnummerDokument"] = "ArtikelnummerDokument";
            dataRow["Barcode"] = "Barcode";
            dataRow["Einheit"] = "Einheit";
            // The sample numbers agree: a unit price of 100 times a quantity of 2 with no discount
            // gives the Summe of 200.
            dataRow["Einzelpreis"] = "100";
            dataRow["Kapitelname"] = "Kapitelname";
            dataRow["Kommentar"] = "Kommentar";
            dataRow["Menge"] = "2";
            dataRow["MwSt"] = "0";
            dataRow["Positionsnummer"] = "1";
            dataRow["Rabatt"] = "0";
            // The typed decimal column converts this string on assignment.
            dataRow["Summe"] = "200";
            dataRow["Unterkapitel"] = "Unterkapitel";
            dataRow["Zusatzfeld1"] = "Zusatzfeld1";
            dataRow["Zusatzfeld2"] = "Zusatzfeld2";
            dataRow["Zusatzfeld3"] = "Zusatzfeld3";
            dataRow["Zusatzfeld4"] = "Zusatzfeld4";
            dataRow["Zusatzfeld5"] = "Zusatzfeld5";
            dataRow["BildPfad"] = "";
            dataRow["IsAlternativposition"] = false;

            // Zeile zum Tabelle hinzufügen.
            table.Rows.Add(dataRow);

            // Tabelle zum Dataset hinzufügen.
            _dataset.Tables.Add(table);
            #endregion

            // This table sets its name through TableName, and its ID columns are typed decimal
            // rather than int as in BisherigeZahlungen.
            DataTable payments = new DataTable();
            payments.TableName = "Payments";

            payments.Columns.Add("Bemerkungen");
            payments.Columns.Add("Betrag", typeof(decimal));
            payments.Columns.Add("Datum", typeof(DateTime));
            payments.Columns.Add("ID", typeof(decimal));
            payments.Columns.Add("ID_DokumentRechnung", typeof(decimal));
            payments.Columns.Add("ID_KassenbuchEintrag", typeof(decimal));
            payments.Columns.Add("MahnspesenVerzugszinsen", typeof(decimal));
            payments.Columns.Add("Skonto", typeof(decimal));

            // One sample booking of 20 dated today, with no Skonto and no reminder fees or
            // interest.
            DataRow row1 = payments.NewRow();
            row1["Bemerkungen"] = "Buchungs Kommentar";
            row1["Betrag"] = 20;
            row1["Datum"] = DateTime.Today;
            row1["ID"] = 1;
            row1["ID_DokumentRechnung"] = 1;
            row1["ID_KassenbuchEintrag"] = 1;
            row1["MahnspesenVerzugszinsen"] = 0;
            row1["Skonto"] = 0;

            payments.Rows.Add(row1);
            // A DataSet rejects a second table with the same name, so this method can run only
            // once per _dataset.
            _dataset.Tables.Add(payments);

            // Binding comes after all three tables are in _dataset, so the engine receives every
            // table.
            _ll.SetDataBinding(_dataset);
        }
    }
}
