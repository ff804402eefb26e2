/*
 * Builds the DataTables for a sales statistics view: daily, monthly and yearly revenue with
 * incoming and outgoing payments, document lists, payment lists, open items, and revenue per
 * article, category and customer. Each Create or Erstelle method fills a SQL template with dates,
 * ids or an escaped group name, runs it through DalBase, stores a copy in a backing field and
 * afterwards calls MainView.Instance with a view key. Properties return that field, or a lazily
 * built placeholder or default query result until then. Helpers merge sorted query rows into full
 * calendar series, adding zero rows for days, months or years without data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using WelleNex.DbModel;
using WelleNex.DbModel.DAL;
using WelleNex.DbModel.TableDescription;
using WelleNex.ExceptionHandler;
using WelleNex.Einstellungen;
using Customer = WelleNex.DbModel.TableDescription.Customer;
using Eingangsrechnung = WelleNex.DbModel.TableDescription.Eingangsrechnung;
using EingangsrechnungPosition = WelleNex.DbModel.TableDescription.EingangsrechnungPosition;
using EingangsrechnungRechnungsart = WelleNex.DbModel.TableDescription.EingangsrechnungRechnungsart;
using EingangsrechnungSkonto = WelleNex.DbModel.TableDescription.EingangsrechnungSkonto;
using EingangsrechnungZahlung = WelleNex.DbModel.TableDescription.EingangsrechnungZahlung;
using Product = WelleNex.DbModel.TableDescription.Product;

namespace WelleNex.Apps.SalesStatistics
{
    public class UmsatzstatistikManager
    {
        /// <summary>
        /// Daily net and gross revenue between the dates put into {0} and {1}. Invoices with a null
        /// Datum are counted on the current date via iif(isnull(...),Now(),...), and those with
        /// Status 2 are left out. DateValue drops the time of day, and the rows come back in
        /// ascending day order, which CreateTagesuebersicht relies on when it consumes them from
        /// the front.
        /// </summary>
        private const string SqlAbfrageUmsatzTagesuebersichtUmsatz = "SELECT DateValue(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) AS Datum, Sum(DokumentRechnung.SummeNetto) AS UmsatzNetto, Sum(DokumentRechnung.SummeBrutto) AS UmsatzBrutto FROM DokumentRechnung WHERE (((DokumentRechnung.Status)<>2) AND ((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]))>=#{0}#) AND ((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]))<=#{1}#)) GROUP BY DateValue(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) ORDER BY DateValue(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) ;";
        /// <summary>
        /// Incoming payments from Payment summed per day for the same {0}..{1} window, ascending,
        /// with the sum in column Eingaenge. Unlike the revenue query there is no status filter and
        /// no substitute for a missing date.
        /// </summary>
        private const string SqlAbfrageUmsatzTagesuebersichtEingaenge = "SELECT DateValue(Payment.Datum) AS Datum, Sum(Payment.Betrag) AS Eingaenge FROM Payment WHERE (((Payment.Datum)>=#{0}#) AND ((Payment.Datum)<=#{1}#)) GROUP BY DateValue(Payment.Datum) ORDER BY DateValue(Payment.Datum) ;";
        /// <summary>
        /// Outgoing payments from EingangsrechnungZahlung summed per day, ascending, with the sum
        /// in column Ausgaenge; merged into the daily table alongside the two queries above.
        /// </summary>
        private const string SqlAbfrageUmsatzTagesuebersichtAusgaenge = "SELECT DateValue(EingangsrechnungZahlung.Datum) AS Datum, Sum(EingangsrechnungZahlung.Betrag) AS Ausgaenge FROM EingangsrechnungZahlung WHERE (((EingangsrechnungZahlung.Datum)>=#{0}#) AND ((EingangsrechnungZahlung.Datum)<=#{1}#)) GROUP BY DateValue(EingangsrechnungZahlung.Datum) ORDER BY DateValue(EingangsrechnungZahlung.Datum) ;";
        /// <summary>
        /// All-time yearly revenue keyed by Year(...) in a column named Datum.
        /// CreateJahresuebersicht turns that value back into a date with the pattern yyyy, so the
        /// column must render as a four-digit year such as 2023.
        /// </summary>
        private const string SqlAbfrageUmsatzJahresuebersichtUmsatz = "SELECT Year(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) AS Datum, Sum(DokumentRechnung.SummeNetto) AS UmsatzNetto, Sum(DokumentRechnung.SummeBrutto) AS UmsatzBrutto FROM DokumentRechnung WHERE (((DokumentRechnung.Status)<>2)) GROUP BY Year(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) ORDER BY Year(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) ;";
        /// <summary>
        /// Yearly incoming payments without a date window, ascending, so the first row holds the
        /// earliest year, which CreateJahresuebersicht uses when choosing where the series starts.
        /// </summary>
        private const string SqlAbfrageUmsatzJahresuebersichtEingaenge = "SELECT Year(Payment.Datum) AS Datum, Sum(Payment.Betrag) AS Eingaenge FROM Payment GROUP BY Year(Payment.Datum) ORDER BY Year(Payment.Datum) ;";
        /// <summary>
        /// Yearly outgoing payments, the third input to CreateJahresuebersicht; rows are consumed
        /// in the same ascending order as the other two.
        /// </summary>
        private const string SqlAbfrageUmsatzJahresuebersichtAusgaenge = "SELECT Year(EingangsrechnungZahlung.Datum) AS Datum, Sum(EingangsrechnungZahlung.Betrag) AS Ausgaenge FROM EingangsrechnungZahlung GROUP BY Year(EingangsrechnungZahlung.Datum)  ORDER BY Year(EingangsrechnungZahlung.Datum) ;";
        /// <summary>
        /// All-time monthly revenue keyed by Format(...,'yyyy-mm') text. CreateMonatsuebersicht
        /// parses this key with the .NET pattern yyyy-MM, so both sides have to produce the same
        /// form, for example 2023-04; changing either format breaks the month matching.
        /// </summary>
        private const string SqlAbfrageUmsatzMonatsuebersichtUmsatz = "SELECT Format(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]),'yyyy-mm') AS Datum, Sum(DokumentRechnung.SummeNetto) AS UmsatzNetto, Sum(DokumentRechnung.SummeBrutto) AS UmsatzBrutto FROM DokumentRechnung WHERE (((DokumentRechnung.Status)<>2)) GROUP BY Format(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]),'yyyy-mm') ORDER BY Format(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]),'yyyy-mm') ;";
        /// <summary>
        /// Monthly incoming payments with the same text key; ordering by that text equals
        /// chronological order because the year comes first and the month has two digits.
        /// </summary>
        private const string SqlAbfrageUmsatzMonatsuebersichtEingaenge = "SELECT Format(Payment.Datum,'yyyy-mm') AS Datum, Sum(Payment.Betrag) AS Eingaenge FROM Payment GROUP BY Format(Payment.Datum,'yyyy-mm') ORDER BY Format(Payment.Datum,'yyyy-mm') ;";
        /// <summary>
        /// Monthly outgoing payments, keyed and ordered like the two monthly queries above.
        /// </summary>
        private const string SqlAbfrageUmsatzMonatsuebersichtAusgaenge = "SELECT Format(EingangsrechnungZahlung.Datum,'yyyy-mm') AS Datum, Sum(EingangsrechnungZahlung.Betrag) AS Ausgaenge FROM EingangsrechnungZahlung GROUP BY Format(EingangsrechnungZahlung.Datum,'yyyy-mm') ORDER BY Format(EingangsrechnungZahlung.Datum,'yyyy-mm') ;";
        /// <summary>
        /// Payments made on incoming invoices whose invoice type has Geldverkehr 0, newest payment
        /// first; loaded once by DokumenteAlleAusgaenge as the list returned before a date range is
        /// chosen.
        /// </summary>
        private const string SqlDokumenteAusgaenge = "SELECT Eingangsrechnung.ID AS ID_Eingangsrechnung, EingangsrechnungZahlung.Datum, EingangsrechnungZahlung.Betrag, EingangsrechnungZahlung.Konto FROM EingangsrechnungZahlung INNER JOIN (EingangsrechnungRechnungsart INNER JOIN Eingangsrechnung ON EingangsrechnungRechnungsart.ID = Eingangsrechnung.ID_EingangsrechnungRechnungsart) ON EingangsrechnungZahlung.ID_Eingangsrechnung = Eingangsrechnung.ID WHERE (((EingangsrechnungRechnungsart.Geldverkehr)=0)) ORDER BY EingangsrechnungZahlung.Datum DESC;";
        /// <summary>
        /// Every Payment row with its date and amount, oldest first; read once by
        /// DokumenteEingaenge.
        /// </summary>
        private const string SqlDokumenteEingaenge = "SELECT Payment.Datum AS Datum, Payment.Betrag AS Betrag FROM Payment ORDER BY Payment.Datum ASC;";
        /// <summary>
        /// Incoming invoices with their type name and Geldverkehr flag, limited by the VorlageName
        /// condition and sorted by Buchungsnummer then invoice date;
        /// DokumenteAlleEingangsrechnungen uses it as the unfiltered list.
        /// </summary>
        private const string SqlDokumenteAlleEingangsrechnungen = "SELECT Eingangsrechnung.ID, Eingangsrechnung.Buchungsnummer, EingangsrechnungRechnungsart.Name AS Art, EingangsrechnungRechnungsart.Geldverkehr, Eingangsrechnung.Rechnungssteller, Eingangsrechnung.Rechnungsnummer, Eingangsrechnung.DatumRechnung, Eingangsrechnung.DatumFaelligkeit, Eingangsrechnung.Kommentar, Eingangsrechnung.Bezahlt, Eingangsrechnung.BetragNetto, Eingangsrechnung.BetragBrutto FROM EingangsrechnungRechnungsart INNER JOIN Eingangsrechnung ON EingangsrechnungRechnungsart.ID = Eingangsrechnung.ID_EingangsrechnungRechnungsart WHERE (((Eingangsrechnung.VorlageName)='')) ORDER BY Eingangsrechnung.Buchungsnummer, Eingangsrechnung.DatumRechnung;";
        /// <summary>
        /// Payments booked against outgoing invoices whose invoice date, or the current date when
        /// it is null, lies between {0} and {1}, sorted by invoice id.
        /// Payment.MahnspesenVerzugszinsen comes back as Mahnspesen and Payment.Skonto as
        /// Verzugszinsen, the column names the DokumenteAusgangsrechnungenEingaenge placeholder
        /// also uses.
        /// </summary>
        private const string SqlDokumenteAusgangsrechnungenEingaenge = "SELECT Payment.ID_DokumentRechnung AS REID, Payment.Datum, Payment.Betrag, Payment.MahnspesenVerzugszinsen AS Mahnspesen, Payment.Skonto AS Verzugszinsen, Payment.Bemerkungen FROM Payment INNER JOIN DokumentRechnung ON Payment.ID_DokumentRechnung = DokumentRechnung.ID WHERE (((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{0}# And #{1}#)) ORDER BY Payment.ID_DokumentRechnung;";
        /// <summary>
        /// Incoming invoices dated between {0} and {1}, newest booking number first.
        /// Rechnungssteller is derived in order: customer Firma, Vorname and Nachname joined by
        /// spaces when ID_Customer is above 0, else the carrier name when ID_Carrier is above 0,
        /// else the distributor name when ID_Distributor is above 0, else the stored free-text
        /// Rechnungssteller. The LEFT JOINs keep invoices that link to none of the three.
        /// </summary>
        private const string SqlDokumenteEingangsrechnungen = "SELECT Eingangsrechnung.ID, Eingangsrechnung.Buchungsnummer, EingangsrechnungRechnungsart.Name AS Art, EingangsrechnungRechnungsart.Geldverkehr, Eingangsrechnung.Rechnungsnummer, IIf([Eingangsrechnung].[ID_Customer]>0,([Customer].[Firma] + ' ' + [Customer].[Vorname] + ' ' + [Customer].[Nachname]),IIf([Eingangsrechnung].[ID_Carrier]>0,[Carrier].[Name],IIf([Eingangsrechnung].[ID_Distributor]>0,[Distributor].[Name],[Eingangsrechnung].[Rechnungssteller]))) AS Rechnungssteller, Eingangsrechnung.DatumRechnung, Eingangsrechnung.DatumFaelligkeit, Eingangsrechnung.Kommentar, Eingangsrechnung.Bezahlt, Eingangsrechnung.BetragNetto, Eingangsrechnung.BetragBrutto FROM (((EingangsrechnungRechnungsart INNER JOIN Eingangsrechnung ON EingangsrechnungRechnungsart.ID = Eingangsrechnung.ID_EingangsrechnungRechnungsart) LEFT JOIN Customer ON Eingangsrechnung.ID_Customer = Customer.ID) LEFT JOIN Carrier ON Eingangsrechnung.ID_Carrier = Carrier.ID) LEFT JOIN Distributor ON Eingangsrechnung.ID_Distributor = Distributor.ID WHERE (((Eingangsrechnung.DatumRechnung) Between #{0}# And #{1}#)) ORDER BY Eingangsrechnung.Buchungsnummer DESC , Eingangsrechnung.DatumRechnung DESC;";
        /// <summary>
        /// Payments on incoming invoices whose invoice date, not payment date, lies in the range,
        /// newest payment first; becomes DokumenteAusgaenge in CreateDokumenteEingangsrechnungen.
        /// </summary>
        private const string SqlDokumenteEingangsrechnungenAusgaenge = "SELECT EingangsrechnungZahlung.ID_Eingangsrechnung, EingangsrechnungZahlung.Datum, EingangsrechnungZahlung.Betrag, EingangsrechnungZahlung.Konto FROM Eingangsrechnung INNER JOIN EingangsrechnungZahlung ON Eingangsrechnung.ID = EingangsrechnungZahlung.ID_Eingangsrechnung WHERE (((Eingangsrechnung.DatumRechnung) Between #{0}# And #{1}#)) ORDER BY EingangsrechnungZahlung.Datum DESC;";
        /// <summary>
        /// Open items: invoices with Status 3 whose date, or now when null, lies between {0} and
        /// {1}. The GROUP BY over number, reminder status, date, customer name and open amount
        /// merges invoices that agree on all of these and sums their gross totals into
        /// Rechnungsbetrag.
        /// </summary>
        private const string SqlAbfrageZahlungenOffenePostenDatum = "SELECT DokumentRechnung.Betreff AS Rechnungsnummer, DokumentRechnung.MahnStatus, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) AS Datum, DokumentRechnung.KundeName, Sum(DokumentRechnung.SummeBrutto) AS Rechnungsbetrag, DokumentRechnung.OffeneBetrag FROM DokumentRechnung WHERE (((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{0}# And #{1}#) AND ((DokumentRechnung.Status)=3)) GROUP BY DokumentRechnung.Betreff, DokumentRechnung.MahnStatus, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]), DokumentRechnung.KundeName, DokumentRechnung.OffeneBetrag;";
        /// <summary>
        /// Same as the dated open-items query, further limited to the customer id placed in {2}.
        /// </summary>
        private const string SqlAbfrageZahlungenOffenePostenDatumKunde = "SELECT DokumentRechnung.Betreff AS Rechnungsnummer, DokumentRechnung.MahnStatus, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) AS Datum, DokumentRechnung.KundeName, Sum(DokumentRechnung.SummeBrutto) AS Rechnungsbetrag, DokumentRechnung.OffeneBetrag FROM DokumentRechnung WHERE (((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{0}# And #{1}#) AND ((DokumentRechnung.Status)=3) AND ((DokumentRechnung.ID_Customer)={2})) GROUP BY DokumentRechnung.Betreff, DokumentRechnung.MahnStatus, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]), DokumentRechnung.KundeName, DokumentRechnung.OffeneBetrag;";
        /// <summary>
        /// Open items with Status 3 for the customer id in {0}, without a date window.
        /// </summary>
        private const string SqlAbfrageZahlungenOffenePostenKunde = "SELECT DokumentRechnung.Betreff AS Rechnungsnummer, DokumentRechnung.MahnStatus, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) AS Datum, DokumentRechnung.KundeName, Sum(DokumentRechnung.SummeBrutto) AS Rechnungsbetrag, DokumentRechnung.OffeneBetrag FROM DokumentRechnung WHERE (((DokumentRechnung.Status)=3) AND ((DokumentRechnung.ID_Customer)={0})) GROUP BY DokumentRechnung.Betreff, DokumentRechnung.MahnStatus, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]), DokumentRechnung.KundeName, DokumentRechnung.OffeneBetrag;";
        /// <summary>
        /// All open items with Status 3; used by the ZahlungenOffenePosten getter and by the
        /// parameterless CreateZahlungenOffenePosten.
        /// </summary>
        private const string SqlAbfrageZahlungenOffenePosten = "SELECT DokumentRechnung.Betreff AS Rechnungsnummer, DokumentRechnung.MahnStatus, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) AS Datum, DokumentRechnung.KundeName, Sum(DokumentRechnung.SummeBrutto) AS Rechnungsbetrag, DokumentRechnung.OffeneBetrag FROM DokumentRechnung WHERE (((DokumentRechnung.Status)=3)) GROUP BY DokumentRechnung.Betreff, DokumentRechnung.MahnStatus, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]), DokumentRechnung.KundeName, DokumentRechnung.OffeneBetrag;";
        /// <summary>
        /// Received payments joined to their invoices with status, subject and customer name,
        /// newest payment first; the three variants below add a payment-date window, a customer id,
        /// or both.
        /// </summary>
        private const string ZahlungenEingaengeSqlAbfrage = "SELECT Payment.Datum AS ZahlungsDatum, DokumentRechnung.Status AS RechnungsStatus, DokumentRechnung.Betreff, DokumentRechnung.KundeName, Payment.Betrag, Payment.MahnspesenVerzugszinsen, Payment.Skonto, Payment.Bemerkungen FROM DokumentRechnung INNER JOIN Payment ON DokumentRechnung.ID = Payment.ID_DokumentRechnung ORDER BY Payment.Datum DESC;";
        /// <summary>
        /// Received payments whose Payment.Datum lies between {0} and {1}; the window applies to
        /// the payment date, not the invoice date.
        /// </summary>
        private const string ZahlungenEingaengeSqlAbfrageDatum = "SELECT Payment.Datum AS ZahlungsDatum, DokumentRechnung.Status AS RechnungsStatus, DokumentRechnung.Betreff, DokumentRechnung.KundeName, Payment.Betrag, Payment.MahnspesenVerzugszinsen, Payment.Skonto, Payment.Bemerkungen FROM DokumentRechnung INNER JOIN Payment ON DokumentRechnung.ID = Payment.ID_DokumentRechnung WHERE (((Payment.Datum) Between #{0}# And #{1}#)) ORDER BY Payment.Datum DESC;";
        /// <summary>
        /// Received payments on invoices of the customer id in {0}.
        /// </summary>
        private const string ZahlungenEingaengeSqlAbfrageKunde = "SELECT Payment.Datum AS ZahlungsDatum, DokumentRechnung.Status AS RechnungsStatus, DokumentRechnung.Betreff, DokumentRechnung.KundeName, Payment.Betrag, Payment.MahnspesenVerzugszinsen, Payment.Skonto, Payment.Bemerkungen FROM DokumentRechnung INNER JOIN Payment ON DokumentRechnung.ID = Payment.ID_DokumentRechnung WHERE (((DokumentRechnung.ID_Customer)={0})) ORDER BY Payment.Datum DESC;";
        /// <summary>
        /// Received payments in the {0}..{1} window for customer {2}; this variant also returns
        /// ID_Customer as an extra column.
        /// </summary>
        private const string ZahlungenEingaengeSqlAbfrageDatumKunde = "SELECT Payment.Datum AS ZahlungsDatum, DokumentRechnung.Status AS RechnungsStatus, DokumentRechnung.Betreff, DokumentRechnung.KundeName, Payment.Betrag, Payment.MahnspesenVerzugszinsen, Payment.Skonto, Payment.Bemerkungen, DokumentRechnung.ID_Customer FROM DokumentRechnung INNER JOIN Payment ON DokumentRechnung.ID = Payment.ID_DokumentRechnung WHERE (((Payment.Datum) Between #{0}# And #{1}#) AND ((DokumentRechnung.ID_Customer)={2})) ORDER BY Payment.Datum DESC;";
        /// <summary>
        /// Outgoing payments above 0 with their invoice type, booking and invoice numbers and a
        /// Rechnungssteller derived as in SqlDokumenteEingangsrechnungen, newest first. The three
        /// variants below add a payment-date window, an exact match on the three link ids, or both.
        /// </summary>
        private const string ZahlungenAusgaengeSqlAbfrage = "SELECT EingangsrechnungZahlung.Datum, EingangsrechnungZahlung.Konto AS Zahlart, EingangsrechnungZahlung.Betrag, EingangsrechnungRechnungsart.Name AS Typ, EingangsrechnungRechnungsart.Geldverkehr, Eingangsrechnung.Buchungsnummer, Eingangsrechnung.Rechnungsnummer, IIf([Eingangsrechnung].[ID_Customer]>0,([Customer].[Firma]+' '+[Customer].[Vorname]+' '+[Customer].[Nachname]),IIf([Eingangsrechnung].[ID_Carrier]>0,[Carrier].[Name],IIf([Eingangsrechnung].[ID_Distributor]>0,[Distributor].[Name],[Eingangsrechnung].[Rechnungssteller]))) AS Rechnungssteller FROM EingangsrechnungZahlung INNER JOIN ((((EingangsrechnungRechnungsart INNER JOIN Eingangsrechnung ON EingangsrechnungRechnungsart.ID = Eingangsrechnung.ID_EingangsrechnungRechnungsart) LEFT JOIN Customer ON Eingangsrechnung.ID_Customer = Customer.ID) LEFT JOIN Carrier ON Eingangsrechnung.ID_Carrier = Carrier.ID) LEFT JOIN Distributor ON Eingangsrechnung.ID_Distributor = Distributor.ID) ON EingangsrechnungZahlung.ID_Eingangsrechnung = Eingangsrechnung.ID WHERE EingangsrechnungZahlung.Betrag > 0 ORDER BY EingangsrechnungZahlung.Datum DESC , Eingangsrechnung.Buchungsnummer DESC;";
        /// <summary>
        /// Outgoing payments above 0 whose payment date lies between {0} and {1}.
        /// </summary>
        private const string ZahlungenAusgaengeSqlAbfrageDatum = "SELECT EingangsrechnungZahlung.Datum, EingangsrechnungZahlung.Konto AS Zahlart, EingangsrechnungZahlung.Betrag, EingangsrechnungRechnungsart.Name AS Typ, EingangsrechnungRechnungsart.Geldverkehr, Eingangsrechnung.Buchungsnummer, Eingangsrechnung.Rechnungsnummer, IIf([Eingangsrechnung].[ID_Customer]>0,([Customer].[Firma]+' '+[Customer].[Vorname]+' '+[Customer].[Nachname]),IIf([Eingangsrechnung].[ID_Carrier]>0,[Carrier].[Name],IIf([Eingangsrechnung].[ID_Distributor]>0,[Distributor].[Name],[Eingangsrechnung].[Rechnungssteller]))) AS Rechnungssteller FROM EingangsrechnungZahlung INNER JOIN ((((EingangsrechnungRechnungsart INNER JOIN Eingangsrechnung ON EingangsrechnungRechnungsart.ID = Eingangsrechnung.ID_EingangsrechnungRechnungsart) LEFT JOIN Customer ON Eingangsrechnung.ID_Customer = Customer.ID) LEFT JOIN Carrier ON Eingangsrechnung.ID_Carrier = Carrier.ID) LEFT JOIN Distributor ON Eingangsrechnung.ID_Distributor = Distributor.ID) ON EingangsrechnungZahlung.ID_Eingangsrechnung = Eingangsrechnung.ID WHERE (((EingangsrechnungZahlung.Datum) Between #{0}# And #{1}#)) AND EingangsrechnungZahlung.Betrag > 0 ORDER BY EingangsrechnungZahlung.Datum DESC , Eingangsrechnung.Buchungsnummer DESC;";
        /// <summary>
        /// Outgoing payments filtered by exact equality on ID_Carrier {0}, ID_Distributor {1} and
        /// ID_Customer {2}. Callers put the chosen id in one slot and 0 in the other two, so only
        /// invoices whose other two links are 0 match; carrier 7, for example, becomes ID_Carrier =
        /// 7 AND ID_Distributor = 0 AND ID_Customer = 0.
        /// </summary>
        private const string ZahlungenAusgaengeSqlAbfrageEinzeln = "SELECT EingangsrechnungZahlung.Datum, EingangsrechnungZahlung.Konto AS Zahlart, EingangsrechnungZahlung.Betrag, EingangsrechnungRechnungsart.Name AS Typ, EingangsrechnungRechnungsart.Geldverkehr, Eingangsrechnung.Buchungsnummer, Eingangsrechnung.Rechnungsnummer, IIf([Eingangsrechnung].[ID_Customer]>0,([Customer].[Firma]+' '+[Customer].[Vorname]+' '+[Customer].[Nachname]),IIf([Eingangsrechnung].[ID_Carrier]>0,[Carrier].[Name],IIf([Eingangsrechnung].[ID_Distributor]>0,[Distributor].[Name],[Eingangsrechnung].[Rechnungssteller]))) AS Rechnungssteller FROM EingangsrechnungZahlung INNER JOIN ((((EingangsrechnungRechnungsart INNER JOIN Eingangsrechnung ON EingangsrechnungRechnungsart.ID = Eingangsrechnung.ID_EingangsrechnungRechnungsart) LEFT JOIN Customer ON Eingangsrechnung.ID_Customer = Customer.ID) LEFT JOIN Carrier ON Eingangsrechnung.ID_Carrier = Carrier.ID) LEFT JOIN Distributor ON Eingangsrechnung.ID_Distributor = Distributor.ID) ON EingangsrechnungZahlung.ID_Eingangsrechnung = Eingangsrechnung.ID WHERE (((Eingangsrechnung.ID_Carrier) = {0}) AND ((Eingangsrechnung.ID_Distributor)={1}) AND ((Eingangsrechnung.ID_Customer) = {2})) AND EingangsrechnungZahlung.Betrag > 0 ORDER BY EingangsrechnungZahlung.Datum DESC , Eingangsrechnung.Buchungsnummer DESC;";
        /// <summary>
        /// Combines the id filter of the previous query with a payment-date window; the dates go
        /// into {3} and {4} because {0} to {2} stay the carrier, distributor and customer slots.
        /// </summary>
        private const string ZahlungenAusgaengeSqlAbfrageDatumEinzeln = "SELECT EingangsrechnungZahlung.Datum, EingangsrechnungZahlung.Konto AS Zahlart, EingangsrechnungZahlung.Betrag, EingangsrechnungRechnungsart.Name AS Typ, EingangsrechnungRechnungsart.Geldverkehr, Eingangsrechnung.Buchungsnummer, Eingangsrechnung.Rechnungsnummer, IIf([Eingangsrechnung].[ID_Customer]>0,([Customer].[Firma]+' '+[Customer].[Vorname]+' '+[Customer].[Nachname]),IIf([Eingangsrechnung].[ID_Carrier]>0,[Carrier].[Name],IIf([Eingangsrechnung].[ID_Distributor]>0,[Distributor].[Name],[Eingangsrechnung].[Rechnungssteller]))) AS Rechnungssteller FROM EingangsrechnungZahlung INNER JOIN ((((EingangsrechnungRechnungsart INNER JOIN Eingangsrechnung ON EingangsrechnungRechnungsart.ID = Eingangsrechnung.ID_EingangsrechnungRechnungsart) LEFT JOIN Customer ON Eingangsrechnung.ID_Customer = Customer.ID) LEFT JOIN Carrier ON Eingangsrechnung.ID_Carrier = Carrier.ID) LEFT JOIN Distributor ON Eingangsrechnung.ID_Distributor = Distributor.ID) ON EingangsrechnungZahlung.ID_Eingangsrechnung = Eingangsrechnung.ID WHERE ((EingangsrechnungZahlung.Datum) Between #{3}# And #{4}#) AND ((Eingangsrechnung.ID_Carrier) = {0}) AND ((Eingangsrechnung.ID_Distributor)={1}) AND ((Eingangsrechnung.ID_Customer) = {2}) AND EingangsrechnungZahlung.Betrag > 0 ORDER BY EingangsrechnungZahlung.Datum DESC , Eingangsrechnung.Buchungsnummer DESC;";
        /// <summary>
        /// Invoices other than Status 2 with their payments; the RIGHT JOIN keeps invoices without
        /// any payment, whose Betrag then comes back null. The date window sits in HAVING over the
        /// grouped invoice date, so it filters after grouping.
        /// </summary>
        private const string SqlAbfrageUVASollRechnungen = "SELECT DokumentRechnung.ID AS InvoiceID, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) AS InDatum, DokumentRechnung.OffeneBetrag AS InOffeneBetrag, Payment.Betrag, DokumentRechnung.KundeName AS InKndFirma, DokumentRechnung.Betreff AS InBetreff, DokumentRechnung.SummeNetto AS InGesSumNetto, DokumentRechnung.SummeBrutto AS InGesSumBrutto, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) FROM Payment RIGHT JOIN DokumentRechnung ON Payment.ID_DokumentRechnung = DokumentRechnung.ID WHERE (((DokumentRechnung.Status)<>2)) GROUP BY DokumentRechnung.ID, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]), DokumentRechnung.OffeneBetrag, Payment.Betrag, DokumentRechnung.KundeName, DokumentRechnung.Betreff, DokumentRechnung.SummeNetto, DokumentRechnung.SummeBrutto, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) HAVING (((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{0}# And #{1}#));";
        /// <summary>
        /// Invoice positions with net amount and VAT rate, joined to an UmsatzstatistikUvaRechnung
        /// row where one exists; the RIGHT JOIN keeps positions without such a row, with null UVA
        /// columns.
        /// </summary>
        private const string SqlAbfrageUVASollRechnungenPositionen = "SELECT DokumentRechnung.ID AS InvoiceID, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) AS InDatum, DokumentRechnung.SummeNetto AS InGesSumNetto, DokumentRechnung.Status AS InMahnStatus, DokumentRechnungPosition.ID_Product AS ProdID, DokumentRechnungPosition.Artikelname AS ProdArtikelname, DokumentRechnungPosition.SummeNetto AS ProdNetto, DokumentRechnungPosition.MwStProzent AS ProdMwSt, UmsatzstatistikUvaRechnung.ID AS UvaRechnungID, DokumentRechnungPosition.ID AS PositionID, UmsatzstatistikUvaRechnung.Status AS UvaRechnungStatus, UmsatzstatistikUvaRechnung.ID AS UVAID FROM UmsatzstatistikUvaRechnung RIGHT JOIN (DokumentRechnungPosition INNER JOIN DokumentRechnung ON DokumentRechnungPosition.ID_DokumentRechnung = DokumentRechnung.ID) ON UmsatzstatistikUvaRechnung.ID_DokumentRechnungPosition = DokumentRechnungPosition.ID WHERE (((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{0}# And #{1}#) AND ((DokumentRechnung.Status)<>2));";
        private const string SqlAbfrageUVASollEingaenge = "ToDo";
        private const string SqlAbfrageUVASollEingaengePositionen = "ToDo";
        private const string SqlAbfrageUVAIstRechnungen = "ToDo";
        private const string SqlAbfrageUVAIstRechnungenPositionen = "ToDo";
        private const string SqlAbfrageUVAIstEingaenge = "ToDo";
        private const string SqlAbfrageUVAIstEingaengePositionen = "ToDo";

        /// <summary>
        /// Backing fields for the public tables. Null means the table has not been built, which
        /// lets each getter create a placeholder or run its default query on first access; the
        /// Create and Erstelle methods overwrite them with query results.
        /// </summary>
        private DataTable _umsatzjahresuebersicht;
        private DataTable _umsatzmonatsuebersicht;
        private DataTable _umsatztagesuebersicht;
        /// <summary>
        /// The Alle fields hold unfiltered lists; _dokumenteAusgaenge and
        /// _dokumenteEingangsrechnungen hold the date-filtered ones, and their getters fall back to
        /// the unfiltered lists while they are still null.
        /// </summary>
        private DataTable _dokumenteAlleAusgaenge;
        private DataTable _dokumenteAlleEingangsrechnungen;
        private DataTable _dokumenteAngebote;
        private DataTable _dokumenteAuftraege;
        private DataTable _dokumenteAusgaenge;
        private DataTable _dokumenteAusgangsrechnungen;
        private DataTable _dokumenteAusgangsrechnungenEingaenge;
        private DataTable _dokumenteBestellungen;
        private DataTable _dokumenteEingaenge;
        private DataTable _dokumenteEingangsrechnungen;
        private DataTable _dokumenteGutschriften;
        private DataTable _dokumenteLieferscheine;
        private DataTable _zahlungenausgaenge;
        private DataTable _zahlungeneingaenge;
        private DataTable _zahlungenoffeneposten;
        private DataTable _artikel;
        private DataTable _artikelDieBesten;
        private DataTable _artikelprokunde;
        private DataTable _kunden;
        private DataTable _kundenDieBesten;

        /// <summary>
        /// Runs once, before the first use of the type, and creates the object Instance returns.
        /// The instance field initializers, including the SQL strings assembled from
        /// GetArtikelNetto and GetArtikelBrutto, run as part of that construction.
        /// </summary>
        static UmsatzstatistikManager()
        {
            Instance = new UmsatzstatistikManager();
        }

        /// <summary>
        /// The setter is private, and inside this class only the static constructor assigns it.
        /// </summary>
        public static UmsatzstatistikManager Instance { get; private set; }

        /// <summary>
        /// The Erstelle methods take parameters with these same names, which shadow the properties
        /// inside them, so those methods work with the argument passed rather than with these
        /// values.
        /// </summary>
        public Product SelectedProduct { get; set; }
        public Customer SelectedCustomer { get; set; }

        /// <summary>
        /// Turns a month series sorted ascending by Year and Month into one row per calendar month
        /// from its oldest month up to the current month, adding zero rows for gaps. The loop walks
        /// backwards from today: for month today minus i, the last remaining input row is taken if
        /// it matches, then the first, otherwise a row with Year, Month and zero UmsatzNetto and
        /// UmsatzBrutto is added. Matched rows are removed from the input, so the caller's table is
        /// changed.
        /// </summary>
        private static DataTable CheckTable(DataTable tableToCheck)
        {
            // An empty input has no first or last row to read Year and Month from, so it is
            // returned untouched.
            if (tableToCheck.Rows.Count == 0)
            {
                return tableToCheck;
            }

            // Months from the oldest and from the newest row to today, each counted inclusively;
            // the larger is the series length. Example with today in March 2024, first row 2023-12
            // and last row 2024-02: 4 and 2, so 4 months, 2023-12 to 2024-03.
            int monthdifference =
                Math.Max(
                    MonthDifference(DateTime.Today,
                        new DateTime(Convert.ToInt32(tableToCheck.Rows[0]["Year"]),
                            Convert.ToInt32(tableToCheck.Rows[0]["Month"]),
                            1)),
                    MonthDifference(DateTime.Today,
                        new DateTime(Convert.ToInt32(tableToCheck.Rows[tableToCheck.Rows.Count - 1]["Year"]),
                            Convert.ToInt32(tableToCheck.Rows[tableToCheck.Rows.Count - 1]["Month"]),
                            1)));

            // When the row count already equals the month span the table is treated as having no
            // gaps and is returned unchanged and unsorted.
            if (tableToCheck.Rows.Count == monthdifference)
            {
                return tableToCheck;
            }

            // Clone copies the column schema without rows; the result is assembled in this copy.
            var tableCheck = tableToCheck.Clone();
            try
            {
                // Trace with rows 2023-12 and 2024-02 and today in March 2024: i=0 adds a zero row
                // for 2024-03, i=1 takes 2024-02, i=2 adds a zero row for 2024-01, i=3 takes
                // 2023-12. Input rows that match none of these months are not copied and drop out.
                for (var i = 0; i < monthdifference; i++)
                {
                    DataRow newRow;

                    // Checking the last row first fits the backward walk: with ascending input the
                    // newest unconsumed row sits at the end.
                    if (Convert.ToInt32(tableToCheck.Rows[tableToCheck.Rows.Count - 1]["Month"]) ==
                        DateTime.Today.AddMonths(-i).Month)
                    {
                        if (Convert.ToInt32(tableToCheck.Rows[tableToCheck.Rows.Count - 1]["Year"]) ==
                            DateTime.Today.AddMonths(-i).Year)
                        {
                            newRow = tableCheck.NewRow();
                            for (var j = 0; j < tableCheck.Columns.Count; j++)
                            {
                                newRow[j] = tableToCheck.Rows[tableToCheck.Rows.Count - 1][j];
                            }

                            tableCheck.Rows.Add(newRow);
                            // Removing the consumed row moves the next newer candidate into the
                            // last position for the following month.
                            tableToCheck.Rows.RemoveAt(tableToCheck.Rows.Count - 1);

                            continue;
                        }
                    }

                    DataRow newRow2;

                    // The oldest remaining row is tried when the newest does not match this month.
                    if (Convert.ToInt32(tableToCheck.Rows[0]["Month"]) == DateTime.Today.AddMonths(-i).Month)
                    {
                        if (Convert.ToInt32(tableToCheck.Rows[0]["Year"]) == DateTime.Today.AddMonths(-i).Year)
                        {
                            newRow2 = tableCheck.NewRow();
                            for (var j = 0; j < tableCheck.Columns.Count; j++)
                            {
                                newRow2[j] = tableToCheck.Rows[0][j];
                            }

                            tableCheck.Rows.Add(newRow2);
                            tableToCheck.Rows.RemoveAt(0);

                            continue;
                        }
                    }


                    // No input row for this month, so a gap row is added with zero amounts;
                    // columns such as Name or Anzahl stay empty in it.
                    var newRowOutOfScope = tableCheck.NewRow();
                    newRowOutOfScope["Year"] = DateTime.Today.AddMonths(-i).Year;
                    newRowOutOfScope["Month"] = DateTime.Today.AddMonths(-i).Month;
                    newRowOutOfScope["UmsatzNetto"] = 0;
                    newRowOutOfScope["UmsatzBrutto"] = 0;
                    tableCheck.Rows.Add(newRowOutOfScope);
                }
            }
            catch (Exception ex)
            {
                // Errors during the merge are reported, and the rows gathered so far are still
                // sorted and returned.
                ExceptionHandler.Handler.HandleException("UmsatzstatistikManager - CheckTable", ex, true);
            }

            // Rows were added newest first; sorting the default view on Year and Month and copying
            // it with ToTable returns them oldest first.
            tableCheck.DefaultView.Sort = "Year, Month";
            return tableCheck.DefaultView.ToTable();
        }

        /// <summary>
        /// Same gap filling as CheckTable, but the series spans the calendar months from von to bis
        /// and the walk starts at bis. Example: von 2024-01-15 and bis 2024-04-10 give 4 months,
        /// 2024-04 back to 2024-01. Input rows for months outside that span are not copied into the
        /// result.
        /// </summary>
        private static DataTable CheckTable(DataTable tableToCheck, DateTime von, DateTime bis)
        {
            if (tableToCheck.Rows.Count == 0)
            {
                return tableToCheck;
            }

            // Inclusive month count between the two dates, ignoring the day of month.
            int monthdifference = MonthDifference(von, bis);

            if (tableToCheck.Rows.Count == monthdifference)
            {
                return tableToCheck;
            }

            var tableCheck = tableToCheck.Clone();
            try
            {
                // Input rows are consumed while the loop runs, so each month first checks whether
                // any remain; once they are gone the remaining older months become zero rows.
                for (var i = 0; i < monthdifference; i++)
                {
                    //bis anfangen mit jahr monat

                    if (tableToCheck.Rows.Count > 0)
                    {
                        DataRow newRow;

                        // The newest remaining row, at the end of the ascending input, is compared
                        // with the month bis minus i.
                        if (Convert.ToInt32(tableToCheck.Rows[tableToCheck.Rows.Count - 1]["Month"]) ==
                            bis.AddMonths(-i).Month)
                        {
                            if (Convert.ToInt32(tableToCheck.Rows[tableToCheck.Rows.Count - 1]["Year"]) ==
                                bis.AddMonths(-i).Year)
                            {
                                newRow = tableCheck.NewRow();
                                for (var j = 0; j < tableCheck.Columns.Count; j++)
                                {
                                    newRow[j] = tableToCheck.Rows[tableToCheck.Rows.Count - 1][j];
                                }

                                tableCheck.Rows.Add(newRow);
                                tableToCheck.Rows.RemoveAt(tableToCheck.Rows.Count - 1);

                                continue;
                            }
                        }

                        DataRow newRow2;

                        // Falls back to the oldest remaining row when the newest does not match
                        // this month.
                        if (Convert.ToInt32(tableToCheck.Rows[0]["Month"]) == bis.AddMonths(-i).Month)
                        {
                            if (Convert.ToInt32(tableToCheck.Rows[0]["Year"]) == bis.AddMonths(-i).Year)
                            {
                                newRow2 = tableCheck.NewRow();
                                for (var j = 0; j < tableCheck.Columns.Count; j++)
                                {
                                    newRow2[j] = tableToCheck.Rows[0][j];
                                }

                                tableCheck.Rows.Add(newRow2);
                                tableToCheck.Rows.RemoveAt(0);

                                continue;
                            }
                        }


                        var newRowOutOfScope = tableCheck.NewRow();
                        newRowOutOfScope["Year"] = bis.AddMonths(-i).Year;
                        newRowOutOfScope["Month"] = bis.AddMonths(-i).Month;
                        newRowOutOfScope["UmsatzNetto"] = 0;
                        newRowOutOfScope["UmsatzBrutto"] = 0;
                        tableCheck.Rows.Add(newRowOutOfScope);
                    }
                    else
                    {
                        // All input rows have been consumed, so this older month of the span gets
                        // a zero row.
                        var newRowOutOfScope = tableCheck.NewRow();
                        newRowOutOfScope["Year"] = bis.AddMonths(-i).Year;
                        newRowOutOfScope["Month"] = bis.AddMonths(-i).Month;
                        newRowOutOfScope["UmsatzNetto"] = 0;
                        newRowOutOfScope["UmsatzBrutto"] = 0;
                        tableCheck.Rows.Add(newRowOutOfScope);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handler.HandleException(
                    "UmsatzstatistikManager - CheckTable(DataTable tableToCheck, DateTime von, DateTime bis)", ex, true);
            }

            // Rows were collected from bis backwards; the sorted copy returns them oldest first.
            tableCheck.DefaultView.Sort = "Year, Month";
            return tableCheck.DefaultView.ToTable();
        }

        /// <summary>
        /// Inclusive count of calendar months between two dates in either order, ignoring days.
        /// Example: 2023-11-30 and 2024-02-01 give (11-2)+12*(2023-2024) = -3, absolute 3, plus 1 =
        /// 4 months.
        /// </summary>
        private static int MonthDifference(DateTime lValue, DateTime rValue)
        {
            return Math.Abs((lValue.Month - rValue.Month) + 12*(lValue.Year - rValue.Year)) + 1;
        }

        /// <summary>
        /// Inclusive count of calendar years between two dates in either order; 2021 and 2024 give
        /// 4.
        /// </summary>
        private static int YearDifference(DateTime lValue, DateTime rValue)
        {
            return Math.Abs(lValue.Year - rValue.Year) + 1;
        }

        /// <summary>
        /// Builds a SQL expression for the summed net value of position lines of document type
        /// DocType, for example DokumentRechnungPosition for Rechnung: unit price times quantity
        /// times one minus the discount percent, summed and then rounded to 2 places. Example line:
        /// 10.00 times 3 with 10 percent discount gives 27.00.
        /// </summary>
        private static string GetArtikelNetto(string DocType)
        {
            return "Round(Sum(Dokument" + DocType + "Position.EinzelpreisNetto * Dokument" + DocType +
                   "Position.Menge*(1-[Dokument" +
                   DocType + "Position].[RabattProzent]/100)),2)";
        }

        /// <summary>
        /// Like GetArtikelNetto, but each line is also multiplied by one plus its own VAT percent
        /// before summing, so mixed rates are handled per line. Example: the 27.00 line at 20
        /// percent adds 32.40; rounding happens once on the sum, not per line.
        /// </summary>
        private static string GetArtikelBrutto(string DocType)
        {
            return "Round(Sum([Dokument" + DocType + "Position].[EinzelpreisNetto]" + "*" + "[Dokument" + DocType +
                   "Position].[Menge]" +
                   "*(1-[Dokument" + DocType + "Position].[RabattProzent]/100)*(1+[Dokument" + DocType +
                   "Position].[MwStProzent]/100)),2)";
        }

        private static string GetVAT(string DocType)
        {
            return "";
        }

        /// <summary>
        /// Doubles each single quote so a group name can sit inside the quoted '{0}' literal of the
        /// SQL templates; A'B becomes A''B. A null value stays null, which string.Format then
        /// inserts as empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// Daily overview returned before CreateUmsatzTagesuebersicht has run: one row dated 1
        /// January 1900 with zero amounts. The column names use umlauts while the SQL aliases are
        /// Eingaenge and Ausgaenge; CreateTagesuebersicht maps between them.
        /// </summary>
        public DataTable UmsatzTagesuebersicht
        {
            get
            {
                if (_umsatztagesuebersicht == null)
                {
                    _umsatztagesuebersicht = new DataTable("Tagesuebersicht");
                    _umsatztagesuebersicht.Columns.Add("Datum", typeof (DateTime));
                    _umsatztagesuebersicht.Columns.Add("UmsatzNetto", typeof (Decimal));
                    _umsatztagesuebersicht.Columns.Add("UmsatzBrutto", typeof (Decimal));
                    _umsatztagesuebersicht.Columns.Add("Eingänge", typeof (Decimal));
                    _umsatztagesuebersicht.Columns.Add("Ausgänge", typeof (Decimal));

                    var row = _umsatztagesuebersicht.NewRow();
                    row["Datum"] = "01.01.1900";
                    row["UmsatzNetto"] = 0;
                    row["UmsatzBrutto"] = 0;
                    row["Eingänge"] = 0;
                    row["Ausgänge"] = 0;

                    _umsatztagesuebersicht.Rows.Add(row);
                }
                return _umsatztagesuebersicht;
            }
            // Used by CreateUmsatzTagesuebersicht; once a non-null table is set, the getter no
            // longer builds the placeholder.
            private set { _umsatztagesuebersicht = value; }
        }

        /// <summary>
        /// Yearly overview placeholder with the year kept as text, 1900, matching the string Datum
        /// column that CreateJahresuebersicht fills with yyyy values.
        /// </summary>
        public DataTable UmsatzJahresuebersicht
        {
            get
            {
                if (_umsatzjahresuebersicht == null)
                {
                    _umsatzjahresuebersicht = new DataTable("Jahresuebersicht");
                    _umsatzjahresuebersicht.Columns.Add("Datum", typeof (string));
                    _umsatzjahresuebersicht.Columns.Add("UmsatzNetto", typeof (Decimal));
                    _umsatzjahresuebersicht.Columns.Add("UmsatzBrutto", typeof (Decimal));
                    _umsatzjahresuebersicht.Columns.Add("Eingänge", typeof (Decimal));
                    _umsatzjahresuebersicht.Columns.Add("Ausgänge", typeof (Decimal));

                    var row = _umsatzjahresuebersicht.NewRow();
                    row["Datum"] = "1900";
                    row["UmsatzNetto"] = 0;
                    row["UmsatzBrutto"] = 0;
                    row["Eingänge"] = 0;
                    row["Ausgänge"] = 0;

                    _umsatzjahresuebersicht.Rows.Add(row);
                }
                return _umsatzjahresuebersicht;
            }
            private set { _umsatzjahresuebersicht = value; }
        }

        /// <summary>
        /// Monthly overview placeholder with a yyyy-MM text key, 1900-01, the same form
        /// CreateMonatsuebersicht writes.
        /// </summary>
        public DataTable UmsatzMonatsuebersicht
        {
            get
            {
                if (_umsatzmonatsuebersicht == null)
                {
                    _umsatzmonatsuebersicht = new DataTable("Monatsuebersicht");
                    _umsatzmonatsuebersicht.Columns.Add("Datum", typeof (string));
                    _umsatzmonatsuebersicht.Columns.Add("UmsatzNetto", typeof (Decimal));
                    _umsatzmonatsuebersicht.Columns.Add("UmsatzBrutto", typeof (Decimal));
                    _umsatzmonatsuebersicht.Columns.Add("Eingänge", typeof (Decimal));
                    _umsatzmonatsuebersicht.Columns.Add("Ausgänge", typeof (Decimal));

                    var row = _umsatzmonatsuebersicht.NewRow();
                    row["Datum"] = "1900-01";
                    row["UmsatzNetto"] = 0;
                    row["UmsatzBrutto"] = 0;
                    row["Eingänge"] = 0;
                    row["Ausgänge"] = 0;

                    _umsatzmonatsuebersicht.Rows.Add(row);
                }
                return _umsatzmonatsuebersicht;
            }
            private set { _umsatzmonatsuebersicht = value; }
        }

        /// <summary>
        /// Returns totals per month for the last 13 calendar months, the current one included, for
        /// the kind named by queryType. The string picks the index for RueckblickSqlAbfrage; a type
        /// not listed leaves the SQL empty and no query runs. Results with fewer than 13 rows are
        /// padded so that each month has a row, newest first.
        /// </summary>
        public DataTable GetRueckblickMonate(string queryType)
        {
            var queryResult = new DataTable();

            try
            {
                var sqlQuery = "";

                // Mapping: Umsatz 1, Eingang 2, Offen 3, Ausgaenge 4, Gutschriften 5,
                // Eingangsrechnungen 6, EingangsrechnungenEinnahmenZahlungen 7,
                // EingangsrechnungenEinnahmen 8. Both Einnahmen variants read invoice types with
                // Geldverkehr 1; index 7 sums their payments by payment date, index 8 sums invoice
                // gross amounts by invoice date.
                switch (queryType)
                {
                    case "Umsatz":
                        sqlQuery = RueckblickSqlAbfrage(1);
                        break;
                    case "Eingang":
                        sqlQuery = RueckblickSqlAbfrage(2);
                        break;
                    case "Offen":
                        sqlQuery = RueckblickSqlAbfrage(3);
                        break;
                    case "Ausgaenge":
                        var dataTableEingangsrechnung = new Eingangsrechnung();
                        var dataTableEingangsrechnungRechnungsart = new EingangsrechnungRechnungsart();
                        var dataTableEingangsrechnungZahlung = new EingangsrechnungZahlung();
                        sqlQuery = RueckblickSqlAbfrage(4);
                        break;
                    case "Eingangsrechnungen":
                        var _dataTableEingangsrechnung = new Eingangsrechnung();
                        var _dataTableEingangsrechnungRechnungsart = new EingangsrechnungRechnungsart();
                        var _dataTableEingangsrechnungZahlung = new EingangsrechnungZahlung();
                        sqlQuery = RueckblickSqlAbfrage(6);
                        break;
                    case "EingangsrechnungenEinnahmen":
                        var __dataTableEingangsrechnung = new Eingangsrechnung();
                        var __dataTableEingangsrechnungRechnungsart = new EingangsrechnungRechnungsart();
                        var __dataTableEingangsrechnungZahlung = new EingangsrechnungZahlung();
                        sqlQuery = RueckblickSqlAbfrage(8);
                        break;
                    case "EingangsrechnungenEinnahmenZahlungen":
                        var ___dataTableEingangsrechnung = new Eingangsrechnung();
                        var ___dataTableEingangsrechnungRechnungsart = new EingangsrechnungRechnungsart();
                        var ___dataTableEingangsrechnungZahlung = new EingangsrechnungZahlung();
                        sqlQuery = RueckblickSqlAbfrage(7);
                        break;
                    case "Gutschriften":
                        sqlQuery = RueckblickSqlAbfrage(5);
                        break;
                }

                if (sqlQuery != "")
                {
                    queryResult = DalBase.SQL_select_DataTable(sqlQuery);
                }
            }
            catch (Exception ex)
            {
                // A failed query is reported, and the empty table created above goes on to the
                // padding step.
                Handler.HandleException("UmsatzstatistikManager - GetRueckblickMonate", ex, true);
            }

            // The window covers 13 calendar months, so 13 rows means every month has data and the
            // result is returned as the query ordered it, newest first.
            if (queryResult.Rows.Count < 13)
            {
                var checkedTable = CheckRueckblickTable(queryResult);
                return checkedTable;
            }

            return queryResult;
        }

        /// <summary>
        /// Expands a month-total table, ordered newest first with Total, Year and Month in columns
        /// 0 to 2, into a run that starts at the current month and steps back one month per row.
        /// The number of rows already in cuttedTable doubles as the month offset: the next expected
        /// month is today minus that count. Input rows are copied by position, so those three
        /// column positions must not change.
        /// </summary>
        private static DataTable CheckRueckblickTable(DataTable prevMonthsData)
        {
            var cuttedTable = prevMonthsData.Clone();

            // Trace with today in May 2024 and input rows for 2024-05 and 2024-02: the first
            // matches offset 0 and is copied; for the second, zero rows are added for 2024-04 and
            // 2024-03 until offset 3 is 2024-02, then it is copied. The final loop adds zero rows
            // for 2024-01 back to 2023-05.
            for (var i = 0; i < prevMonthsData.Rows.Count; i++)
            {
                // The row falls on the expected month, so it is copied straight across.
                if (Convert.ToInt32(prevMonthsData.Rows[i][2]) == DateTime.Today.AddMonths(-cuttedTable.Rows.Count).Month && Convert.ToInt32(prevMonthsData.Rows[i][1]) == DateTime.Today.AddMonths(-cuttedTable.Rows.Count).Year)
                {
                    var rowInTable = cuttedTable.NewRow();
                    rowInTable[0] = prevMonthsData.Rows[i][0];
                    rowInTable[1] = prevMonthsData.Rows[i][1];
                    rowInTable[2] = prevMonthsData.Rows[i][2];
                    cuttedTable.Rows.Add(rowInTable);

                    continue;
                }
                // Inserts a zero row for each missing month until the expected month reaches this
                // row's month, stopping at 13 rows; this depends on the input being ordered newest
                // first, since the offset only grows.
                while ((Convert.ToInt32(prevMonthsData.Rows[i][2]) != DateTime.Today.AddMonths(-cuttedTable.Rows.Count).Month || Convert.ToInt32(prevMonthsData.Rows[i][1]) != DateTime.Today.AddMonths(-cuttedTable.Rows.Count).Year) &&
                       cuttedTable.Rows.Count < 13)
                {
                    var rowMonthIsMissing = cuttedTable.NewRow();
                    // The zero total is written as the text of decimal 0 formatted with the
                    // current culture.
                    rowMonthIsMissing[0] = new decimal(0).ToString(CultureBindingHelper.CurrentCulture);
                    rowMonthIsMissing[1] = DateTime.Today.AddMonths(-cuttedTable.Rows.Count).Year;
                    rowMonthIsMissing[2] = DateTime.Today.AddMonths(-cuttedTable.Rows.Count).Month;
                    cuttedTable.Rows.Add(rowMonthIsMissing);
                }
                var rowInTable2 = cuttedTable.NewRow();
                rowInTable2[0] = prevMonthsData.Rows[i][0];
                rowInTable2[1] = prevMonthsData.Rows[i][1];
                rowInTable2[2] = prevMonthsData.Rows[i][2];
                cuttedTable.Rows.Add(rowInTable2);
            }
            // Months older than the last input row, back to twelve months ago, are padded with
            // zeros so the result reaches 13 rows.
            while (cuttedTable.Rows.Count < 13)
            {
                var rowMonthIsMissing = cuttedTable.NewRow();
                rowMonthIsMissing[0] = new decimal(0).ToString(CultureBindingHelper.CurrentCulture);
                rowMonthIsMissing[1] = DateTime.Today.AddMonths(-cuttedTable.Rows.Count).Year;
                rowMonthIsMissing[2] = DateTime.Today.AddMonths(-cuttedTable.Rows.Count).Month;
                cuttedTable.Rows.Add(rowMonthIsMissing);
            }
            return cuttedTable;
        }

        /// <summary>
        /// Builds one row per day from von to bis inclusive and fills it from three ascending
        /// per-day tables. Each source is read only at its front row: if that row's date equals the
        /// current day its values are taken and the row removed, otherwise the day gets zero. The
        /// inputs are therefore consumed, and matching needs von without a time of day, because the
        /// DateValue rows carry midnight dates.
        /// </summary>
        private DataTable CreateTagesuebersicht(DataTable umsatz, DataTable eingaenge, DataTable ausgaenge, DateTime von, DateTime bis)
        {
            var Tagesuebersicht = new DataTable("Tagesuebersicht");
            Tagesuebersicht.Columns.Add("Datum", typeof (DateTime));
            Tagesuebersicht.Columns.Add("UmsatzNetto", typeof (Decimal));
            Tagesuebersicht.Columns.Add("UmsatzBrutto", typeof (Decimal));
            Tagesuebersicht.Columns.Add("Eingänge", typeof (Decimal));
            Tagesuebersicht.Columns.Add("Ausgänge", typeof (Decimal));


            var i = 0;
            // (bis - von).TotalDays is 2 for von 2024-03-01 and bis 2024-03-03, so i runs 0, 1, 2
            // and three rows are produced.
            while (i <= (bis - von).TotalDays)
            {
                var newRow = Tagesuebersicht.NewRow();
                var datum = von.AddDays(i);
                newRow["Datum"] = datum;

                if (umsatz.Rows.Count != 0 && Convert.ToDateTime(umsatz.Rows[0]["Datum"]) == datum)
                {
                    newRow["UmsatzNetto"] = umsatz.Rows[0]["UmsatzNetto"];
                    newRow["UmsatzBrutto"] = umsatz.Rows[0]["UmsatzBrutto"];
                    umsatz.Rows.RemoveAt(0);
                }
                else
                {
                    newRow["UmsatzNetto"] = new decimal(0);
                    newRow["UmsatzBrutto"] = new decimal(0);
                }
                if (eingaenge.Rows.Count != 0 && Convert.ToDateTime(eingaenge.Rows[0]["Datum"]) == datum)
                {
                    // The SQL alias Eingaenge is copied into the overview column Eingänge; the
                    // same mapping applies to Ausgaenge below.
                    newRow["Eingänge"] = eingaenge.Rows[0]["Eingaenge"];
                    eingaenge.Rows.RemoveAt(0);
                }
                else
                {
                    newRow["Eingänge"] = new decimal(0);
                }
                if (ausgaenge.Rows.Count != 0 && Convert.ToDateTime(ausgaenge.Rows[0]["Datum"]) == datum)
                {
                    newRow["Ausgänge"] = ausgaenge.Rows[0]["Ausgaenge"];
                    ausgaenge.Rows.RemoveAt(0);
                }
                else
                {
                    newRow["Ausgänge"] = new decimal(0);
                }

                Tagesuebersicht.Rows.Add(newRow);
                i++;
            }

            return Tagesuebersicht;
        }

        /// <summary>
        /// Builds one row per year from the earliest year in any of the three inputs up to the
        /// current year. Each input is ordered ascending with the year in Datum; as in the daily
        /// merge, a source's front row is taken and removed when its year equals the current row's
        /// year, otherwise the year gets zero.
        /// </summary>
        private DataTable CreateJahresuebersicht(DataTable umsatz, DataTable eingaenge, DataTable ausgaenge)
        {
            var Jahresuebersicht = new DataTable("Jahresuebersicht");
            Jahresuebersicht.Columns.Add("Datum", typeof (string));
            Jahresuebersicht.Columns.Add("UmsatzNetto", typeof (Decimal));
            Jahresuebersicht.Columns.Add("UmsatzBrutto", typeof (Decimal));
            Jahresuebersicht.Columns.Add("Eingänge", typeof (Decimal));
            Jahresuebersicht.Columns.Add("Ausgänge", typeof (Decimal));

            // An empty revenue table gets a seed row for the current year with zero amounts, so
            // there is a first row to read a start year from.
            if (umsatz.Rows.Count == 0)
            {
                umsatz.Rows.Add();
                umsatz.Rows[0]["Datum"] = DateTime.Today.Year;
                umsatz.Rows[0]["UmsatzNetto"] = 0;
                umsatz.Rows[0]["UmsatzBrutto"] = 0;
            }

            var allDates = new List<DateTime>();

            // Each Year value is parsed with yyyy into 1 January of that year; the first row of
            // each non-empty source is its earliest year, and the minimum of these becomes the
            // start.
            allDates.Add(DateTime.ParseExact(umsatz.Rows[0]["Datum"].ToString(), "yyyy", CultureInfo.InvariantCulture));
            if (ausgaenge.Rows.Count > 0)
            {
                allDates.Add(DateTime.ParseExact(ausgaenge.Rows[0]["Datum"].ToString(), "yyyy", CultureInfo.InvariantCulture));
            }
            if (eingaenge.Rows.Count > 0)
            {
                allDates.Add(DateTime.ParseExact(eingaenge.Rows[0]["Datum"].ToString(), "yyyy",
                    CultureInfo.InvariantCulture));
            }
            var von = allDates.Min();

            var i = 0;
            // YearDifference counts inclusively, so a start of 2021 in 2024 gives 4 rows, 2021 to
            // 2024; years after the current one in the inputs are not reached.
            while (i < YearDifference(von, DateTime.Today))
            {
                var newRow = Jahresuebersicht.NewRow();
                // von is 1 January of its year, so von.AddYears(i) equals the parsed yyyy dates
                // exactly when the years agree.
                var datum = von.AddYears(i);
                newRow["Datum"] = datum.ToString("yyyy");

                if (umsatz.Rows.Count != 0 &&
                    DateTime.ParseExact(umsatz.Rows[0]["Datum"].ToString(), "yyyy", CultureInfo.InvariantCulture) == datum)
                {
                    newRow["UmsatzNetto"] = umsatz.Rows[0]["UmsatzNetto"];
                    newRow["UmsatzBrutto"] = umsatz.Rows[0]["UmsatzBrutto"];
                    umsatz.Rows.RemoveAt(0);
                }
                else
                {
                    newRow["UmsatzNetto"] = new decimal(0);
                    newRow["UmsatzBrutto"] = new decimal(0);
                }
                if (eingaenge.Rows.Count != 0 &&
                    DateTime.ParseExact(eingaenge.Rows[0]["Datum"].ToString(), "yyyy", CultureInfo.InvariantCulture) == datum)
                {
                    newRow["Eingänge"] = eingaenge.Rows[0]["Eingaenge"];
                    eingaenge.Rows.RemoveAt(0);
                }
                else
                {
                    newRow["Eingänge"] = new decimal(0);
                }
                if (ausgaenge.Rows.Count != 0 &&
                    DateTime.ParseExact(ausgaenge.Rows[0]["Datum"].ToString(), "yyyy", CultureInfo.InvariantCulture) == datum)
                {
                    newRow["Ausgänge"] = ausgaenge.Rows[0]["Ausgaenge"];
                    ausgaenge.Rows.RemoveAt(0);
                }
                else
                {
                    newRow["Ausgänge"] = new decimal(0);
                }

                Jahresuebersicht.Rows.Add(newRow);
                i++;
            }

            return Jahresuebersicht;
        }

        /// <summary>
        /// Month version of the yearly merge: one row per month from the earliest yyyy-MM key among
        /// the inputs up to the current month. Sources are consumed from the front as their keys
        /// match, and months without data get zeros.
        /// </summary>
        private DataTable CreateMonatsuebersicht(DataTable umsatz, DataTable eingaenge, DataTable ausgaenge)
        {
            var Monatsuebersicht = new DataTable("Monatsuebersicht");
            Monatsuebersicht.Columns.Add("Datum", typeof (string));
            Monatsuebersicht.Columns.Add("UmsatzNetto", typeof (Decimal));
            Monatsuebersicht.Columns.Add("UmsatzBrutto", typeof (Decimal));
            Monatsuebersicht.Columns.Add("Eingänge", typeof (Decimal));
            Monatsuebersicht.Columns.Add("Ausgänge", typeof (Decimal));

            if (umsatz.Rows.Count == 0)
            {
                umsatz.Rows.Add();
                // The seed key is the current month in yyyy-MM form, so an empty revenue result
                // still yields at least the current month.
                umsatz.Rows[0]["Datum"] = DateTime.Today.ToString("yyyy-MM");
                umsatz.Rows[0]["UmsatzNetto"] = 0;
                umsatz.Rows[0]["UmsatzBrutto"] = 0;
            }

            var allDates = new List<DateTime>();

            // ParseExact with yyyy-MM yields the first day of the month, so later comparisons with
            // von.AddMonths are exact.
            allDates.Add(DateTime.ParseExact(umsatz.Rows[0]["Datum"].ToString(), "yyyy-MM", CultureInfo.InvariantCulture));
            if (ausgaenge.Rows.Count > 0)
            {
                allDates.Add(DateTime.ParseExact(ausgaenge.Rows[0]["Datum"].ToString(), "yyyy-MM", CultureInfo.InvariantCulture));
            }
            if (eingaenge.Rows.Count > 0)
            {
                allDates.Add(DateTime.ParseExact(eingaenge.Rows[0]["Datum"].ToString(), "yyyy-MM",
                    CultureInfo.InvariantCulture));
            }
            var von = allDates.Min();


            var datum = von;
            var i = 0;
            // MonthDifference counts inclusively: a start of 2023-11 with today in February 2024
            // gives 4 rows.
            while (i < MonthDifference(von, DateTime.Today))
            {
                var newRow = Monatsuebersicht.NewRow();
                newRow["Datum"] = datum.ToString("yyyy-MM");

                if (umsatz.Rows.Count != 0 &&
                    DateTime.ParseExact(umsatz.Rows[0]["Datum"].ToString(), "yyyy-MM", CultureInfo.InvariantCulture) == datum)
                {
                    newRow["UmsatzNetto"] = umsatz.Rows[0]["UmsatzNetto"];
                    newRow["UmsatzBrutto"] = umsatz.Rows[0]["UmsatzBrutto"];
                    umsatz.Rows.RemoveAt(0);
                }
                else
                {
                    newRow["UmsatzNetto"] = new decimal(0);
                    newRow["UmsatzBrutto"] = new decimal(0);
                }
                if (eingaenge.Rows.Count != 0 &&
                    DateTime.ParseExact(eingaenge.Rows[0]["Datum"].ToString(), "yyyy-MM", CultureInfo.InvariantCulture) == datum)
                {
                    newRow["Eingänge"] = eingaenge.Rows[0]["Eingaenge"];
                    eingaenge.Rows.RemoveAt(0);
                }
                else
                {
                    newRow["Eingänge"] = new decimal(0);
                }
                if (ausgaenge.Rows.Count != 0 &&
                    DateTime.ParseExact(ausgaenge.Rows[0]["Datum"].ToString(), "yyyy-MM", CultureInfo.InvariantCulture) == datum)
                {
                    newRow["Ausgänge"] = ausgaenge.Rows[0]["Ausgaenge"];
                    ausgaenge.Rows.RemoveAt(0);
                }
                else
                {
                    newRow["Ausgänge"] = new decimal(0);
                }

                Monatsuebersicht.Rows.Add(newRow);
                // The next month is derived from von and the incremented counter, so datum stays
                // on the first day of each month.
                datum = von.AddMonths(++i);
            }

            return Monatsuebersicht;
        }

        /// <summary>
        /// Returns one of eight SQL texts for the 13-month look-back, each summing a Total per Year
        /// and Month in descending order with the columns Total, Year and Month in that position,
        /// the layout CheckRueckblickTable expects. An index outside 1 to 8 returns an empty
        /// string.
        /// </summary>
        private static string RueckblickSqlAbfrage(int index)
        {
            // Gross invoice totals, Status 2 excluded, with null invoice dates counted on the
            // current date.
            const string sqlAbfrageRueckblickMonateUmsatz =
                    "SELECT Sum(DokumentRechnung.SummeBrutto) AS Total, Year(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) AS [Year], Month(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) AS [Month] FROM DokumentRechnung WHERE (((DokumentRechnung.Status)<>2) AND (DateValue(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) >= #{0}# And (DateValue(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) <= #{1}#))) GROUP BY Year(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])), Month(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) ORDER BY Year(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) DESC , Month(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) DESC;";
            // Incoming payments grouped by payment date, counted only for invoices whose Status is
            // not 2.
            const string sqlAbfrageRueckblickMonateEingang =
                "SELECT Sum(Payment.Betrag) AS Total, Year([Payment].[Datum]) AS [Year], Month([Payment].[Datum]) AS [Month] FROM Payment INNER JOIN DokumentRechnung ON Payment.ID_DokumentRechnung = DokumentRechnung.ID WHERE ((DateValue(Payment.Datum) Between #{0}# And #{1}#) AND ((DokumentRechnung.Status)<>2)) GROUP BY Year([Payment].[Datum]), Month([Payment].[Datum]) ORDER BY Year([Payment].[Datum]) DESC , Month([Payment].[Datum]) DESC;";
            // Open amounts of invoices with Status 3, grouped by the Datum column.
            const string sqlAbfrageRueckblickMonateOffen =
                "SELECT Sum(DokumentRechnung.OffeneBetrag) AS Total, Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM DokumentRechnung WHERE (((DokumentRechnung.Status)=3) AND (DateValue(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{0}# And #{1}#)) GROUP BY Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) DESC , Month([Datum]) DESC;";
            // Payments on incoming invoices whose type has Geldverkehr 0, grouped by payment date.
            const string sqlAbfrageRueckblickMonateAusgaenge =
                "SELECT Sum(EingangsrechnungZahlung.Betrag) AS Total, Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM (Eingangsrechnung INNER JOIN EingangsrechnungZahlung ON Eingangsrechnung.ID = EingangsrechnungZahlung.ID_Eingangsrechnung) INNER JOIN EingangsrechnungRechnungsart ON Eingangsrechnung.ID_EingangsrechnungRechnungsart = EingangsrechnungRechnungsart.ID WHERE ((DateValue(EingangsrechnungZahlung.Datum) Between #{0}# And #{1}#) AND ((EingangsrechnungRechnungsart.Geldverkehr)=0)) GROUP BY Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) DESC , Month([Datum]) DESC;";
            // Gross totals of credit notes other than Status 2, grouped by credit note date.
            const string sqlAbfrageRueckblickMonateGutschriften =
                "SELECT Sum(DokumentGutschrift.SummeBrutto) AS Total, Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM DokumentGutschrift WHERE ((DateValue(DokumentGutschrift.Datum) Between #{0}# And #{1}#) AND ((DokumentGutschrift.Status)<>2)) GROUP BY Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) DESC , Month([Datum]) DESC;";
            // Gross amounts of incoming invoices whose type has Geldverkehr 0, grouped by invoice
            // date.
            const string sqlAbfrageRueckblickMonateEigangsrechnungen =
                "SELECT Sum(Eingangsrechnung.BetragBrutto) AS Total, Year([DatumRechnung]) AS [Year], Month([DatumRechnung]) AS [Month] FROM EingangsrechnungRechnungsart INNER JOIN Eingangsrechnung ON EingangsrechnungRechnungsart.ID = Eingangsrechnung.ID_EingangsrechnungRechnungsart WHERE (((EingangsrechnungRechnungsart.Geldverkehr)=0) AND (DateValue(Eingangsrechnung.DatumRechnung) Between #{0}# And #{1}#)) GROUP BY Year([DatumRechnung]), Month([DatumRechnung]) ORDER BY Year([DatumRechnung]) DESC , Month([DatumRechnung]) DESC;";
            // Payments on incoming invoices whose type has Geldverkehr 1, grouped by payment date.
            const string sqlAbfrageRueckblickMonateEigangsrechnungenTotal =
                "SELECT Sum(EingangsrechnungZahlung.Betrag) AS Total, Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM (Eingangsrechnung INNER JOIN EingangsrechnungZahlung ON Eingangsrechnung.ID = EingangsrechnungZahlung.ID_Eingangsrechnung) INNER JOIN EingangsrechnungRechnungsart ON Eingangsrechnung.ID_EingangsrechnungRechnungsart = EingangsrechnungRechnungsart.ID WHERE ((DateValue(EingangsrechnungZahlung.Datum) Between #{0}# And #{1}#) AND ((EingangsrechnungRechnungsart.Geldverkehr)=1)) GROUP BY Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) DESC , Month([Datum]) DESC;";
            // Gross amounts of incoming invoices whose type has Geldverkehr 1, grouped by invoice
            // date.
            const string sqlAbfrageRueckblickMonateEigangsrechnungenTotal2 =
                "SELECT Sum(Eingangsrechnung.BetragBrutto) AS Total, Year([DatumRechnung]) AS [Year], Month([DatumRechnung]) AS [Month] FROM EingangsrechnungRechnungsart INNER JOIN Eingangsrechnung ON EingangsrechnungRechnungsart.ID = Eingangsrechnung.ID_EingangsrechnungRechnungsart WHERE (((EingangsrechnungRechnungsart.Geldverkehr)=1) AND (DateValue(Eingangsrechnung.DatumRechnung) Between #{0}# And #{1}#)) GROUP BY Year([DatumRechnung]), Month([DatumRechnung]) ORDER BY Year([DatumRechnung]) DESC , Month([DatumRechnung]) DESC;";
            // The window starts on the first day of the month twelve months back and ends now, so
            // it spans 13 calendar months; on 17 May 2024 it runs from 1 May 2023.
            var von1 = DateTime.Today.AddMonths(-12);
            var von = new DateTime(von1.Year, DateTime.Today.AddMonths(-12).Month, 1);
            // CommonCode.ToSqlDateShort produces the date text placed between the # delimiters of
            // the templates.
            var vonSql = CommonCode.ToSqlDateShort(von);
            var bisSql = CommonCode.ToSqlDateShort(DateTime.Now);

            switch (index)
            {
                case 1:
                    return string.Format(sqlAbfrageRueckblickMonateUmsatz, vonSql, bisSql);

                case 2:
                    return string.Format(sqlAbfrageRueckblickMonateEingang, vonSql, bisSql);

                case 3:
                    return string.Format(sqlAbfrageRueckblickMonateOffen, vonSql, bisSql);

                case 4:
                    return string.Format(sqlAbfrageRueckblickMonateAusgaenge, vonSql, bisSql);

                case 5:
                    return string.Format(sqlAbfrageRueckblickMonateGutschriften, vonSql, bisSql);

                case 6:
                    return string.Format(sqlAbfrageRueckblickMonateEigangsrechnungen, vonSql, bisSql);

                case 7:
                    return string.Format(sqlAbfrageRueckblickMonateEigangsrechnungenTotal, vonSql, bisSql);

                case 8:
                    return string.Format(sqlAbfrageRueckblickMonateEigangsrechnungenTotal2, vonSql, bisSql);
            }

            return "";
        }

        /// <summary>
        /// Only forwards the key prognose to MainView; no data is loaded here.
        /// </summary>
        public void ErstelleUmsatzPrognose()
        {
            MainView.Instance.ErstellePrognose("prognose");
        }

        /// <summary>
        /// Loads the three daily sums for the same von..bis window, merges them with
        /// CreateTagesuebersicht and stores the result in UmsatzTagesuebersicht. The tables are
        /// copied before merging because the merge removes rows from its inputs.
        /// </summary>
        public void CreateUmsatzTagesuebersicht(DateTime von, DateTime bis)
        {
            try
            {
                var sqlAbfrageUmsatzTagesuebersichtUmsatzFinal = string.Format(
                    SqlAbfrageUmsatzTagesuebersichtUmsatz, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                var sqlAbfrageUmsatzTagesuebersichtEingaengeFinal = string.Format(
                    SqlAbfrageUmsatzTagesuebersichtEingaenge, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                var sqlAbfrageUmsatzTagesuebersichtAusgaengeFinal = string.Format(
                    SqlAbfrageUmsatzTagesuebersichtAusgaenge, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));

                DataTable umsatz = DalBase.SQL_select_DataTable(sqlAbfrageUmsatzTagesuebersichtUmsatzFinal).Copy();
                DataTable eingaenge = DalBase.SQL_select_DataTable(sqlAbfrageUmsatzTagesuebersichtEingaengeFinal).Copy();
                DataTable ausgaenge = DalBase.SQL_select_DataTable(sqlAbfrageUmsatzTagesuebersichtAusgaengeFinal).Copy();

                // Assigned last, so a failure in any query leaves the previous daily table in
                // place.
                UmsatzTagesuebersicht = CreateTagesuebersicht(umsatz, eingaenge, ausgaenge, von, bis);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handler.HandleException("UmsatzstatistikManager - CreateUmsatzTagesuebersicht", ex,
                    true);
            }

            // Outside the try block, so the view is asked to rebuild even after an error, with
            // whatever table is current.
            MainView.Instance.ErstellePrognose("tagesuebersicht");
        }

        /// <summary>
        /// Builds the all-time yearly overview from the three yearly queries, which have no date
        /// window; on error the previous UmsatzJahresuebersicht stays and the view call still
        /// happens.
        /// </summary>
        public void CreateUmsatzJahresuebersicht()
        {
            try
            {
                DataTable umsatz = DalBase.SQL_select_DataTable(SqlAbfrageUmsatzJahresuebersichtUmsatz).Copy();
                DataTable eingaenge = DalBase.SQL_select_DataTable(SqlAbfrageUmsatzJahresuebersichtEingaenge).Copy();
                DataTable ausgaenge = DalBase.SQL_select_DataTable(SqlAbfrageUmsatzJahresuebersichtAusgaenge).Copy();

                UmsatzJahresuebersicht = CreateJahresuebersicht(umsatz, eingaenge, ausgaenge);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handler.HandleException("UmsatzstatistikManager - CreateUmsatzJahresuebersicht", ex,
                    true);
            }

            MainView.Instance.ErstellePrognose("jahresuebersicht");
        }

        /// <summary>
        /// Builds the all-time monthly overview from the three monthly queries in the same way,
        /// keeping the previous table on error.
        /// </summary>
        public void CreateUmsatzMonatsuebersicht()
        {
            try
            {
                DataTable umsatz = DalBase.SQL_select_DataTable(SqlAbfrageUmsatzMonatsuebersichtUmsatz).Copy();
                DataTable eingaenge = DalBase.SQL_select_DataTable(SqlAbfrageUmsatzMonatsuebersichtEingaenge).Copy();
                DataTable ausgaenge = DalBase.SQL_select_DataTable(SqlAbfrageUmsatzMonatsuebersichtAusgaenge).Copy();

                UmsatzMonatsuebersicht = CreateMonatsuebersicht(umsatz, eingaenge, ausgaenge);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handler.HandleException("UmsatzstatistikManager - CreateUmsatzMonatsuebersicht", ex,
                    true);
            }

            MainView.Instance.ErstellePrognose("monatsuebersicht");
        }

        /// <summary>
        /// Gross revenue total for one calendar year as a float; the three methods below do the
        /// same for incoming payments, outgoing payments and credit notes.
        /// </summary>
        public static float ProgHoJahrGetTotalUmsatz(int Year)
        {
            return ProgHoJahr("Umsatz", Year);
        }

        public static float ProgHoJahrGetTotalEingaenge(int Year)
        {
            return ProgHoJahr("Eingaenge", Year);
        }

        public static float ProgHoJahrGetTotalAusgaenge(int Year)
        {
            return ProgHoJahr("Ausgaenge", Year);
        }

        public static float ProgHoJahrGetTotalGutschriften(int Year)
        {
            return ProgHoJahr("Gutschriften", Year);
        }

        /// <summary>
        /// Picks the yearly sum template by Type, puts the year into {0} and reads one scalar. A
        /// Sum over no rows returns DBNull, which leaves total at 0; errors are reported and also
        /// give 0. Conversion to float keeps about seven significant digits, so an amount of
        /// 1234567.89 is held as 1234567.875.
        /// </summary>
        private static float ProgHoJahr(string Type, int Year)
        {
            var total = 0f;
            try
            {
                var queryResult = "";
                if (Type == "Umsatz")
                {
                    queryResult = string.Format(ProgHoJahrSqlAbfrageUmsatz(), Year);
                }
                if (Type == "Eingaenge")
                {
                    queryResult = string.Format(ProgHoJahrSqlAbfrageEingaenge(), Year);
                }
                if (Type == "Ausgaenge")
                {
                    queryResult = string.Format(ProgHoJahrSqlAbfrageAusgaenge(), Year);
                }
                if (Type == "Gutschriften")
                {
                    queryResult = string.Format(ProgHoJahrSqlAbfrageGutschriften(), Year);
                }

                var x = DalBase.SQL_get_scalar(queryResult);
                if (x.GetType() != typeof (DBNull))
                {
                    total = Convert.ToSingle(x);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ProgHoJahr", ex, true);
            }
            return total;
        }

        /// <summary>
        /// Gross invoice sum for a year, Status 2 excluded. Year([Datum]) is used directly, so
        /// invoices with a null Datum are not counted here, unlike the queries that substitute the
        /// current date.
        /// </summary>
        private static string ProgHoJahrSqlAbfrageUmsatz()
        {
            return
                "SELECT Sum(DokumentRechnung.SummeBrutto) AS Total FROM DokumentRechnung WHERE (((DokumentRechnung.Status)<>2) AND ((Year([Datum]))={0}));";
        }

        /// <summary>
        /// Payment sum for a year by payment date, for invoices other than Status 2.
        /// </summary>
        private static string ProgHoJahrSqlAbfrageEingaenge()
        {
            return "SELECT Sum(Payment.Betrag) AS Total FROM Payment INNER JOIN DokumentRechnung ON Payment.ID_DokumentRechnung = DokumentRechnung.ID WHERE (((Year(Payment.Datum))={0}) AND ((DokumentRechnung.Status)<>2));";
        }

        /// <summary>
        /// Outgoing payment sum for a year on incoming invoice types with Geldverkehr 0.
        /// </summary>
        private static string ProgHoJahrSqlAbfrageAusgaenge()
        {
            return "SELECT Sum(EingangsrechnungZahlung.Betrag) AS Total FROM (Eingangsrechnung INNER JOIN EingangsrechnungZahlung ON Eingangsrechnung.ID = EingangsrechnungZahlung.ID_Eingangsrechnung) INNER JOIN EingangsrechnungRechnungsart ON Eingangsrechnung.ID_EingangsrechnungRechnungsart = EingangsrechnungRechnungsart.ID WHERE (((Year(EingangsrechnungZahlung.Datum))={0}) AND ((EingangsrechnungRechnungsart.Geldverkehr)=0));";
        }

        /// <summary>
        /// Credit note gross sum for a year, Status 2 excluded.
        /// </summary>
        private static string ProgHoJahrSqlAbfrageGutschriften()
        {
            return
                "SELECT Sum(DokumentGutschrift.SummeBrutto) AS Total FROM DokumentGutschrift WHERE (((Year([Datum]))={0}) AND ((DokumentGutschrift.Status)<>2));";
        }

        /// <summary>
        /// Outgoing invoice list before CreateDokumenteAusgangsrechnungen has run: a single marker
        /// row with ID 1 and a KundeName text. Once a query result is assigned its columns replace
        /// these, including the MwstSatz1 and MwstSatz2 aliases of SqlDokumenteAusgangsrechnungen.
        /// </summary>
        public DataTable DokumenteAusgangsrechnungen
        {
            get
            {
                if (_dokumenteAusgangsrechnungen == null)
                {
                    _dokumenteAusgangsrechnungen = new DataTable("Ausgangsrechnungen");
                    _dokumenteAusgangsrechnungen.Columns.Add("ID", typeof (int));
                    _dokumenteAusgangsrechnungen.Columns.Add("RechnungsStatus");
                    _dokumenteAusgangsrechnungen.Columns.Add("RechnungsDatum", typeof (DateTime));
                    _dokumenteAusgangsrechnungen.Columns.Add("RechnungsNummer");
                    _dokumenteAusgangsrechnungen.Columns.Add("KundeName");
                    _dokumenteAusgangsrechnungen.Columns.Add("KundenAdresse");
                    _dokumenteAusgangsrechnungen.Columns.Add("KundenPlz");
                    _dokumenteAusgangsrechnungen.Columns.Add("KundenOrt");
                    _dokumenteAusgangsrechnungen.Columns.Add("KundenLand");
                    _dokumenteAusgangsrechnungen.Columns.Add("KundenNummer");
                    _dokumenteAusgangsrechnungen.Columns.Add("KundenKontaktperson");
                    _dokumenteAusgangsrechnungen.Columns.Add("RechnungsSummeNetto", typeof (decimal));
                    _dokumenteAusgangsrechnungen.Columns.Add("RechnungsSummeBrutto", typeof (decimal));
                    _dokumenteAusgangsrechnungen.Columns.Add("RechnungsMwSt1", typeof (decimal));
                    _dokumenteAusgangsrechnungen.Columns.Add("RechnungsMwSt2", typeof (decimal));

                    DataRow row = _dokumenteAusgangsrechnungen.NewRow();
                    row["ID"] = 1;
                    row["KundeName"] = "Keine Daten vorhanden";
                    row["RechnungsDatum"] = "01.01.1900";

                    _dokumenteAusgangsrechnungen.Rows.Add(row);
                }
                return _dokumenteAusgangsrechnungen;
            }
            private set { _dokumenteAusgangsrechnungen = value; }
        }

        /// <summary>
        /// Payments for the listed outgoing invoices; until CreateDokumenteAusgangsrechnungen fills
        /// it this is an empty table with its columns and no marker row.
        /// </summary>
        public DataTable DokumenteAusgangsrechnungenEingaenge
        {
            get
            {
                if (_dokumenteAusgangsrechnungenEingaenge == null)
                {
                    _dokumenteAusgangsrechnungenEingaenge = new DataTable("AusgangsrechnungenEingaenge");
                    _dokumenteAusgangsrechnungenEingaenge.Columns.Add("REID", typeof (int));
                    _dokumenteAusgangsrechnungenEingaenge.Columns.Add("Datum", typeof (DateTime));
                    _dokumenteAusgangsrechnungenEingaenge.Columns.Add("Betrag", typeof (decimal));
                    _dokumenteAusgangsrechnungenEingaenge.Columns.Add("Mahnspesen", typeof (decimal));
                    _dokumenteAusgangsrechnungenEingaenge.Columns.Add("Verzugszinsen", typeof (decimal));
                    _dokumenteAusgangsrechnungenEingaenge.Columns.Add("Bemerkungen");
                    _dokumenteAusgangsrechnungenEingaenge.Columns.Add("Status");
                }
                return _dokumenteAusgangsrechnungenEingaenge;
            }
            private set { _dokumenteAusgangsrechnungenEingaenge = value; }
        }

        /// <summary>
        /// Returns the date-filtered incoming invoice list once CreateDokumenteEingangsrechnungen
        /// has set it, otherwise the unfiltered list; the fallback is not stored in the filtered
        /// field.
        /// </summary>
        public DataTable DokumenteEingangsrechnungen
        {
            get
            {
                if (_dokumenteEingangsrechnungen == null)
                {
                    return DokumenteAlleEingangsrechnungen;
                }

                return _dokumenteEingangsrechnungen;
            }
            private set { _dokumenteEingangsrechnungen = value; }
        }

        /// <summary>
        /// Loads the unfiltered incoming invoice list on first access and keeps it for later calls.
        /// An empty result gets one row with the Rechnungssteller marker text. If the query throws,
        /// the field stays null, null is returned and the next access tries again.
        /// </summary>
        private DataTable DokumenteAlleEingangsrechnungen
        {
            get
            {
                if (_dokumenteAlleEingangsrechnungen == null)
                {
                    try
                    {
                        var dataTableEingangsrechnung = new Eingangsrechnung();
                        var dataTableEingangsrechnungRechnungsart = new EingangsrechnungRechnungsart();
                        var dataTableEingangsrechnungPosition = new EingangsrechnungPosition();
                        var dataTableEingangsrechnungSkonto = new EingangsrechnungSkonto();
                        var dataTableEingangsrechnungZahlung = new EingangsrechnungZahlung();

                        // Copy makes a separate table, so renaming it and adding the marker row do
                        // not touch the one DalBase returned.
                        _dokumenteAlleEingangsrechnungen =
                            DalBase.SQL_select_DataTable(SqlDokumenteAlleEingangsrechnungen).Copy();
                        _dokumenteAlleEingangsrechnungen.TableName = "Eingangsrechnungen";
                        if (_dokumenteAlleEingangsrechnungen.Rows.Count == 0)
                        {
                            DataRow rowToTable = _dokumenteAlleEingangsrechnungen.NewRow();
                            rowToTable["Rechnungssteller"] = "Keine Daten vorhanden";
                            _dokumenteAlleEingangsrechnungen.Rows.Add(rowToTable);
                        }
                    }
                    catch (Exception ex)
                    {
                        Handler.HandleException("UmsatzstatistikManager - DokumenteAlleEingangsrechnungen", ex, true);
                    }
                }
                return _dokumenteAlleEingangsrechnungen;
            }
        }


        /// <summary>
        /// Quote list placeholder with one marker row in DokumentBetreff. CreateDokumenteAngebote
        /// assigns null when its query returns no rows, which makes this getter rebuild the
        /// placeholder on the next read; orders, delivery notes, credit notes and purchase orders
        /// below work the same way.
        /// </summary>
        public DataTable DokumenteAngebote
        {
            get
            {
                if (_dokumenteAngebote == null)
                {
                    _dokumenteAngebote = new DataTable("Angebote");
                    _dokumenteAngebote.Columns.Add("DatensatzInformation", typeof (decimal));
                    _dokumenteAngebote.Columns.Add("DokumentDatum", typeof (DateTime));
                    _dokumenteAngebote.Columns.Add("DokumentBetreff");
                    _dokumenteAngebote.Columns.Add("DokumentBearbeiter");
                    _dokumenteAngebote.Columns.Add("DokumentReferenz");
                    _dokumenteAngebote.Columns.Add("DokumentSummeNetto", typeof (decimal));
                    _dokumenteAngebote.Columns.Add("DokumentSummeBrutto", typeof (decimal));
                    _dokumenteAngebote.Columns.Add("KundeName");
                    _dokumenteAngebote.Columns.Add("KundeAdresse");
                    _dokumenteAngebote.Columns.Add("KundePlz");
                    _dokumenteAngebote.Columns.Add("KundeOrt");
                    _dokumenteAngebote.Columns.Add("KundeLand");
                    _dokumenteAngebote.Columns.Add("KundeKontaktperson");
                    _dokumenteAngebote.Columns.Add("KommentarDatum", typeof (DateTime));
                    _dokumenteAngebote.Columns.Add("Kommentar");

                    DataRow row = _dokumenteAngebote.NewRow();
                    row["DokumentBetreff"] = "Keine Daten vorhanden";

                    _dokumenteAngebote.Rows.Add(row);
                }
                return _dokumenteAngebote;
            }
            private set { _dokumenteAngebote = value; }
        }

        /// <summary>
        /// Order list placeholder with the same layout and null-reset behaviour as
        /// DokumenteAngebote.
        /// </summary>
        public DataTable DokumenteAuftraege
        {
            get
            {
                if (_dokumenteAuftraege == null)
                {
                    _dokumenteAuftraege = new DataTable("Auftraege");
                    _dokumenteAuftraege.Columns.Add("DatensatzInformation", typeof (decimal));
                    _dokumenteAuftraege.Columns.Add("DokumentDatum", typeof (DateTime));
                    _dokumenteAuftraege.Columns.Add("DokumentBetreff");
                    _dokumenteAuftraege.Columns.Add("DokumentBearbeiter");
                    _dokumenteAuftraege.Columns.Add("DokumentReferenz");
                    _dokumenteAuftraege.Columns.Add("DokumentSummeNetto", typeof (decimal));
                    _dokumenteAuftraege.Columns.Add("DokumentSummeBrutto", typeof (decimal));
                    _dokumenteAuftraege.Columns.Add("KundeName");
                    _dokumenteAuftraege.Columns.Add("KundeAdresse");
                    _dokumenteAuftraege.Columns.Add("KundePlz");
                    _dokumenteAuftraege.Columns.Add("KundeOrt");
                    _dokumenteAuftraege.Columns.Add("KundeLand");
                    _dokumenteAuftraege.Columns.Add("KundeKontaktperson");
                    _dokumenteAuftraege.Columns.Add("KommentarDatum", typeof (DateTime));
                    _dokumenteAuftraege.Columns.Add("Kommentar");

                    DataRow row = _dokumenteAuftraege.NewRow();
                    row["DokumentBetreff"] = "Keine Daten vorhanden";

                    _dokumenteAuftraege.Rows.Add(row);
                }
                return _dokumenteAuftraege;
            }
            private set { _dokumenteAuftraege = value; }
        }

        /// <summary>
        /// Delivery note placeholder, built like DokumenteAngebote.
        /// </summary>
        public DataTable DokumenteLieferscheine
        {
            get
            {
                if (_dokumenteLieferscheine == null)
                {
                    _dokumenteLieferscheine = new DataTable("Lieferscheine");
                    _dokumenteLieferscheine.Columns.Add("DatensatzInformation", typeof (decimal));
                    _dokumenteLieferscheine.Columns.Add("DokumentDatum", typeof (DateTime));
                    _dokumenteLieferscheine.Columns.Add("DokumentBetreff");
                    _dokumenteLieferscheine.Columns.Add("DokumentBearbeiter");
                    _dokumenteLieferscheine.Columns.Add("DokumentReferenz");
                    _dokumenteLieferscheine.Columns.Add("DokumentSummeNetto", typeof (decimal));
                    _dokumenteLieferscheine.Columns.Add("DokumentSummeBrutto", typeof (decimal));
                    _dokumenteLieferscheine.Columns.Add("KundeName");
                    _dokumenteLieferscheine.Columns.Add("KundeAdresse");
                    _dokumenteLieferscheine.Columns.Add("KundePlz");
                    _dokumenteLieferscheine.Columns.Add("KundeOrt");
                    _dokumenteLieferscheine.Columns.Add("KundeLand");
                    _dokumenteLieferscheine.Columns.Add("KundeKontaktperson");
                    _dokumenteLieferscheine.Columns.Add("KommentarDatum", typeof (DateTime));
                    _dokumenteLieferscheine.Columns.Add("Kommentar");

                    DataRow row = _dokumenteLieferscheine.NewRow();
                    row["DokumentBetreff"] = "Keine Daten vorhanden";

                    _dokumenteLieferscheine.Rows.Add(row);
                }
                return _dokumenteLieferscheine;
            }
            private set { _dokumenteLieferscheine = value; }
        }

        /// <summary>
        /// Credit note placeholder, built like DokumenteAngebote.
        /// </summary>
        public DataTable DokumenteGutschriften
        {
            get
            {
                if (_dokumenteGutschriften == null)
                {
                    _dokumenteGutschriften = new DataTable("Gutschriften");
                    _dokumenteGutschriften.Columns.Add("DatensatzInformation", typeof (decimal));
                    _dokumenteGutschriften.Columns.Add("DokumentDatum", typeof (DateTime));
                    _dokumenteGutschriften.Columns.Add("DokumentBetreff");
                    _dokumenteGutschriften.Columns.Add("DokumentBearbeiter");
                    _dokumenteGutschriften.Columns.Add("DokumentReferenz");
                    _dokumenteGutschriften.Columns.Add("DokumentSummeNetto", typeof (decimal));
                    _dokumenteGutschriften.Columns.Add("DokumentSummeBrutto", typeof (decimal));
                    _dokumenteGutschriften.Columns.Add("KundeName");
                    _dokumenteGutschriften.Columns.Add("KundeAdresse");
                    _dokumenteGutschriften.Columns.Add("KundePlz");
                    _dokumenteGutschriften.Columns.Add("KundeOrt");
                    _dokumenteGutschriften.Columns.Add("KundeLand");
                    _dokumenteGutschriften.Columns.Add("KundeKontaktperson");
                    _dokumenteGutschriften.Columns.Add("KommentarDatum", typeof (DateTime));
                    _dokumenteGutschriften.Columns.Add("Kommentar");

                    DataRow row = _dokumenteGutschriften.NewRow();
                    row["DokumentBetreff"] = "Keine Daten vorhanden";

                    _dokumenteGutschriften.Rows.Add(row);
                }
                return _dokumenteGutschriften;
            }
            private set { _dokumenteGutschriften = value; }
        }

        /// <summary>
        /// Purchase order placeholder, built like DokumenteAngebote.
        /// </summary>
        public DataTable DokumenteBestellungen
        {
            get
            {
                if (_dokumenteBestellungen == null)
                {
                    _dokumenteBestellungen = new DataTable("Bestellungen");
                    _dokumenteBestellungen.Columns.Add("DatensatzInformation", typeof (decimal));
                    _dokumenteBestellungen.Columns.Add("DokumentDatum", typeof (DateTime));
                    _dokumenteBestellungen.Columns.Add("DokumentBetreff");
                    _dokumenteBestellungen.Columns.Add("DokumentBearbeiter");
                    _dokumenteBestellungen.Columns.Add("DokumentReferenz");
                    _dokumenteBestellungen.Columns.Add("DokumentSummeNetto", typeof (decimal));
                    _dokumenteBestellungen.Columns.Add("DokumentSummeBrutto", typeof (decimal));
                    _dokumenteBestellungen.Columns.Add("KundeName");
                    _dokumenteBestellungen.Columns.Add("KundeAdresse");
                    _dokumenteBestellungen.Columns.Add("KundePlz");
                    _dokumenteBestellungen.Columns.Add("KundeOrt");
                    _dokumenteBestellungen.Columns.Add("KundeLand");
                    _dokumenteBestellungen.Columns.Add("KundeKontaktperson");
                    _dokumenteBestellungen.Columns.Add("KommentarDatum", typeof (DateTime));
                    _dokumenteBestellungen.Columns.Add("Kommentar");

                    DataRow row = _dokumenteBestellungen.NewRow();
                    row["DokumentBetreff"] = "Keine Daten vorhanden";

                    _dokumenteBestellungen.Rows.Add(row);
                }
                return _dokumenteBestellungen;
            }
            private set { _dokumenteBestellungen = value; }
        }

        /// <summary>
        /// Loads all received payments once on first access. An empty result gets a marker row
        /// dated 01.01.1900; if the query fails, a table with just a Datum column and that marker
        /// row is built instead. There is no setter, so this list is not reloaded after the first
        /// load.
        /// </summary>
        public DataTable DokumenteEingaenge
        {
            get
            {
                if (_dokumenteEingaenge == null)
                {
                    try
                    {
                        _dokumenteEingaenge = DalBase.SQL_select_DataTable(SqlDokumenteEingaenge).Copy();
                        _dokumenteEingaenge.TableName = "Eingaenge";
                        if (_dokumenteEingaenge.Rows.Count == 0)
                        {
                            DataRow rowToTable = _dokumenteEingaenge.NewRow();
                            rowToTable["Datum"] = "01.01.1900";
                            _dokumenteEingaenge.Rows.Add(rowToTable);
                        }
                    }
                    catch (Exception ex)
                    {
                        Handler.HandleException("UmsatzstatistikManager - DokumenteEingaenge", ex, true);
                    }
                }
                // Reached only when the query above failed, so callers still receive a table.
                if (_dokumenteEingaenge == null)
                {
                    _dokumenteEingaenge = new DataTable("Eingaenge");
                    _dokumenteEingaenge.Columns.Add("Datum", typeof (DateTime));
                    DataRow newRow = _dokumenteEingaenge.NewRow();
                    newRow["Datum"] = "01.01.1900";
                    _dokumenteEingaenge.Rows.Add(newRow);
                }
                return _dokumenteEingaenge;
            }
        }

        /// <summary>
        /// Unfiltered outgoing payments, loaded once. An empty result is returned as it is, without
        /// a marker row.
        /// </summary>
        private DataTable DokumenteAlleAusgaenge
        {
            get
            {
                if (_dokumenteAlleAusgaenge == null)
                {
                    try
                    {
                        _dokumenteAlleAusgaenge = DalBase.SQL_select_DataTable(SqlDokumenteAusgaenge).Copy();
                        _dokumenteAlleAusgaenge.TableName = "Ausgaenge";
                    }
                    catch (Exception ex)
                    {
                        Handler.HandleException("UmsatzstatistikManager - DokumenteAlleAusgaenge", ex, true);
                    }
                }
                // After a failed query, returns an empty table with ID, ID_Eingangsrechnung,
                // Datum, Konto and Betrag columns.
                if (_dokumenteAlleAusgaenge == null)
                {
                    _dokumenteAlleAusgaenge = new DataTable("Ausgaenge");
                    _dokumenteAlleAusgaenge.Columns.Add("ID", typeof (int));
                    _dokumenteAlleAusgaenge.Columns.Add("ID_Eingangsrechnung", typeof (int));
                    _dokumenteAlleAusgaenge.Columns.Add("Datum", typeof (DateTime));
                    _dokumenteAlleAusgaenge.Columns.Add("Konto", typeof (string));
                    _dokumenteAlleAusgaenge.Columns.Add("Betrag", typeof (decimal));
                }
                return _dokumenteAlleAusgaenge;
            }
        }

        /// <summary>
        /// Returns the range-filtered payments set by CreateDokumenteEingangsrechnungen, or the
        /// unfiltered list while none is set. The setter is public, so assigning null from outside
        /// also brings back the fallback.
        /// </summary>
        public DataTable DokumenteAusgaenge
        {
            get
            {
                if (_dokumenteAusgaenge == null)
                {
                    return DokumenteAlleAusgaenge;
                }
                return _dokumenteAusgaenge;
            }
            set { _dokumenteAusgaenge = value; }
        }


        /// <summary>
        /// Loads outgoing invoices in the von..bis window with their VAT amounts for the two
        /// configured rates, stores them in DokumenteAusgangsrechnungen, then loads the payments
        /// for invoices in the same window. Both queries share one try block, so an error in the
        /// first skips the second.
        /// </summary>
        public void CreateDokumenteAusgangsrechnungen(DateTime von, DateTime bis)
        {
            try
            {
                // The VAT rates fill {2} and {3} and are compared with MwStProzent in SQL, so a
                // comma decimal separator of the current culture is replaced by a point: a rate
                // formatted as 10,5 becomes 10.5.
                var newSqlDokumenteAusgangsrechnungen = string.Format(SqlDokumenteAusgangsrechnungen,
                    CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis),
                    Settings.Instance.MwStSatz1.ToString(CultureBindingHelper.CurrentCulture).Replace(",", "."),
                    Settings.Instance.MwStSatz2.ToString(CultureBindingHelper.CurrentCulture).Replace(",", "."));
                DataTable Ausgangsrechnungen;
                Ausgangsrechnungen = DalBase.SQL_select_DataTable(newSqlDokumenteAusgangsrechnungen).Copy();
                Ausgangsrechnungen.TableName = "Ausgangsrechnungen";
                // An empty result gets one marker row with ID 1, matching the placeholder the
                // getter builds.
                if (Ausgangsrechnungen.Rows.Count == 0)
                {
                    DataRow rowToTable = Ausgangsrechnungen.NewRow();
                    rowToTable["ID"] = 1;
                    rowToTable["KundeName"] = "Keine Daten vorhanden";
                    rowToTable["RechnungsDatum"] = "01.01.1900";
                    Ausgangsrechnungen.Rows.Add(rowToTable);
                }

                DokumenteAusgangsrechnungen = Ausgangsrechnungen;

                var sqlDokumenteAusgangsrechnungenEingaengeFinal = string.Format(
                    SqlDokumenteAusgangsrechnungenEingaenge, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable AusgangsrechnungenEingaenge;
                AusgangsrechnungenEingaenge = DalBase.SQL_select_DataTable(sqlDokumenteAusgangsrechnungenEingaengeFinal).Copy();
                AusgangsrechnungenEingaenge.TableName = "AusgangsrechnungenEingaenge";

                DokumenteAusgangsrechnungenEingaenge = AusgangsrechnungenEingaenge;
            }
            catch (Exception ex)
            {
                Handler.HandleException(
                    "UmsatzstatistikManager - CreateDokumenteAusgangsrechnungen", ex, true);
            }

            MainView.Instance.ErstelleDokumente("ausgangsrechnungen");
        }

        /// <summary>
        /// Orders dated in the range; an empty result assigns null so the DokumenteAuftraege getter
        /// falls back to its marker placeholder. The delivery note, credit note, purchase order and
        /// quote methods below follow the same pattern.
        /// </summary>
        public void CreateDokumenteAuftraege(DateTime von, DateTime bis)
        {
            try
            {
                var sqlDokumenteAuftraegeFinal = string.Format(SqlDokumenteAuftraege, CommonCode.ToSqlDateShort(von),
                    CommonCode.ToSqlDateShort(bis));
                DataTable Auftraege;
                Auftraege = DalBase.SQL_select_DataTable(sqlDokumenteAuftraegeFinal).Copy();
                Auftraege.TableName = "Auftraege";
                DokumenteAuftraege = Auftraege.Rows.Count == 0 ? null : Auftraege;
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateDokumenteAuftraege", ex, true);
            }

            MainView.Instance.ErstelleDokumente("auftraege");
        }

        /// <summary>
        /// Delivery notes in the range, with null assigned on an empty result.
        /// </summary>
        public void CreateDokumenteLieferscheine(DateTime von, DateTime bis)
        {
            try
            {
                var sqlDokumenteLieferscheineFinal = string.Format(SqlDokumenteLieferscheine, CommonCode.ToSqlDateShort(von),
                    CommonCode.ToSqlDateShort(bis));
                DataTable Lieferscheine;
                Lieferscheine = DalBase.SQL_select_DataTable(sqlDokumenteLieferscheineFinal).Copy();
                Lieferscheine.TableName = "Lieferscheine";
                DokumenteLieferscheine = Lieferscheine.Rows.Count == 0 ? null : Lieferscheine;
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateDokumenteLieferscheine", ex, true);
            }

            MainView.Instance.ErstelleDokumente("lieferscheine");
        }

        /// <summary>
        /// Credit notes in the range, with null assigned on an empty result.
        /// </summary>
        public void CreateDokumenteGutschriften(DateTime von, DateTime bis)
        {
            try
            {
                var sqlDokumenteGutschriftenFinal = string.Format(SqlDokumenteGutschriften,
                    CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable Gutschriften;
                Gutschriften = DalBase.SQL_select_DataTable(sqlDokumenteGutschriftenFinal).Copy();
                Gutschriften.TableName = "Gutschriften";
                DokumenteGutschriften = Gutschriften.Rows.Count == 0 ? null : Gutschriften;
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateDokumenteGutschriften", ex, true);
            }

            MainView.Instance.ErstelleDokumente("gutschriften");
        }

        /// <summary>
        /// Purchase orders in the range, with null assigned on an empty result.
        /// </summary>
        public void CreateDokumenteBestellungen(DateTime von, DateTime bis)
        {
            try
            {
                var sqlDokumenteBestellungenFinal = string.Format(SqlDokumenteBestellungen,
                    CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable Bestellungen;
                Bestellungen = DalBase.SQL_select_DataTable(sqlDokumenteBestellungenFinal).Copy();
                Bestellungen.TableName = "Bestellungen";
                DokumenteBestellungen = Bestellungen.Rows.Count == 0 ? null : Bestellungen;
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateDokumenteBestellungen", ex, true);
            }

            MainView.Instance.ErstelleDokumente("bestellungen");
        }

        /// <summary>
        /// Quotes in the range, with null assigned on an empty result.
        /// </summary>
        public void CreateDokumenteAngebote(DateTime von, DateTime bis)
        {
            try
            {
                var sqlDokumenteAngeboteFinal = string.Format(SqlDokumenteAngebote, CommonCode.ToSqlDateShort(von),
                    CommonCode.ToSqlDateShort(bis));
                DataTable Angebote;
                Angebote = DalBase.SQL_select_DataTable(sqlDokumenteAngeboteFinal).Copy();
                Angebote.TableName = "Angebote";
                DokumenteAngebote = Angebote.Rows.Count == 0 ? null : Angebote;
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateDokumenteAngebote", ex, true);
            }

            MainView.Instance.ErstelleDokumente("angebote");
        }

        /// <summary>
        /// Loads incoming invoices in the range and the payments on those invoices. The two queries
        /// sit in separate try blocks, so a failing invoice query does not stop the payment query.
        /// No marker row is added here, so an empty range yields an empty filtered table, which
        /// then takes precedence over the unfiltered fallback.
        /// </summary>
        public void CreateDokumenteEingangsrechnungen(DateTime von, DateTime bis)
        {
            try
            {
                var sqlDokumenteEingangsrechnungenFinal = string.Format(SqlDokumenteEingangsrechnungen,
                    CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable Eingangsrechnungen;
                Eingangsrechnungen = DalBase.SQL_select_DataTable(sqlDokumenteEingangsrechnungenFinal).Copy();
                Eingangsrechnungen.TableName = "Eingangsrechnungen";
                DokumenteEingangsrechnungen = Eingangsrechnungen;
            }
            catch (Exception ex)
            {
                Handler.HandleException(
                    "UmsatzstatistikManager - CreateDokumenteEingangsrechnungen1", ex, true);
            }

            try
            {
                var sqlDokumenteEingangsrechnungenAusgaengeFinal = string.Format(
                    SqlDokumenteEingangsrechnungenAusgaenge, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable Ausgaenge;
                Ausgaenge = DalBase.SQL_select_DataTable(sqlDokumenteEingangsrechnungenAusgaengeFinal).Copy();
                Ausgaenge.TableName = "Ausgaenge";

                DokumenteAusgaenge = Ausgaenge;
            }
            catch (Exception ex)
            {
                Handler.HandleException(
                    "UmsatzstatistikManager - CreateDokumenteEingangsrechnungen2", ex, true);
            }

            MainView.Instance.ErstelleDokumente("eingangsrechnungen");
        }

        /// <summary>
        /// On first access loads every open item with Status 3 and keeps it; the
        /// CreateZahlungenOffenePosten overloads later write the field directly with filtered
        /// results. An empty result gets one marker row, and a failed query leaves the field null.
        /// </summary>
        public DataTable ZahlungenOffenePosten
        {
            get
            {
                if (_zahlungenoffeneposten == null)
                {
                    try
                    {
                        _zahlungenoffeneposten = DalBase.SQL_select_DataTable(SqlAbfrageZahlungenOffenePosten).Copy();
                        _zahlungenoffeneposten.TableName = "OffenePosten";
                        if (_zahlungenoffeneposten.Rows.Count == 0)
                        {
                            var rowToTable = _zahlungenoffeneposten.NewRow();
                            rowToTable["Rechnungsnummer"] = "Keine Daten vorhanden";
                            _zahlungenoffeneposten.Rows.Add(rowToTable);
                        }
                    }
                    catch (Exception ex)
                    {
                        Handler.HandleException("UmsatzstatistikManager - ZahlungenOffenePosten", ex, true);
                    }
                }
                return _zahlungenoffeneposten;
            }
        }

        /// <summary>
        /// Placeholder for received payments with one marker row in Betreff; replaced when a
        /// CreateZahlungenEingaenge overload writes the field.
        /// </summary>
        public DataTable ZahlungenEingaenge
        {
            get
            {
                if (_zahlungeneingaenge == null)
                {
                    try
                    {
                        _zahlungeneingaenge = new DataTable("Eingaenge");
                        _zahlungeneingaenge.Columns.Add("ZahlungsDatum");
                        _zahlungeneingaenge.Columns.Add("RechnungsStatus");
                        _zahlungeneingaenge.Columns.Add("Betreff");
                        _zahlungeneingaenge.Columns.Add("KundeName");
                        _zahlungeneingaenge.Columns.Add("Betrag", typeof (decimal));
                        _zahlungeneingaenge.Columns.Add("MahnspesenVerzugszinsen", typeof (decimal));
                        _zahlungeneingaenge.Columns.Add("Skonto", typeof (decimal));
                        _zahlungeneingaenge.Columns.Add("Bemerkungen");
                        _zahlungeneingaenge.Columns.Add("sStatus");

                        DataRow row = _zahlungeneingaenge.NewRow();
                        row["Betreff"] = "Keine Daten vorhanden";

                        _zahlungeneingaenge.Rows.Add(row);
                    }
                    catch (Exception ex)
                    {
                        Handler.HandleException("UmsatzstatistikManager - ZahlungenEingaenge", ex, true);
                    }
                }
                return _zahlungeneingaenge;
            }
        }

        /// <summary>
        /// Placeholder for outgoing payments with one marker row in Rechnungsnummer; replaced by
        /// the CreateZahlungenAusgaenge overloads.
        /// </summary>
        public DataTable ZahlungenAusgaenge
        {
            get
            {
                if (_zahlungenausgaenge == null)
                {
                    try
                    {
                        _zahlungenausgaenge = new DataTable("Ausgaenge");
                        _zahlungenausgaenge.Columns.Add("Datum");
                        _zahlungenausgaenge.Columns.Add("Zahlart");
                        _zahlungenausgaenge.Columns.Add("Betrag", typeof (decimal));
                        _zahlungenausgaenge.Columns.Add("Typ");
                        _zahlungenausgaenge.Columns.Add("Geldverkehr", typeof (decimal));
                        _zahlungenausgaenge.Columns.Add("Buchungsnummer", typeof (decimal));
                        _zahlungenausgaenge.Columns.Add("Rechnungsnummer");
                        _zahlungenausgaenge.Columns.Add("Rechnungssteller");

                        DataRow row = _zahlungenausgaenge.NewRow();
                        row["Rechnungsnummer"] = "Keine Daten vorhanden";

                        _zahlungenausgaenge.Rows.Add(row);
                    }
                    catch (Exception ex)
                    {
                        Handler.HandleException("UmsatzstatistikManager - ZahlungenAusgaenge", ex, true);
                    }
                }
                return _zahlungenausgaenge;
            }
        }

        /// <summary>
        /// Reloads all open items. The template has no placeholders, so string.Format with no
        /// arguments returns it unchanged.
        /// </summary>
        public void CreateZahlungenOffenePosten()
        {
            try
            {
                var sqlDokumenteZahlungenOffenePostenFinal = string.Format(SqlAbfrageZahlungenOffenePosten);
                _zahlungenoffeneposten = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenOffenePostenFinal).Copy();
                _zahlungenoffeneposten.TableName = "OffenePosten";
                if (_zahlungenoffeneposten.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungenoffeneposten.NewRow();
                    rowToTable["Rechnungsnummer"] = "Keine Daten vorhanden";
                    _zahlungenoffeneposten.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenOffenePosten", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("offeneposten");
        }

        /// <summary>
        /// Open items whose invoice date, or now when null, lies between von and bis.
        /// </summary>
        public void CreateZahlungenOffenePosten(DateTime von, DateTime bis)
        {
            try
            {
                var sqlDokumenteZahlungenOffenePostenDatumFinal =
                    string.Format(SqlAbfrageZahlungenOffenePostenDatum, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                _zahlungenoffeneposten = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenOffenePostenDatumFinal).Copy();
                _zahlungenoffeneposten.TableName = "OffenePosten";
                if (_zahlungenoffeneposten.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungenoffeneposten.NewRow();
                    rowToTable["Rechnungsnummer"] = "Keine Daten vorhanden";
                    _zahlungenoffeneposten.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenOffenePostenDatum", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("offeneposten");
        }

        /// <summary>
        /// Open items for the customer id in id, at any date.
        /// </summary>
        public void CreateZahlungenOffenePosten(int id)
        {
            try
            {
                var sqlDokumenteZahlungenOffenePostenKundeFinal = string.Format(
                    SqlAbfrageZahlungenOffenePostenKunde, id);
                _zahlungenoffeneposten = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenOffenePostenKundeFinal).Copy();
                _zahlungenoffeneposten.TableName = "OffenePosten";
                if (_zahlungenoffeneposten.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungenoffeneposten.NewRow();
                    rowToTable["Rechnungsnummer"] = "Keine Daten vorhanden";
                    _zahlungenoffeneposten.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenOffenePostenKunde", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("offeneposten");
        }

        /// <summary>
        /// Open items for one customer in a date window; von and bis fill {0} and {1}, id fills
        /// {2}.
        /// </summary>
        public void CreateZahlungenOffenePosten(DateTime von, DateTime bis, int id)
        {
            try
            {
                var sqlDokumenteZahlungenOffenePostenDatumKundeFinal =
                    string.Format(SqlAbfrageZahlungenOffenePostenDatumKunde, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis),
                        id);
                _zahlungenoffeneposten =
                    DalBase.SQL_select_DataTable(sqlDokumenteZahlungenOffenePostenDatumKundeFinal).Copy();
                _zahlungenoffeneposten.TableName = "OffenePosten";
                if (_zahlungenoffeneposten.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungenoffeneposten.NewRow();
                    rowToTable["Rechnungsnummer"] = "Keine Daten vorhanden";
                    _zahlungenoffeneposten.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenOffenePostenKundeDatum", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("offeneposten");
        }

        /// <summary>
        /// Reloads every received payment; each overload writes the same field, adds a marker row
        /// on an empty result and then calls MainView with the key eingaenge.
        /// </summary>
        public void CreateZahlungenEingaenge()
        {
            try
            {
                var sqlDokumenteZahlungenEingaengeFinal = string.Format(ZahlungenEingaengeSqlAbfrage);
                _zahlungeneingaenge = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenEingaengeFinal).Copy();
                _zahlungeneingaenge.TableName = "Eingaenge";
                if (_zahlungeneingaenge.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungeneingaenge.NewRow();
                    rowToTable["Betreff"] = "Keine Daten vorhanden";
                    _zahlungeneingaenge.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenEingaenge", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("eingaenge");
        }

        /// <summary>
        /// Received payments whose payment date lies between von and bis.
        /// </summary>
        public void CreateZahlungenEingaenge(DateTime von, DateTime bis)
        {
            try
            {
                var sqlDokumenteZahlungenEingaengeFinal =
                    string.Format(ZahlungenEingaengeSqlAbfrageDatum, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                _zahlungeneingaenge = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenEingaengeFinal).Copy();
                _zahlungeneingaenge.TableName = "Eingaenge";
                if (_zahlungeneingaenge.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungeneingaenge.NewRow();
                    rowToTable["Betreff"] = "Keine Daten vorhanden";
                    _zahlungeneingaenge.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenEingaenge", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("eingaenge");
        }

        /// <summary>
        /// Received payments on invoices of one customer.
        /// </summary>
        public void CreateZahlungenEingaenge(int id)
        {
            try
            {
                var sqlDokumenteZahlungenEingaengeKundeFinal = string.Format(ZahlungenEingaengeSqlAbfrageKunde, id);
                _zahlungeneingaenge = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenEingaengeKundeFinal).Copy();
                _zahlungeneingaenge.TableName = "Eingaenge";
                if (_zahlungeneingaenge.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungeneingaenge.NewRow();
                    rowToTable["Betreff"] = "Keine Daten vorhanden";
                    _zahlungeneingaenge.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenEingaenge", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("eingaenge");
        }

        /// <summary>
        /// Received payments of one customer within a payment date window.
        /// </summary>
        public void CreateZahlungenEingaenge(DateTime von, DateTime bis, int id)
        {
            try
            {
                var sqlDokumenteZahlungenEingaengeDatumKundeFinal =
                    string.Format(ZahlungenEingaengeSqlAbfrageDatumKunde, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis), id);
                _zahlungeneingaenge =
                    DalBase.SQL_select_DataTable(sqlDokumenteZahlungenEingaengeDatumKundeFinal).Copy();
                _zahlungeneingaenge.TableName = "Eingaenge";
                if (_zahlungeneingaenge.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungeneingaenge.NewRow();
                    rowToTable["Betreff"] = "Keine Daten vorhanden";
                    _zahlungeneingaenge.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenEingaenge", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("eingaenge");
        }

        /// <summary>
        /// Reloads all outgoing payments above 0.
        /// </summary>
        public void CreateZahlungenAusgaenge()
        {
            try
            {
                var sqlDokumenteZahlungenAusgaengeFinal = string.Format(ZahlungenAusgaengeSqlAbfrage);
                _zahlungenausgaenge = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenAusgaengeFinal).Copy();
                _zahlungenausgaenge.TableName = "Ausgaenge";
                if (_zahlungenausgaenge.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungenausgaenge.NewRow();
                    rowToTable["Rechnungsnummer"] = "Keine Daten vorhanden";
                    _zahlungenausgaenge.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenAusgaenge", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("ausgaenge");
        }

        /// <summary>
        /// Outgoing payments above 0 within a payment date window.
        /// </summary>
        public void CreateZahlungenAusgaenge(DateTime von, DateTime bis)
        {
            try
            {
                var sqlDokumenteZahlungenAusgaengeFinal =
                    string.Format(ZahlungenAusgaengeSqlAbfrageDatum, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                _zahlungenausgaenge = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenAusgaengeFinal).Copy();
                _zahlungenausgaenge.TableName = "Ausgaenge";
                if (_zahlungenausgaenge.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungenausgaenge.NewRow();
                    rowToTable["Rechnungsnummer"] = "Keine Daten vorhanden";
                    _zahlungenausgaenge.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenAusgaenge", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("ausgaenge");
        }

        /// <summary>
        /// Outgoing payments for a single supplier, carrier or customer. type names the selected
        /// choice and decides which of the three id slots receives id, with 0 in the others:
        /// RadioButtonAusgaenge and RbLieferant both use the distributor slot, RbSpediteur the
        /// carrier slot and RbKunde the customer slot. A type not listed leaves the SQL text empty.
        /// </summary>
        public void CreateZahlungenAusgaenge(int id, string type)
        {
            try
            {
                var sqlDokumenteZahlungenAusgaengeFinal = "";
                switch (type)
                {
                    case "RadioButtonAusgaenge":
                        sqlDokumenteZahlungenAusgaengeFinal =
                            string.Format(ZahlungenAusgaengeSqlAbfrageEinzeln, 0, id, 0);
                        break;

                    case "RbLieferant":
                        sqlDokumenteZahlungenAusgaengeFinal =
                            string.Format(ZahlungenAusgaengeSqlAbfrageEinzeln, 0, id, 0);
                        break;

                    case "RbSpediteur":
                        sqlDokumenteZahlungenAusgaengeFinal =
                            string.Format(ZahlungenAusgaengeSqlAbfrageEinzeln, id, 0, 0);
                        break;

                    case "RbKunde":
                        sqlDokumenteZahlungenAusgaengeFinal =
                            string.Format(ZahlungenAusgaengeSqlAbfrageEinzeln, 0, 0, id);
                        break;
                }

                _zahlungenausgaenge = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenAusgaengeFinal).Copy();
                _zahlungenausgaenge.TableName = "Ausgaenge";
                if (_zahlungenausgaenge.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungenausgaenge.NewRow();
                    rowToTable["Rechnungsnummer"] = "Keine Daten vorhanden";
                    _zahlungenausgaenge.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenAusgaenge", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("ausgaenge");
        }

        /// <summary>
        /// Same selection as the id-only overload plus a payment date window; the formatted dates
        /// go into placeholders 3 and 4 of the template.
        /// </summary>
        public void CreateZahlungenAusgaenge(DateTime von, DateTime bis, int id, string type)
        {
            try
            {
                var sqlDokumenteZahlungenAusgaengeFinal = "";
                switch (type)
                {
                    case "RadioButtonAusgaenge":
                        sqlDokumenteZahlungenAusgaengeFinal =
                            string.Format(ZahlungenAusgaengeSqlAbfrageDatumEinzeln, 0, id, 0,
                                CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                        break;

                    case "RbLieferant":
                        sqlDokumenteZahlungenAusgaengeFinal =
                            string.Format(ZahlungenAusgaengeSqlAbfrageDatumEinzeln, 0, id, 0,
                                CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                        break;

                    case "RbSpediteur":
                        sqlDokumenteZahlungenAusgaengeFinal =
                            string.Format(ZahlungenAusgaengeSqlAbfrageDatumEinzeln, id, 0, 0,
                                CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                        break;

                    case "RbKunde":
                        sqlDokumenteZahlungenAusgaengeFinal =
                            string.Format(ZahlungenAusgaengeSqlAbfrageDatumEinzeln, 0, 0, id,
                                CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                        break;
                }

                _zahlungenausgaenge = DalBase.SQL_select_DataTable(sqlDokumenteZahlungenAusgaengeFinal).Copy();
                _zahlungenausgaenge.TableName = "Ausgaenge";
                if (_zahlungenausgaenge.Rows.Count == 0)
                {
                    DataRow rowToTable = _zahlungenausgaenge.NewRow();
                    rowToTable["Rechnungsnummer"] = "Keine Daten vorhanden";
                    _zahlungenausgaenge.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - CreateZahlungenAusgaenge", ex, true);
            }

            MainView.Instance.ErstelleZahlungen("ausgaenge");
        }

        /// <summary>
        /// Article series placeholder: one row for January 1900 with no amounts, replaced by the
        /// Erstelle article methods.
        /// </summary>
        public DataTable Artikel
        {
            get
            {
                if (_artikel == null)
                {
                    _artikel = new DataTable("Artikel");
                    _artikel.Columns.Add("UmsatzNetto", typeof (decimal));
                    _artikel.Columns.Add("UmsatzBrutto", typeof (decimal));
                    _artikel.Columns.Add("Anzahl", typeof (decimal));
                    _artikel.Columns.Add("Name");
                    _artikel.Columns.Add("Nummer");
                    _artikel.Columns.Add("Month", typeof (decimal));
                    _artikel.Columns.Add("Year", typeof (decimal));

                    DataRow row = _artikel.NewRow();
                    row["Month"] = 1;
                    row["Year"] = 1900;

                    _artikel.Rows.Add(row);
                }
                return _artikel;
            }
            private set { _artikel = value; }
        }

        /// <summary>
        /// On first access loads the ten articles with the highest net revenue;
        /// ErstelleBesteArtikel and ErstelleArtikelBesteProGruppe later overwrite the field. An
        /// empty result gets a marker row with zero amounts.
        /// </summary>
        public DataTable ArtikelDieBesten
        {
            get
            {
                if (_artikelDieBesten == null)
                {
                    try
                    {
                        var sqlAbfrageArtikelDieBestenFinal = string.Format(SqlAbfrageArtikelDieBesten, 10);
                        _artikelDieBesten = DalBase.SQL_select_DataTable(sqlAbfrageArtikelDieBestenFinal).Copy();
                        _artikelDieBesten.TableName = "DieBesten";
                        if (_artikelDieBesten.Rows.Count == 0)
                        {
                            DataRow rowToTable = _artikelDieBesten.NewRow();
                            rowToTable["Name"] = "Keine Daten vorhanden";
                            rowToTable["UmsatzNetto"] = 0;
                            rowToTable["UmsatzBrutto"] = 0;
                            _artikelDieBesten.Rows.Add(rowToTable);
                        }
                    }
                    catch (Exception ex)
                    {
                        Handler.HandleException("UmsatzstatistikManager - ArtikelDieBesten", ex, true);
                    }
                }
                return _artikelDieBesten;
            }
        }

        /// <summary>
        /// Monthly revenue and quantity for one product over all time. A non-empty result goes
        /// through CheckTable, so each month from the first sale up to the current month has a row;
        /// an empty one becomes a marker row. The product name is read after the try block for the
        /// view call.
        /// </summary>
        public void ErstelleEinzelArtikel(Product SelectedProduct)
        {
            try
            {
                var sqlAbfrageEinzelArtikelFinal = string.Format(SqlAbfrageEinzelArtikel, SelectedProduct.ID);
                DataTable artikelTable = DalBase.SQL_select_DataTable(sqlAbfrageEinzelArtikelFinal).Copy();
                artikelTable.TableName = "Artikel";
                if (artikelTable.Rows.Count == 0)
                {
                    DataRow rowToTable = artikelTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    artikelTable.Rows.Add(rowToTable);
                    Artikel = artikelTable;
                }
                else
                {
                    Artikel = CheckTable(artikelTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleEinzelArtikel", ex, true);
            }

            var artikelName = SelectedProduct.Name;
            MainView.Instance.ErstelleArtikel("einzel", artikelName);
        }

        /// <summary>
        /// Same for a date window: SelectedProduct.ID fills {0}, the dates {1} and {2}, and
        /// CheckTable limits and fills the series to the months from von to bis.
        /// </summary>
        public void ErstelleEinzelArtikel(DateTime von, DateTime bis, Product SelectedProduct)
        {
            try
            {
                var sqlAbfrageEinzelArtikelDatumsfilterFinal = string.Format(SqlAbfrageEinzelArtikelDatumsfilter,
                    SelectedProduct.ID, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable artikelTable = DalBase.SQL_select_DataTable(sqlAbfrageEinzelArtikelDatumsfilterFinal).Copy();
                artikelTable.TableName = "Artikel";
                if (artikelTable.Rows.Count == 0)
                {
                    DataRow rowToTable = artikelTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    artikelTable.Rows.Add(rowToTable);
                    Artikel = artikelTable;
                }
                else
                {
                    Artikel = CheckTable(artikelTable, von, bis);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException(
                    "UmsatzstatistikManager - ErstelleEinzelArtikel(DateTime von, DateTime bis)", ex, true);
            }

            var artikelName = SelectedProduct.Name;
            MainView.Instance.ErstelleArtikel("einzel", artikelName);
        }

        /// <summary>
        /// Monthly totals for one product category, one row per month, gap-filled up to the current
        /// month by CheckTable. The category text is escaped before it goes into the quoted
        /// literal.
        /// </summary>
        public void ErstelleGruppeArtikel(string gruppe)
        {
            try
            {
                var sqlAbfrageArtikelGruppeFinal = string.Format(SqlAbfrageArtikelGruppe, EscapeSqlText(gruppe));
                DataTable artikelTable = DalBase.SQL_select_DataTable(sqlAbfrageArtikelGruppeFinal).Copy();
                artikelTable.TableName = "Artikel";
                if (artikelTable.Rows.Count == 0)
                {
                    DataRow rowToTable = artikelTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    artikelTable.Rows.Add(rowToTable);
                    Artikel = artikelTable;
                }
                else
                {
                    Artikel = CheckTable(artikelTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleGruppeArtikel", ex, true);
            }

            MainView.Instance.ErstelleArtikel("gruppe", gruppe);
        }

        /// <summary>
        /// Category totals in a date window, gap-filled over the months from von to bis.
        /// </summary>
        public void ErstelleGruppeArtikel(string gruppe, DateTime von, DateTime bis)
        {
            try
            {
                var sqlAbfrageArtikelGruppeDatumsfilterFinal = string.Format(SqlAbfrageArtikelGruppeDatumsfilter,
                    EscapeSqlText(gruppe), CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable artikelTable = DalBase.SQL_select_DataTable(sqlAbfrageArtikelGruppeDatumsfilterFinal).Copy();
                artikelTable.TableName = "Artikel";
                if (artikelTable.Rows.Count == 0)
                {
                    DataRow rowToTable = artikelTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    artikelTable.Rows.Add(rowToTable);
                    Artikel = artikelTable;
                }
                else
                {
                    Artikel = CheckTable(artikelTable, von, bis);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleGruppeArtikel", ex, true);
            }

            MainView.Instance.ErstelleArtikel("gruppe", gruppe);
        }

        /// <summary>
        /// Per-product monthly rows within a category. Several products can share a month, so the
        /// table is stored without CheckTable, which expects one row per month.
        /// </summary>
        public void ErstelleArtikelProGruppe(string gruppe)
        {
            try
            {
                var sqlAbfrageArtikelProGruppeFinal = string.Format(SqlAbfrageArtikelProGruppe, EscapeSqlText(gruppe));
                DataTable artikelTable = DalBase.SQL_select_DataTable(sqlAbfrageArtikelProGruppeFinal).Copy();
                artikelTable.TableName = "Artikel";
                if (artikelTable.Rows.Count == 0)
                {
                    DataRow rowToTable = artikelTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    artikelTable.Rows.Add(rowToTable);
                }
                Artikel = artikelTable;
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleGruppeArtikelTop20", ex, true);
            }

            MainView.Instance.ErstelleArtikel("gruppe", gruppe);
        }

        /// <summary>
        /// Per-product monthly rows within a category for a date window, stored without gap
        /// filling.
        /// </summary>
        public void ErstelleArtikelProGruppe(string gruppe, DateTime von, DateTime bis)
        {
            try
            {
                var sqlAbfrageArtikelproGruppeDatumsfilterFinal = string.Format(SqlAbfrageArtikelproGruppeDatumsfilter,
                    EscapeSqlText(gruppe), CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable artikelTable = DalBase.SQL_select_DataTable(sqlAbfrageArtikelproGruppeDatumsfilterFinal).Copy();
                artikelTable.TableName = "Artikel";
                if (artikelTable.Rows.Count == 0)
                {
                    DataRow rowToTable = artikelTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    artikelTable.Rows.Add(rowToTable);
                }
                Artikel = artikelTable;
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleArtikelproGruppe", ex, true);
            }

            MainView.Instance.ErstelleArtikel("gruppe", gruppe);
        }

        /// <summary>
        /// Top articles by net revenue, with Anzahl as the TOP count; the result goes into the same
        /// field as ArtikelDieBesten.
        /// </summary>
        public void ErstelleBesteArtikel(int Anzahl)
        {
            try
            {
                var sqlAbfrageArtikelDieBestenFinal = string.Format(SqlAbfrageArtikelDieBesten, Anzahl);
                _artikelDieBesten = DalBase.SQL_select_DataTable(sqlAbfrageArtikelDieBestenFinal).Copy();
                _artikelDieBesten.TableName = "DieBesten";
                if (_artikelDieBesten.Rows.Count == 0)
                {
                    DataRow rowToTable = _artikelDieBesten.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    rowToTable["UmsatzNetto"] = 0;
                    rowToTable["UmsatzBrutto"] = 0;
                    _artikelDieBesten.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ArtikelDieBesten", ex, true);
            }

            MainView.Instance.ErstelleArtikel("beste", " ");
        }

        /// <summary>
        /// Top 20 articles by net revenue within one category, the limit being fixed in
        /// SqlAbfrageArtikelBesteProGruppe.
        /// </summary>
        public void ErstelleArtikelBesteProGruppe(string gruppe)
        {
            try
            {
                var sqlAbfrageArtikelBesteProGruppeFinal = string.Format(SqlAbfrageArtikelBesteProGruppe, EscapeSqlText(gruppe));
                _artikelDieBesten = DalBase.SQL_select_DataTable(sqlAbfrageArtikelBesteProGruppeFinal).Copy();
                _artikelDieBesten.TableName = "DieBesten";
                if (_artikelDieBesten.Rows.Count == 0)
                {
                    DataRow rowToTable = _artikelDieBesten.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    rowToTable["UmsatzNetto"] = 0;
                    rowToTable["UmsatzBrutto"] = 0;
                    _artikelDieBesten.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleArtikelBesteProGruppe", ex, true);
            }

            MainView.Instance.ErstelleArtikel("beste", gruppe);
        }

        /// <summary>
        /// Customer series placeholder with one marker row; replaced by the ErstelleEinzelKunde and
        /// ErstelleGruppeKunde methods.
        /// </summary>
        public DataTable Kunden
        {
            get
            {
                if (_kunden == null)
                {
                    _kunden = new DataTable("Kunden");
                    _kunden.Columns.Add("UmsatzNetto", typeof (decimal));
                    _kunden.Columns.Add("UmsatzBrutto", typeof (decimal));
                    _kunden.Columns.Add("Name");
                    _kunden.Columns.Add("Month", typeof (decimal));
                    _kunden.Columns.Add("Year", typeof (decimal));

                    DataRow row = _kunden.NewRow();
                    row["Name"] = "Keine Daten vorhanden";

                    _kunden.Rows.Add(row);
                }
                return _kunden;
            }
            private set { _kunden = value; }
        }

        /// <summary>
        /// Articles-per-customer placeholder with a marker Name and a single-space Info.
        /// </summary>
        public DataTable ArtikelProKunde
        {
            get
            {
                if (_artikelprokunde == null)
                {
                    _artikelprokunde = new DataTable("ArtikelproKunde");
                    _artikelprokunde.Columns.Add("UmsatzNetto", typeof (decimal));
                    _artikelprokunde.Columns.Add("UmsatzBrutto", typeof (decimal));
                    _artikelprokunde.Columns.Add("Name");
                    _artikelprokunde.Columns.Add("Nummer");
                    _artikelprokunde.Columns.Add("Info");
                    _artikelprokunde.Columns.Add("Anzahl", typeof (decimal));
                    _artikelprokunde.Columns.Add("Einkaufspreis", typeof (decimal));
                    _artikelprokunde.Columns.Add("Month", typeof (decimal));
                    _artikelprokunde.Columns.Add("Year", typeof (decimal));

                    DataRow row = _artikelprokunde.NewRow();
                    row["Name"] = "Keine Daten vorhanden";
                    row["Info"] = " ";

                    _artikelprokunde.Rows.Add(row);
                }
                return _artikelprokunde;
            }
            private set { _artikelprokunde = value; }
        }

        /// <summary>
        /// Loads the ten customers with the highest net revenue on first access;
        /// ErstelleBesteKunden overwrites the field. An empty result gets a marker row with zero
        /// amounts.
        /// </summary>
        public DataTable KundenDieBesten
        {
            get
            {
                if (_kundenDieBesten == null)
                {
                    try
                    {
                        var sqlAbfrageKundenDieBestenFinal = string.Format(SqlAbfrageKundenDieBesten, 10);
                        _kundenDieBesten = DalBase.SQL_select_DataTable(sqlAbfrageKundenDieBestenFinal).Copy();
                        _kundenDieBesten.TableName = "DieBesten";
                        if (_kundenDieBesten.Rows.Count == 0)
                        {
                            DataRow rowToTable = _kundenDieBesten.NewRow();
                            rowToTable["Name"] = "Keine Daten vorhanden";
                            rowToTable["UmsatzNetto"] = 0;
                            rowToTable["UmsatzBrutto"] = 0;
                            _kundenDieBesten.Rows.Add(rowToTable);
                        }
                    }
                    catch (Exception ex)
                    {
                        Handler.HandleException("UmsatzstatistikManager - KundenDieBesten", ex, true);
                    }
                }
                // Runs on every read, so names stored by ErstelleBesteKunden are normalized too:
                // carriage returns and line feeds become spaces and the ends are trimmed, so
                // Firma\r\nAbt becomes Firma  Abt with two spaces.
                if (_kundenDieBesten != null)
                {
                    foreach (DataRow row in _kundenDieBesten.Rows)
                    {
                        row["Name"] = Convert.ToString(row["Name"]).Replace("\r", " ").Replace("\n", " ").Trim();
                    }
                }
                return _kundenDieBesten;
            }
        }

        /// <summary>
        /// Monthly revenue of one customer in a date window, gap-filled over von to bis; the
        /// customer's Name is read after the try block for the view title.
        /// </summary>
        public void ErstelleEinzelKunde(DateTime von, DateTime bis, Customer SelectedCustomer)
        {
            try
            {
                var sqlAbfrageEinzelKundeDatumsfilterFinal = string.Format(SqlAbfrageEinzelKundeDatumsfilter,
                    SelectedCustomer.ID, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable kundenTable = DalBase.SQL_select_DataTable(sqlAbfrageEinzelKundeDatumsfilterFinal).Copy();
                kundenTable.TableName = "Kunden";
                if (kundenTable.Rows.Count == 0)
                {
                    DataRow rowToTable = kundenTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    kundenTable.Rows.Add(rowToTable);
                    Kunden = kundenTable;
                }
                else
                {
                    Kunden = CheckTable(kundenTable, von, bis);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleEinzelKunde", ex, true);
            }

            var kundeName = SelectedCustomer.Name;
            MainView.Instance.ErstelleKunden("einzel", kundeName);
        }

        /// <summary>
        /// All-time monthly revenue of one customer, gap-filled up to the current month.
        /// </summary>
        public void ErstelleEinzelKunde(Customer SelectedCustomer)
        {
            try
            {
                var sqlAbfrageEinzelKundeFinal = string.Format(SqlAbfrageEinzelKunde, SelectedCustomer.ID);
                DataTable kundenTable = DalBase.SQL_select_DataTable(sqlAbfrageEinzelKundeFinal).Copy();
                kundenTable.TableName = "Kunden";
                if (kundenTable.Rows.Count == 0)
                {
                    DataRow rowToTable = kundenTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    kundenTable.Rows.Add(rowToTable);
                    Kunden = kundenTable;
                }
                else
                {
                    Kunden = CheckTable(kundenTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleEinzelKunde", ex, true);
            }

            var kundeName = SelectedCustomer.Name;
            MainView.Instance.ErstelleKunden("einzel", kundeName);
        }

        /// <summary>
        /// Monthly revenue of a customer group in a date window, with the group escaped for its
        /// quoted literal and the series gap-filled over von to bis.
        /// </summary>
        public void ErstelleGruppeKunde(DateTime von, DateTime bis, string gruppe)
        {
            try
            {
                var sqlAbfrageKundeGruppeDatumsfilterFinal = string.Format(SqlAbfrageKundeGruppeDatumsfilter,
                    EscapeSqlText(gruppe), CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable kundenTable = DalBase.SQL_select_DataTable(sqlAbfrageKundeGruppeDatumsfilterFinal).Copy();
                kundenTable.TableName = "Kunden";
                if (kundenTable.Rows.Count == 0)
                {
                    DataRow rowToTable = kundenTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    kundenTable.Rows.Add(rowToTable);
                    Kunden = kundenTable;
                }
                else
                {
                    Kunden = CheckTable(kundenTable, von, bis);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleGruppeKunde", ex, true);
            }

            MainView.Instance.ErstelleKunden("gruppe", gruppe);
        }

        /// <summary>
        /// All-time monthly revenue of a customer group, gap-filled up to the current month.
        /// </summary>
        public void ErstelleGruppeKunde(string gruppe)
        {
            try
            {
                var sqlAbfrageKundeGruppeFinal = string.Format(SqlAbfrageKundeGruppe, EscapeSqlText(gruppe));
                DataTable kundenTable = DalBase.SQL_select_DataTable(sqlAbfrageKundeGruppeFinal).Copy();
                kundenTable.TableName = "Kunden";
                if (kundenTable.Rows.Count == 0)
                {
                    DataRow rowToTable = kundenTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    kundenTable.Rows.Add(rowToTable);
                    Kunden = kundenTable;
                }
                else
                {
                    Kunden = CheckTable(kundenTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleGruppeKunde", ex, true);
            }

            MainView.Instance.ErstelleKunden("gruppe", gruppe);
        }

        /// <summary>
        /// Articles bought by one customer per month in a date window. Rows are per article and
        /// month, so no gap filling is applied; an empty result gets a marker row with a single
        /// space in KundeName.
        /// </summary>
        public void ErstelleArtikelProKunde(DateTime von, DateTime bis, Customer SelectedCustomer)
        {
            try
            {
                var sqlAbfrageArtikelProKundeDatumsfilterFinal = string.Format(SqlAbfrageArtikelProKundeDatumsfilter,
                    SelectedCustomer.ID, CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                DataTable artikelProKundeTable = DalBase.SQL_select_DataTable(sqlAbfrageArtikelProKundeDatumsfilterFinal).Copy();
                artikelProKundeTable.TableName = "ArtikelproKunde";
                if (artikelProKundeTable.Rows.Count == 0)
                {
                    DataRow rowToTable = artikelProKundeTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    rowToTable["KundeName"] = " ";
                    artikelProKundeTable.Rows.Add(rowToTable);
                }
                ArtikelProKunde = artikelProKundeTable;
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleArtikelProKunde", ex, true);
            }

            var kundeName = SelectedCustomer.Name;
            MainView.Instance.ErstelleKunden("artikelprokunde", kundeName);
        }

        /// <summary>
        /// Articles bought by one customer per month over all time, stored as returned.
        /// </summary>
        public void ErstelleArtikelProKunde(Customer SelectedCustomer)
        {
            try
            {
                var sqlAbfrageArtikelProKundeFinal = string.Format(SqlAbfrageArtikelProKunde, SelectedCustomer.ID);
                DataTable artikelProKundeTable = DalBase.SQL_select_DataTable(sqlAbfrageArtikelProKundeFinal).Copy();
                artikelProKundeTable.TableName = "ArtikelproKunde";
                if (artikelProKundeTable.Rows.Count == 0)
                {
                    DataRow rowToTable = artikelProKundeTable.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    rowToTable["KundeName"] = " ";
                    artikelProKundeTable.Rows.Add(rowToTable);
                }
                ArtikelProKunde = artikelProKundeTable;
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - ErstelleArtikelProKunde", ex, true);
            }

            var kundeName = SelectedCustomer.Name;
            MainView.Instance.ErstelleKunden("artikelprokunde", kundeName);
        }

        /// <summary>
        /// Top customers by net revenue, with Anzahl setting the TOP count.
        /// </summary>
        public void ErstelleBesteKunden(int Anzahl)
        {
            try
            {
                var sqlAbfrageKundenDieBestenFinal = string.Format(SqlAbfrageKundenDieBesten, Anzahl);
                _kundenDieBesten = DalBase.SQL_select_DataTable(sqlAbfrageKundenDieBestenFinal).Copy();
                _kundenDieBesten.TableName = "DieBesten";
                if (_kundenDieBesten.Rows.Count == 0)
                {
                    DataRow rowToTable = _kundenDieBesten.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    rowToTable["UmsatzNetto"] = 0;
                    rowToTable["UmsatzBrutto"] = 0;
                    _kundenDieBesten.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - KundenDieBesten", ex, true);
            }

            MainView.Instance.ErstelleKunden("beste", " ");
        }

        /// <summary>
        /// Top customers by net revenue for a date window; Anzahl fills {0} and the dates {1} and
        /// {2}.
        /// </summary>
        public void ErstelleBesteKunden(int Anzahl, DateTime von, DateTime bis)
        {
            try
            {
                var sqlAbfrageKundenDieBestenDatumFinal = string.Format(SqlAbfrageKundenDieBestenDatum, Anzahl,
                    CommonCode.ToSqlDateShort(von), CommonCode.ToSqlDateShort(bis));
                _kundenDieBesten = DalBase.SQL_select_DataTable(sqlAbfrageKundenDieBestenDatumFinal).Copy();
                _kundenDieBesten.TableName = "DieBesten";
                if (_kundenDieBesten.Rows.Count == 0)
                {
                    DataRow rowToTable = _kundenDieBesten.NewRow();
                    rowToTable["Name"] = "Keine Daten vorhanden";
                    rowToTable["UmsatzNetto"] = 0;
                    rowToTable["UmsatzBrutto"] = 0;
                    _kundenDieBesten.Rows.Add(rowToTable);
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("UmsatzstatistikManager - KundenDieBesten", ex, true);
            }

            MainView.Instance.ErstelleKunden("beste", " ");
        }

        /// <summary>
        /// These SQL texts are instance fields assembled from GetArtikelNetto and GetArtikelBrutto
        /// when the singleton is constructed. This one returns the 20 products of category {0} with
        /// the highest rounded net revenue, gross as tie-breaker, leaving out invoices with Status
        /// 2.
        /// </summary>
        private readonly string SqlAbfrageArtikelBesteProGruppe =
            "SELECT TOP 20 First(Product.CodeNr) AS Nummer, First(Product.Name) AS Name, Sum(DokumentRechnungPosition.Menge) AS Anzahl, " +
            GetArtikelNetto("Rechnung") + " AS UmsatzNetto, " + GetArtikelBrutto("Rechnung") +
            " AS UmsatzBrutto, Product.Category FROM (Product INNER JOIN DokumentRechnungPosition ON Product.ID = DokumentRechnungPosition.ID_Product) INNER JOIN DokumentRechnung ON DokumentRechnungPosition.ID_DokumentRechnung = DokumentRechnung.ID WHERE (((DokumentRechnung.Status)<>2)) GROUP BY Product.ID, Product.Category HAVING (((Product.Category)='{0}')) ORDER BY " +
            GetArtikelNetto("Rechnung") + " DESC, " + GetArtikelBrutto("Rechnung") + " DESC ;";

        /// <summary>
        /// Top {0} products by rounded net revenue across all categories; First picks one code and
        /// name per product ID.
        /// </summary>
        private readonly string SqlAbfrageArtikelDieBesten =
            "SELECT TOP {0} First(Product.CodeNr) AS Nummer, First(Product.Name) AS Name, Sum(DokumentRechnungPosition.Menge) AS Anzahl, " +
            GetArtikelNetto("Rechnung") + " AS UmsatzNetto, " + GetArtikelBrutto("Rechnung") +
            " AS UmsatzBrutto FROM (Product INNER JOIN DokumentRechnungPosition ON Product.ID = DokumentRechnungPosition.ID_Product) INNER JOIN DokumentRechnung ON DokumentRechnungPosition.ID_DokumentRechnung = DokumentRechnung.ID WHERE (((DokumentRechnung.Status)<>2)) GROUP BY Product.ID ORDER BY " +
            GetArtikelNetto("Rechnung") + " DESC, " + GetArtikelBrutto("Rechnung") + " DESC ;";

        /// <summary>
        /// Monthly totals of one category; Category is returned as Name, so the table has one row
        /// per month and fits CheckTable.
        /// </summary>
        private readonly string SqlAbfrageArtikelGruppe =
            "SELECT " + GetArtikelNetto("Rechnung") + " AS UmsatzNetto, " + GetArtikelBrutto("Rechnung") +
            " AS UmsatzBrutto, Sum(DokumentRechnungPosition.Menge) AS Anzahl, Product.Category AS Name , Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM (DokumentRechnungPosition INNER JOIN DokumentRechnung ON DokumentRechnungPosition.ID_DokumentRechnung = DokumentRechnung.ID) INNER JOIN Product ON DokumentRechnungPosition.ID_Product = Product.ID WHERE (((Product.Category)='{0}') AND ((DokumentRechnung.Status)<>2)) GROUP BY  Product.Category, Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) ASC , Month([Datum]) ASC;";

        /// <summary>
        /// Category totals limited to invoice dates, or now when null, between {1} and {2}.
        /// </summary>
        private readonly string SqlAbfrageArtikelGruppeDatumsfilter =
            "SELECT " + GetArtikelNetto("Rechnung") + " AS UmsatzNetto, " + GetArtikelBrutto("Rechnung") +
            " AS UmsatzBrutto, Sum(DokumentRechnungPosition.Menge) AS Anzahl, Product.Category AS Name, Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM (DokumentRechnungPosition INNER JOIN DokumentRechnung ON DokumentRechnungPosition.ID_DokumentRechnung = DokumentRechnung.ID) INNER JOIN Product ON DokumentRechnungPosition.ID_Product = Product.ID WHERE (((Product.Category)='{0}') AND ((DokumentRechnung.Status)<>2) AND ((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{1}# And #{2}#)) GROUP BY Product.Category, Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) ASC , Month([Datum]) ASC;";

        /// <summary>
        /// Monthly totals per product within category {0}, one row per product and month.
        /// </summary>
        private readonly string SqlAbfrageArtikelProGruppe =
            "SELECT " + GetArtikelNetto("Rechnung") + " AS UmsatzNetto, " + GetArtikelBrutto("Rechnung") +
            " AS UmsatzBrutto, Sum(DokumentRechnungPosition.Menge) AS Anzahl, Product.Name, Product.CodeNr AS Nummer, Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM (DokumentRechnungPosition INNER JOIN DokumentRechnung ON DokumentRechnungPosition.ID_DokumentRechnung = DokumentRechnung.ID) INNER JOIN Product ON DokumentRechnungPosition.ID_Product = Product.ID WHERE (((Product.Category)='{0}') AND ((DokumentRechnung.Status)<>2)) GROUP BY Product.Name, Product.CodeNr, Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) ASC , Month([Datum]) ASC;";

        /// <summary>
        /// Per-product monthly totals of category {0} within the {1}..{2} window.
        /// </summary>
        private readonly string SqlAbfrageArtikelproGruppeDatumsfilter =
            "SELECT " + GetArtikelNetto("Rechnung") + " AS UmsatzNetto, " + GetArtikelBrutto("Rechnung") +
            " AS UmsatzBrutto, Sum(DokumentRechnungPosition.Menge) AS Anzahl, Product.Name, Product.CodeNr AS Nummer, Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM (DokumentRechnungPosition INNER JOIN DokumentRechnung ON DokumentRechnungPosition.ID_DokumentRechnung = DokumentRechnung.ID) INNER JOIN Product ON DokumentRechnungPosition.ID_Product = Product.ID WHERE (((Product.Category)='{0}') AND ((DokumentRechnung.Status)<>2) AND ((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{1}# And #{2}#)) GROUP BY Product.Name, Product.CodeNr, Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) ASC , Month([Datum]) ASC;";


        /// <summary>
        /// Monthly totals for the product whose ID is {0}.
        /// </summary>
        private readonly string SqlAbfrageEinzelArtikel = "SELECT " + GetArtikelNetto("Rechnung") + " AS UmsatzNetto, " +
                                                          GetArtikelBrutto("Rechnung") +
                                                          " AS UmsatzBrutto, Sum(DokumentRechnungPosition.Menge) AS Anzahl, Product.CodeNr AS Nummer, Product.Name, Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM (DokumentRechnungPosition INNER JOIN Product ON DokumentRechnungPosition.ID_Product = Product.ID) INNER JOIN DokumentRechnung ON DokumentRechnungPosition.ID_DokumentRechnung = DokumentRechnung.ID WHERE (((DokumentRechnung.Status)<>2) AND ((Product.ID)={0})) GROUP BY Product.CodeNr, Product.Name, Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) ASC , Month([Datum]) ASC;";

        /// <summary>
        /// Monthly totals for product {0} with invoice dates, or now when null, between {1} and
        /// {2}.
        /// </summary>
        private readonly string SqlAbfrageEinzelArtikelDatumsfilter = "SELECT " + GetArtikelNetto("Rechnung") +
                                                                      " AS UmsatzNetto, " +
                                                                      GetArtikelBrutto("Rechnung") +
                                                                      " AS UmsatzBrutto, Sum(DokumentRechnungPosition.Menge) AS Anzahl, Product.CodeNr AS Nummer, Product.Name, Year([Datum]) AS [Year], Month([Datum]) AS [Month] FROM (DokumentRechnungPosition INNER JOIN Product ON DokumentRechnungPosition.ID_Product = Product.ID) INNER JOIN DokumentRechnung ON DokumentRechnungPosition.ID_DokumentRechnung = DokumentRechnung.ID WHERE (((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{1}# And #{2}#) AND ((DokumentRechnung.Status)<>2) AND ((Product.ID)={0})) GROUP BY Product.CodeNr, Product.Name, Year([Datum]), Month([Datum]) ORDER BY Year([Datum]) ASC , Month([Datum]) ASC;";

        /// <summary>
        /// Quantities and revenue for customer {0}, grouped on the position's Artikelname and
        /// Artikelnummer, Product.PurchasePrice, month and customer name, ordered by year and
        /// month.
        /// </summary>
        private string SqlAbfrageArtikelProKunde =
            "SELECT Sum(DokumentRechnungPosition.Menge) AS Anzahl, " + GetArtikelNetto("Rechnung") + " AS UmsatzNetto, " + GetArtikelBrutto("Rechnung") + " AS UmsatzBrutto, DokumentRechnungPosition.Artikelnummer AS Nummer, DokumentRechnungPosition.Artikelname AS Name, Product.PurchasePrice AS Einkaufspreis, Year([Datum]) AS [Year], Month([Datum]) AS [Month], DokumentRechnung.KundeName AS KundeName FROM ((DokumentRechnung INNER JOIN DokumentRechnungPosition ON DokumentRechnung.ID = DokumentRechnungPosition.ID_DokumentRechnung) INNER JOIN Customer ON DokumentRechnung.ID_Customer = Customer.ID) INNER JOIN Product ON DokumentRechnungPosition.ID_Product = Product.ID WHERE (((DokumentRechnung.ID_Customer)={0}) AND ((DokumentRechnung.Status)<>2)) GROUP BY DokumentRechnungPosition.Artikelname, DokumentRechnungPosition.Artikelnummer, Product.PurchasePrice, Year([Datum]), Month([Datum]), DokumentRechnung.KundeName ORDER BY Year([Datum]) , Month([Datum]) ;";

        /// <summary>
        /// The same per-article breakdown for customer {0} within {1}..{2}.
        /// </summary>
        private string SqlAbfrageArtikelProKundeDatumsfilter =
            "SELECT Sum(DokumentRechnungPosition.Menge) AS Anzahl, " + GetArtikelNetto("Rechnung") + " AS UmsatzNetto, " + GetArtikelBrutto("Rechnung") + " AS UmsatzBrutto, DokumentRechnungPosition.Artikelnummer AS Nummer, DokumentRechnungPosition.Artikelname AS Name, Product.PurchasePrice AS Einkaufspreis, Year([Datum]) AS [Year], Month([Datum]) AS [Month], DokumentRechnung.KundeName AS KundeName FROM ((DokumentRechnung INNER JOIN DokumentRechnungPosition ON DokumentRechnung.ID = DokumentRechnungPosition.ID_DokumentRechnung) INNER JOIN Customer ON DokumentRechnung.ID_Customer = Customer.ID) INNER JOIN Product ON DokumentRechnungPosition.ID_Product = Product.ID WHERE (((DokumentRechnung.ID_Customer)={0}) AND ((DokumentRechnung.Status)<>2) AND ((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{1}# And #{2}#)) GROUP BY DokumentRechnungPosition.Artikelname, DokumentRechnungPosition.Artikelnummer, Product.PurchasePrice, Year([Datum]), Month([Datum]), DokumentRechnung.KundeName ORDER BY Year([Datum]) , Month([Datum]) ;";

        /// <summary>
        /// Monthly net and gross revenue of customer {0}; the id filter sits in HAVING after
        /// grouping by Customer.ID, and First supplies one KundeName per group as Name.
        /// </summary>
        private string SqlAbfrageEinzelKunde =
            "SELECT Sum(DokumentRechnung.SummeNetto) AS UmsatzNetto, Sum(DokumentRechnung.SummeBrutto) AS UmsatzBrutto, Year([Datum]) AS [Year], Month([Datum]) AS [Month], First(DokumentRechnung.KundeName) AS Name FROM DokumentRechnung INNER JOIN Customer ON DokumentRechnung.ID_Customer = Customer.ID WHERE (((DokumentRechnung.Status)<>2)) GROUP BY Customer.ID, Year([Datum]), Month([Datum]) HAVING (((Customer.ID)={0})) ORDER BY Year([Datum])  , Month([Datum]) ;";

        /// <summary>
        /// Monthly revenue of customer {0} within the {1}..{2} window.
        /// </summary>
        private string SqlAbfrageEinzelKundeDatumsfilter =
            "SELECT Sum(DokumentRechnung.SummeNetto) AS UmsatzNetto, Sum(DokumentRechnung.SummeBrutto) AS UmsatzBrutto, Year([Datum]) AS [Year], Month([Datum]) AS [Month], First(DokumentRechnung.KundeName) AS Name FROM DokumentRechnung INNER JOIN Customer ON DokumentRechnung.ID_Customer = Customer.ID WHERE (((DokumentRechnung.Status)<>2) AND ((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{1}# And #{2}#)) GROUP BY Customer.ID, Year([Datum]), Month([Datum]) HAVING (((Customer.ID)={0})) ORDER BY Year([Datum]) , Month([Datum]) ;";

        /// <summary>
        /// Monthly revenue of customer group {0}, returned with the group as Name.
        /// </summary>
        private string SqlAbfrageKundeGruppe =
            "SELECT Customer.Gruppe AS Name, Year([Datum]) AS [Year], Month([Datum]) AS [Month], Sum(DokumentRechnung.SummeNetto) AS UmsatzNetto, Sum(DokumentRechnung.SummeBrutto) AS UmsatzBrutto FROM DokumentRechnung INNER JOIN Customer ON DokumentRechnung.ID_Customer = Customer.ID WHERE (((DokumentRechnung.Status)<>2)) GROUP BY Customer.Gruppe, Year([Datum]), Month([Datum]) HAVING (((Customer.Gruppe)='{0}')) ORDER BY Year([Datum]) , Month([Datum]) ;";

        /// <summary>
        /// Group revenue in a date window; CDate(Format(..., Short Date)) drops the time of day, so
        /// invoices later on the bis day compare equal to that date and are counted.
        /// </summary>
        private string SqlAbfrageKundeGruppeDatumsfilter =
            "SELECT Customer.Gruppe AS Name, Year([Datum]) AS [Year], Month([Datum]) AS [Month], Sum(DokumentRechnung.SummeNetto) AS UmsatzNetto, Sum(DokumentRechnung.SummeBrutto) AS UmsatzBrutto FROM DokumentRechnung INNER JOIN Customer ON DokumentRechnung.ID_Customer = Customer.ID WHERE (((DokumentRechnung.Status)<>2) AND (CDate(Format(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]), \"Short Date\")) Between #{1}# And #{2}#)) GROUP BY Customer.Gruppe, Year([Datum]), Month([Datum]) HAVING (((Customer.Gruppe)='{0}')) ORDER BY Year([Datum]) , Month([Datum]) ;";

        /// <summary>
        /// Top {0} customers ranked by summed net invoice totals, with First picking the number and
        /// name for each Customer.ID.
        /// </summary>
        private string SqlAbfrageKundenDieBesten =
            "SELECT TOP {0} First(Customer.Nummer) AS Kundennummer, First(DokumentRechnung.KundeName) AS Name, Sum(DokumentRechnung.SummeNetto) AS UmsatzNetto, Sum(DokumentRechnung.SummeBrutto) AS UmsatzBrutto FROM DokumentRechnung INNER JOIN Customer ON DokumentRechnung.ID_Customer = Customer.ID WHERE (((DokumentRechnung.Status)<>2)) GROUP BY Customer.ID ORDER BY Sum(DokumentRechnung.SummeNetto) DESC;";

        /// <summary>
        /// Top {0} customers within {1}..{2}, with the time of day stripped from the invoice date
        /// as in the group query.
        /// </summary>
        private string SqlAbfrageKundenDieBestenDatum =
            "SELECT TOP {0} First(Customer.Nummer) AS Kundennummer, First(DokumentRechnung.KundeName) AS Name, Sum(DokumentRechnung.SummeNetto) AS UmsatzNetto, Sum(DokumentRechnung.SummeBrutto) AS UmsatzBrutto FROM DokumentRechnung INNER JOIN Customer ON DokumentRechnung.ID_Customer = Customer.ID WHERE (((DokumentRechnung.Status)<>2) AND (CDate(Format(iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]), \"Short Date\")) Between #{1}# And #{2}#)) GROUP BY Customer.ID ORDER BY Sum(DokumentRechnung.SummeNetto) DESC;";

        /// <summary>
        /// Quotes dated between {0} and {1}. The INNER JOIN on positions drops quotes without any
        /// position, the RIGHT JOIN keeps quotes without DatensatzInformation rows, and grouping on
        /// every selected column collapses the repetition caused by several positions. A quote with
        /// several DatensatzInformation rows appears once per comment.
        /// </summary>
        private string SqlDokumenteAngebote =
            "SELECT DokumentAngebot.Status AS DatensatzInformation, DokumentAngebot.Datum AS DokumentDatum, DokumentAngebot.Betreff AS DokumentBetreff, DokumentAngebot.KundeName, DokumentAngebot.KontaktPerson, DokumentAngebot.KundeAdresse, DokumentAngebot.KundePLZ, DokumentAngebot.KundeOrt, DokumentAngebot.KundeLand, DokumentAngebot.ReferenzText AS DokumentReferenz, DokumentAngebot.SummeNetto AS DokumentSummeNetto, DokumentAngebot.SummeBrutto AS DokumentSummeBrutto, DokumentAngebot.Bearbeiter AS DokumentBearbeiter, DatensatzInformation.CreateTime AS KommentarDatum, DatensatzInformation.Comment AS Kommentar FROM DokumentAngebotPosition INNER JOIN (DatensatzInformation RIGHT JOIN DokumentAngebot ON DatensatzInformation.ID_DokumentAngebot = DokumentAngebot.ID) ON DokumentAngebotPosition.ID_DokumentAngebot = DokumentAngebot.ID GROUP BY DokumentAngebot.Status, DokumentAngebot.Datum, DokumentAngebot.Betreff, DokumentAngebot.KundeName, DokumentAngebot.KontaktPerson, DokumentAngebot.KundeAdresse, DokumentAngebot.KundePLZ, DokumentAngebot.KundeOrt, DokumentAngebot.KundeLand, DokumentAngebot.ReferenzText, DokumentAngebot.Bearbeiter, DatensatzInformation.CreateTime, DatensatzInformation.Comment, DokumentAngebot.SummeNetto, DokumentAngebot.SummeBrutto HAVING (((DokumentAngebot.Datum) Between #{0}# And #{1}#)) ORDER BY DokumentAngebot.Datum DESC , DokumentAngebot.Betreff DESC;";

        /// <summary>
        /// Orders, built like the quote query: one row per order and comment, orders without
        /// positions left out.
        /// </summary>
        private string SqlDokumenteAuftraege =
            "SELECT DokumentAuftrag.Status AS DatensatzInformation, DokumentAuftrag.Datum AS DokumentDatum, DokumentAuftrag.Betreff AS DokumentBetreff, DokumentAuftrag.KundeName, DokumentAuftrag.KontaktPerson, DokumentAuftrag.KundeAdresse, DokumentAuftrag.KundePLZ, DokumentAuftrag.KundeOrt, DokumentAuftrag.KundeLand, DokumentAuftrag.ReferenzText AS DokumentReferenz, DokumentAuftrag.SummeNetto AS DokumentSummeNetto, DokumentAuftrag.SummeBrutto AS DokumentSummeBrutto, DokumentAuftrag.Bearbeiter AS DokumentBearbeiter, DatensatzInformation.CreateTime AS KommentarDatum, DatensatzInformation.Comment AS Kommentar FROM DokumentAuftragPosition INNER JOIN (DatensatzInformation RIGHT JOIN DokumentAuftrag ON DatensatzInformation.ID_DokumentAuftrag = DokumentAuftrag.ID) ON DokumentAuftragPosition.ID_DokumentAuftrag = DokumentAuftrag.ID GROUP BY DokumentAuftrag.Status, DokumentAuftrag.Datum, DokumentAuftrag.Betreff, DokumentAuftrag.KundeName, DokumentAuftrag.KontaktPerson, DokumentAuftrag.KundeAdresse, DokumentAuftrag.KundePLZ, DokumentAuftrag.KundeOrt, DokumentAuftrag.KundeLand, DokumentAuftrag.ReferenzText, DokumentAuftrag.Bearbeiter, DatensatzInformation.CreateTime, DatensatzInformation.Comment, DokumentAuftrag.SummeNetto, DokumentAuftrag.SummeBrutto HAVING (((DokumentAuftrag.Datum) Between #{0}# And #{1}#)) ORDER BY DokumentAuftrag.Datum DESC , DokumentAuftrag.Betreff DESC;";

        /// <summary>
        /// Outgoing invoices in the {0}..{1} window with VAT split across the two rates {2} and
        /// {3}. For each rate the VAT of positions at that rate, net after discount times the rate,
        /// is summed, and shipping VAT is added once via First when the shipping rate matches.
        /// Example with {2}=20: positions of 100 at 20 percent and 50 at 10 percent plus shipping
        /// of 10 at 20 percent give MwstSatz1 = 20 + 2 = 22.
        /// </summary>
        private string SqlDokumenteAusgangsrechnungen =
            "SELECT DokumentRechnung.ID, DokumentRechnung.Status AS RechnungsStatus, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) AS RechnungsDatum, DokumentRechnung.Betreff AS RechnungsNummer, DokumentRechnung.KundeName, DokumentRechnung.KundeAdresse, DokumentRechnung.KundePLZ, DokumentRechnung.KundeOrt, DokumentRechnung.KundeLand, DokumentRechnung.KundeNummer, DokumentRechnung.Bearbeiter AS RechnungsBearbeiter, DokumentRechnung.Leistungszeitraum AS RechnungsLeistungszeitraum, DokumentRechnung.KontaktPerson AS KundeKontaktperson, DokumentRechnung.UID AS KundenUidNummer, DokumentRechnung.SummeNetto AS RechnungsSummeNetto, Sum(IIF(DokumentRechnungPosition.MwStProzent = {2}, DokumentRechnungPosition.EinzelpreisNetto*DokumentRechnungPosition.Menge* (1-(DokumentRechnungPosition.RabattProzent/100)) *(DokumentRechnungPosition.MwStProzent/100), 0)) + First(IIF(DokumentRechnung.VersandkostenMwStProzent = {2},DokumentRechnung.VersandkostenNetto * (DokumentRechnung.VersandkostenMwStProzent/100),0)) As MwstSatz1,  Sum(IIF(DokumentRechnungPosition.MwStProzent = {3}, DokumentRechnungPosition.EinzelpreisNetto*DokumentRechnungPosition.Menge* (1-(DokumentRechnungPosition.RabattProzent/100)) *(DokumentRechnungPosition.MwStProzent/100), 0)) + First(IIF(DokumentRechnung.VersandkostenMwStProzent = {3},DokumentRechnung.VersandkostenNetto * (DokumentRechnung.VersandkostenMwStProzent/100),0)) As MwstSatz2, DokumentRechnung.SummeBrutto AS RechnungsSummeBrutto FROM DokumentRechnung INNER JOIN DokumentRechnungPosition ON DokumentRechnung.ID = DokumentRechnungPosition.ID_DokumentRechnung GROUP BY DokumentRechnung.ID, DokumentRechnung.Status, iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]), DokumentRechnung.Betreff, DokumentRechnung.KundeName, DokumentRechnung.KundeAdresse, DokumentRechnung.KundePLZ, DokumentRechnung.KundeOrt, DokumentRechnung.KundeLand, DokumentRechnung.KundeNummer, DokumentRechnung.Bearbeiter, DokumentRechnung.Leistungszeitraum, DokumentRechnung.KontaktPerson, DokumentRechnung.UID, DokumentRechnung.SummeNetto, DokumentRechnung.SummeBrutto HAVING (((iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum])) Between #{0}# And #{1}#)) ORDER BY DokumentRechnung.ID DESC , iif(isnull([DokumentRechnung].[Datum]),Now(),[DokumentRechnung].[Datum]) DESC;";

        /// <summary>
        /// Purchase orders, with the same join and grouping structure as the quote query.
        /// </summary>
        private string SqlDokumenteBestellungen =
            "SELECT DokumentBestellung.Status AS DatensatzInformation, DokumentBestellung.Datum AS DokumentDatum, DokumentBestellung.Betreff AS DokumentBetreff, DokumentBestellung.KundeName, DokumentBestellung.KontaktPerson, DokumentBestellung.KundeAdresse, DokumentBestellung.KundePLZ, DokumentBestellung.KundeOrt, DokumentBestellung.KundeLand, DokumentBestellung.ReferenzText AS DokumentReferenz, DokumentBestellung.SummeNetto AS DokumentSummeNetto, DokumentBestellung.SummeBrutto AS DokumentSummeBrutto, DokumentBestellung.Bearbeiter AS DokumentBearbeiter, DatensatzInformation.CreateTime AS KommentarDatum, DatensatzInformation.Comment AS Kommentar FROM DokumentBestellungPosition INNER JOIN (DatensatzInformation RIGHT JOIN DokumentBestellung ON DatensatzInformation.ID_DokumentBestellung = DokumentBestellung.ID) ON DokumentBestellungPosition.ID_DokumentBestellung = DokumentBestellung.ID GROUP BY DokumentBestellung.Status, DokumentBestellung.Datum, DokumentBestellung.Betreff, DokumentBestellung.KundeName, DokumentBestellung.KontaktPerson, DokumentBestellung.KundeAdresse, DokumentBestellung.KundePLZ, DokumentBestellung.KundeOrt, DokumentBestellung.KundeLand, DokumentBestellung.ReferenzText, DokumentBestellung.Bearbeiter, DatensatzInformation.CreateTime, DatensatzInformation.Comment, DokumentBestellung.SummeNetto, DokumentBestellung.SummeBrutto HAVING (((DokumentBestellung.Datum) Between #{0}# And #{1}#)) ORDER BY DokumentBestellung.Datum DESC , DokumentBestellung.Betreff DESC;";

        /// <summary>
        /// Credit notes, with the same join and grouping structure as the quote query.
        /// </summary>
        private string SqlDokumenteGutschriften =
            "SELECT DokumentGutschrift.Status AS DatensatzInformation, DokumentGutschrift.Datum AS DokumentDatum, DokumentGutschrift.Betreff AS DokumentBetreff, DokumentGutschrift.KundeName, DokumentGutschrift.KontaktPerson, DokumentGutschrift.KundeAdresse, DokumentGutschrift.KundePLZ, DokumentGutschrift.KundeOrt, DokumentGutschrift.KundeLand, DokumentGutschrift.ReferenzText AS DokumentReferenz, DokumentGutschrift.SummeNetto AS DokumentSummeNetto, DokumentGutschrift.SummeBrutto AS DokumentSummeBrutto, DokumentGutschrift.Bearbeiter AS DokumentBearbeiter, DatensatzInformation.CreateTime AS KommentarDatum, DatensatzInformation.Comment AS Kommentar FROM DokumentGutschriftPosition INNER JOIN (DatensatzInformation RIGHT JOIN DokumentGutschrift ON DatensatzInformation.ID_DokumentGutschrift = DokumentGutschrift.ID) ON DokumentGutschriftPosition.ID_DokumentGutschrift = DokumentGutschrift.ID GROUP BY DokumentGutschrift.Status, DokumentGutschrift.Datum, DokumentGutschrift.Betreff, DokumentGutschrift.KundeName, DokumentGutschrift.KontaktPerson, DokumentGutschrift.KundeAdresse, DokumentGutschrift.KundePLZ, DokumentGutschrift.KundeOrt, DokumentGutschrift.KundeLand, DokumentGutschrift.ReferenzText, DokumentGutschrift.Bearbeiter, DatensatzInformation.CreateTime, DatensatzInformation.Comment, DokumentGutschrift.SummeNetto, DokumentGutschrift.SummeBrutto HAVING (((DokumentGutschrift.Datum) Between #{0}# And #{1}#)) ORDER BY DokumentGutschrift.Datum DESC , DokumentGutschrift.Betreff DESC;";

        /// <summary>
        /// Delivery notes, with the same join and grouping structure as the quote query.
        /// </summary>
        private string SqlDokumenteLieferscheine =
            "SELECT DokumentLieferschein.Status AS DatensatzInformation, DokumentLieferschein.Datum AS DokumentDatum, DokumentLieferschein.Betreff AS DokumentBetreff, DokumentLieferschein.KundeName, DokumentLieferschein.KontaktPerson, DokumentLieferschein.KundeAdresse, DokumentLieferschein.KundePLZ, DokumentLieferschein.KundeOrt, DokumentLieferschein.KundeLand, DokumentLieferschein.ReferenzText AS DokumentReferenz, DokumentLieferschein.SummeNetto AS DokumentSummeNetto, DokumentLieferschein.SummeBrutto AS DokumentSummeBrutto, DokumentLieferschein.Bearbeiter AS DokumentBearbeiter, DatensatzInformation.CreateTime AS KommentarDatum, DatensatzInformation.Comment AS Kommentar FROM DokumentLieferscheinPosition INNER JOIN (DatensatzInformation RIGHT JOIN DokumentLieferschein ON DatensatzInformation.ID_DokumentLieferschein = DokumentLieferschein.ID) ON DokumentLieferscheinPosition.ID_DokumentLieferschein = DokumentLieferschein.ID GROUP BY DokumentLieferschein.Status, DokumentLieferschein.Datum, DokumentLieferschein.Betreff, DokumentLieferschein.KundeName, DokumentLieferschein.KontaktPerson, DokumentLieferschein.KundeAdresse, DokumentLieferschein.KundePLZ, DokumentLieferschein.KundeOrt, DokumentLieferschein.KundeLand, DokumentLieferschein.ReferenzText, DokumentLieferschein.Bearbeiter, DatensatzInformation.CreateTime, DatensatzInformation.Comment, DokumentLieferschein.SummeNetto, DokumentLieferschein.SummeBrutto HAVING (((DokumentLieferschein.Datum) Between #{0}# And #{1}#)) ORDER BY DokumentLieferschein.Datum DESC , DokumentLieferschein.Betreff DESC;";
    }
}
