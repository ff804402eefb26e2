/*
 * Builds the report data for one document and binds it. ErstelleDokumentDataTables turns the
 * document's positions into a "Positionen" table and a DokumentRechnung's payments into a
 * "Payments" table, then adds a one-row "BisherigeZahlungen" table and passes the resulting
 * DataSet to _ll.SetDataBinding. Each of the three tables ends up with at least one row, because a
 * filler row is added wherever there is no real data. Prices in Positionen follow the document's
 * IsBrutto flag, and every line total is rounded to two decimals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using WelleNex.DbModel.TableDescription;
using System.Windows.Controls;
using System.Windows;
using combit.ListLabel19;

namespace WelleNex.Common
{
  public partial class WizardView : UserControl, INotifyPropertyChanged
  {
    #region Methoden
    #region Private

    /// <summary>
    /// Collects all tables in one local DataSet and binds that set as the last step, so every table
    /// must be added to dataSet before the final call.
    /// </summary>
    private static void ErstelleDokumentDataTables(Dokument newDocument)
    {
      var dataSet = new DataSet();

      //
      // Daten für die ListLable aufbereiten
      //
      var tableDokumentPositionen = new DataTable("Positionen");
      // Columns added without a type are string columns, so numeric values such as Menge, MwSt or
      // Einzelpreis are stored as text. Only Summe (decimal) and IsAlternativposition (bool) keep
      // a typed value.
      tableDokumentPositionen.Columns.Add("Artikelbeschreibung");
      tableDokumentPositionen.Columns.Add("Artikelname");
      tableDokumentPositionen.Columns.Add("Artikelnummer");
      tableDokumentPositionen.Columns.Add("ArtikelnummerDokument");
      tableDokumentPositionen.Columns.Add("Barcode");
      tableDokumentPositionen.Columns.Add("Einheit");
      tableDokumentPositionen.Columns.Add("Einzelpreis");
      tableDokumentPositionen.Columns.Add("Kapitelname");
      tableDokumentPositionen.Columns.Add("Kommentar");
      tableDokumentPositionen.Columns.Add("Menge");
      tableDokumentPositionen.Columns.Add("MwSt");
      tableDokumentPositionen.Columns.Add("Positionsnummer");
      tableDokumentPositionen.Columns.Add("Rabatt");
      tableDokumentPositionen.Columns.Add("Summe", typeof(decimal));
      tableDokumentPositionen.Columns.Add("Unterkapitel");
      tableDokumentPositionen.Columns.Add("Zusatzfeld1");
      tableDokumentPositionen.Columns.Add("Zusatzfeld2");
      tableDokumentPositionen.Columns.Add("Zusatzfeld3");
      tableDokumentPositionen.Columns.Add("Zusatzfeld4");
      tableDokumentPositionen.Columns.Add("Zusatzfeld5");
      tableDokumentPositionen.Columns.Add("Zusatzfeld6");
      tableDokumentPositionen.Columns.Add("Zusatzfeld7");
      tableDokumentPositionen.Columns.Add("Zusatzfeld8");
      tableDokumentPositionen.Columns.Add("Zusatzfeld9");
      tableDokumentPositionen.Columns.Add("Zusatzfeld10");
      tableDokumentPositionen.Columns.Add("BildPfad");
      tableDokumentPositionen.Columns.Add("IsAlternativposition", typeof(Boolean));
      
      
      if (newDocument.Positionen.Count > 0)
      {
        // Rows are added in the order of newDocument.Positionen, so the report lists positions in
        // that order.
        foreach (DokumentPosition newPosition in newDocument.Positionen)
        {
          //DataTable Zeile
          var tableDokumentPositionenRow = tableDokumentPositionen.NewRow();

          // The description is parsed as RTF only to test whether its visible text is blank. A
          // blank description becomes an empty string; otherwise the original RTF string is kept,
          // not the plain text.
          try
          {
            var rtb = new System.Windows.Forms.RichTextBox { Rtf = newPosition.Beschreibung };

            tableDokumentPositionenRow["Artikelbeschreibung"] = string.IsNullOrWhiteSpace(rtb.Text) ? string.Empty : newPosition.Beschreibung;
          }
          catch
          {
            // Setting Rtf to text that is not valid RTF throws, so a plain-text description falls
            // through to here and is stored unchanged.
            tableDokumentPositionenRow["Artikelbeschreibung"] = newPosition.Beschreibung;
          }

          tableDokumentPositionenRow["Artikelname"] = newPosition.Artikelname;
          // Uses the position's own Artikelnummer when it is non-empty, else the Product's CodeNr,
          // else "". The next line fills ArtikelnummerDokument by the same rule, so both columns
          // always hold the same value.
          tableDokumentPositionenRow["Artikelnummer"] = string.IsNullOrEmpty(newPosition.Artikelnummer) ? newPosition.Product != null ? newPosition.Product.CodeNr.ToString() : "" : newPosition.Artikelnummer;
          tableDokumentPositionenRow["ArtikelnummerDokument"] = string.IsNullOrEmpty(newPosition.Artikelnummer) ? newPosition.Product != null ? newPosition.Product.CodeNr.ToString() : "" : newPosition.Artikelnummer;
          tableDokumentPositionenRow["Barcode"] = newPosition.Product != null ? newPosition.Product.BarCodeNr : "";
          tableDokumentPositionenRow["Einheit"] = newPosition.Einheit ?? "";
          tableDokumentPositionenRow["Kapitelname"] = newPosition.HauptGruppe ?? "";
          tableDokumentPositionenRow["Kommentar"] = newPosition.Product != null ? newPosition.Product.ShortComment : "";
          tableDokumentPositionenRow["Menge"] = newPosition.Menge;
          tableDokumentPositionenRow["MwSt"] = newPosition.MwStProzent;
          tableDokumentPositionenRow["Positionsnummer"] = newPosition.PosNummer;
          // A zero discount prints as an empty cell. Other values use the "N" format of the
          // current culture, e.g. 5 becomes "5.00" or "5,00" depending on the culture.
          tableDokumentPositionenRow["Rabatt"] = newPosition.RabattProzent == 0 ? "" : newPosition.RabattProzent.ToString("N");
          tableDokumentPositionenRow["Unterkapitel"] = newPosition.SubGruppe;

          tableDokumentPositionenRow["Zusatzfeld1"] = newPosition.Product != null ? newPosition.Product.Field1 : "";
          tableDokumentPositionenRow["Zusatzfeld2"] = newPosition.Product != null ? newPosition.Product.Field2 : "";
          tableDokumentPositionenRow["Zusatzfeld3"] = newPosition.Product != null ? newPosition.Product.Field3 : "";
          tableDokumentPositionenRow["Zusatzfeld4"] = newPosition.Product != null ? newPosition.Product.Field4 : "";
          tableDokumentPositionenRow["Zusatzfeld5"] = newPosition.Product != null ? newPosition.Product.Field5 : "";
          tableDokumentPositionenRow["Zusatzfeld6"] = newPosition.Product != null ? newPosition.Product.Field6 : "";
          tableDokumentPositionenRow["Zusatzfeld7"] = newPosition.Product != null ? newPosition.Product.Field7 : "";
          tableDokumentPositionenRow["Zusatzfeld8"] = newPosition.Product != null ? newPosition.Product.Field8 : "";
          tableDokumentPositionenRow["Zusatzfeld9"] = newPosition.Product != null ? newPosition.Product.Field9 : "";
          tableDokumentPositionenRow["Zusatzfeld10"] = newPosition.Product != null ? newPosition.Product.Field10 : "";

          // Without a Product, the picture path is an empty string, like the other product-derived
          // columns above.
          if (newPosition.Product != null)
          {
            tableDokumentPositionenRow["BildPfad"] = newPosition.Product.PhotoPath ?? ""; ;
          }
          else
          {
            tableDokumentPositionenRow["BildPfad"] = "";
          }
          tableDokumentPositionenRow["IsAlternativposition"] = newPosition.IsAlternativposition;

          // In gross mode the gross unit price is used, and .Value requires EinzelpreisBrutto to
          // be set; a null value throws here. The net branch takes EinzelpreisNetto directly.
          // MidpointRounding.AwayFromZero turns 12.345 into 12.35, where banker's rounding would
          // give 12.34.
          if (newDocument.IsBrutto)
          {
            tableDokumentPositionenRow["Einzelpreis"] = newPosition.EinzelpreisBrutto;
            tableDokumentPositionenRow["Summe"] = Math.Round(PositionsBetrag(newPosition.EinzelpreisBrutto.Value, newPosition.Menge, newPosition.RabattProzent), 2, MidpointRounding.AwayFromZero);
          }
          else
          {
            tableDokumentPositionenRow["Einzelpreis"] = newPosition.EinzelpreisNetto;
            tableDokumentPositionenRow["Summe"] = Math.Round(PositionsBetrag(newPosition.EinzelpreisNetto, newPosition.Menge, newPosition.RabattProzent), 2, MidpointRounding.AwayFromZero);
          }

          // Rows created by NewRow belong to no table until added, so skipping this would leave
          // the position out of the report.
          tableDokumentPositionen.Rows.Add(tableDokumentPositionenRow);
        }

        dataSet.Tables.Add(tableDokumentPositionen);
      }
      else
      {
        //DataTable Zeile
        var tableDokumentPositionenRow = tableDokumentPositionen.NewRow();
        // With no positions, a single row of empty strings and zeros still gives the table one
        // row. The zeros go into string columns as "0", except Summe, which stays a decimal.
        tableDokumentPositionenRow["Artikelbeschreibung"] = "";
        tableDokumentPositionenRow["Artikelname"] = "";
        tableDokumentPositionenRow["Artikelnummer"] = "";
        tableDokumentPositionenRow["ArtikelnummerDokument"] = "";
        tableDokumentPositionenRow["Barcode"] = "";
        tableDokumentPositionenRow["Einheit"] = "";
        tableDokumentPositionenRow["Einzelpreis"] = 0;
        tableDokumentPositionenRow["Kapitelname"] = "";
        tableDokumentPositionenRow["Kommentar"] = "";
        tableDokumentPositionenRow["Menge"] = 0;
        tableDokumentPositionenRow["MwSt"] = 0;
        tableDokumentPositionenRow["Positionsnummer"] = "";
        tableDokumentPositionenRow["Rabatt"] = "";
        tableDokumentPositionenRow["Summe"] = 0;
        tableDokumentPositionenRow["Unterkapitel"] = "";

        tableDokumentPositionenRow["Zusatzfeld1"] = "";
        tableDokumentPositionenRow["Zusatzfeld2"] = "";
        tableDokumentPositionenRow["Zusatzfeld3"] = "";
        tableDokumentPositionenRow["Zusatzfeld4"] = "";
        tableDokumentPositionenRow["Zusatzfeld5"] = "";
        tableDokumentPositionenRow["Zusatzfeld6"] = "";
        tableDokumentPositionenRow["Zusatzfeld7"] = "";
        tableDokumentPositionenRow["Zusatzfeld8"] = "";
        tableDokumentPositionenRow["Zusatzfeld9"] = "";
        tableDokumentPositionenRow["Zusatzfeld10"] = "";
        tableDokumentPositionenRow["BildPfad"] = "";
        tableDokumentPositionenRow["IsAlternativposition"] = false;

        tableDokumentPositionen.Rows.Add(tableDokumentPositionenRow);

        dataSet.Tables.Add(tableDokumentPositionen);
      }

      // The column set here is typed; amounts, IDs and surcharges are decimals and Datum is a
      // DateTime.
      var tablePayments = new DataTable();
      tablePayments.TableName = "Payments";
      tablePayments.Columns.Add("Bemerkungen");
      tablePayments.Columns.Add("Betrag", typeof(decimal));
      tablePayments.Columns.Add("Datum", typeof(DateTime));
      tablePayments.Columns.Add("ID", typeof(decimal));
      tablePayments.Columns.Add("ID_DokumentRechnung", typeof(decimal));
      tablePayments.Columns.Add("ID_KassenbuchEintrag", typeof(decimal));
      tablePayments.Columns.Add("MahnspesenVerzugszinsen", typeof(decimal));
      tablePayments.Columns.Add("Skonto", typeof(decimal));

      // payments is null both for documents that are not a DokumentRechnung and for an invoice
      // whose Payments is null. Both cases lead to the same filler row below.
      var payments = newDocument is DokumentRechnung ? ((DokumentRechnung) newDocument).Payments : null;
      if (payments != null)
      {
        // An invoice with an empty payment list still gets a filler row, so the table is never
        // empty.
        if (payments.Any())
        {
          foreach (var paym in payments)
          {
            //DataTable Zeile
            var zeile = tablePayments.NewRow();
            zeile["Bemerkungen"] = paym.Bemerkungen;
            zeile["Betrag"] = paym.Betrag;
            zeile["Datum"] = paym.Datum;
            zeile["ID"] = paym.ID;
            zeile["ID_DokumentRechnung"] = paym.ID_DokumentRechnung;
            zeile["ID_KassenbuchEintrag"] = paym.ID_KassenbuchEintrag;
            zeile["MahnspesenVerzugszinsen"] = paym.MahnspesenVerzugszinsen;
            zeile["Skonto"] = paym.Skonto;

            tablePayments.Rows.Add(zeile);
          }
        }
        else
        {
          // The filler row uses zero amounts, today's date and 1 for every ID, so all typed
          // columns hold values rather than DBNull.
          var zeile = tablePayments.NewRow();
          zeile["Bemerkungen"] = "Buchungs Kommentar";
          zeile["Betrag"] = 0;
          zeile["Datum"] = DateTime.Today;
          zeile["ID"] = 1;
          zeile["ID_DokumentRechnung"] = 1;
          zeile["ID_KassenbuchEintrag"] = 1;
          zeile["MahnspesenVerzugszinsen"] = 0;
          zeile["Skonto"] = 0;

          tablePayments.Rows.Add(zeile);
        }
      }
      else
      {
        // Same filler row as the empty-list branch, used when there is no payment collection at
        // all.
        var zeile = tablePayments.NewRow();
        zeile["Bemerkungen"] = "Buchungs Kommentar";
        zeile["Betrag"] = 0;
        zeile["Datum"] = DateTime.Today;
        zeile["ID"] = 1;
        zeile["ID_DokumentRechnung"] = 1;
        zeile["ID_KassenbuchEintrag"] = 1;
        zeile["MahnspesenVerzugszinsen"] = 0;
        zeile["Skonto"] = 0;

        tablePayments.Rows.Add(zeile);
      }

      // This adds the table built above. The variable is reassigned afterwards, but the table
      // already in the DataSet does not change.
      dataSet.Tables.Add(tablePayments);

      //
      // Daten für die bisherigen Rechnungszahlungen
      //
      if (newDocument is DokumentRechnung)
      {
        tablePayments = DbModel.DAL.Payment.GetDataTable(string.Format("ID_DokumentRechnung = {0}", newDocument.ID));
        if (tablePayments.Rows.Count == 0)
        { 
          //DataTable Zeile
          var newrow = tablePayments.NewRow();
          newrow["Betrag"] = 0;
          newrow["MahnspesenVerzugszinsen"] = 0;
          newrow["Skonto"] = 0;
          newrow["Bemerkungen"] = "";
          tablePayments.Rows.Add(newrow);
        }
      }

      //
      // Platzhalter für die bisherigen Zahlungen
      //
      var tableBisherigeZahlungen = new DataTable("BisherigeZahlungen");
      // ID and ID_PayReminderLog are declared but left unset in the single row, so they hold
      // DBNull.
      tableBisherigeZahlungen.Columns.Add("ID", typeof(int));
      tableBisherigeZahlungen.Columns.Add("ID_PayReminderLog", typeof(int));
      tableBisherigeZahlungen.Columns.Add("Betrag", typeof(decimal));
      tableBisherigeZahlungen.Columns.Add("Datum", typeof(DateTime));

      var newRow = tableBisherigeZahlungen.NewRow();
      // The only row carries a date 100 years before today and a zero amount. This table is always
      // a placeholder and never holds real payments.
      newRow["Datum"] = DateTime.Today.AddYears(-100);
      newRow["Betrag"] = 0;
      tableBisherigeZahlungen.Rows.Add(newRow);

      // Adding this table completes the three tables in the DataSet (Positionen, Payments,
      // BisherigeZahlungen) before it is handed over for binding.
      dataSet.Tables.Add(tableBisherigeZahlungen);

      //
      // List&Label für die Grafikausgabe setzen
      //
      _ll.SetDataBinding(dataSet);
    }
    #endregion Private
    #endregion Methoden
  }
}
