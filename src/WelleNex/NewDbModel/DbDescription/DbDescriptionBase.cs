// Die Zeilenbeschreibungen der neuen Schicht sind die Tabellenmodelle der alten (WelleNex.DbModel.TableDescription):
// sie tragen dieselben Spalten und werden von DalBase gelesen und geschrieben.
global using AnsprechpartnerDescription = WelleNex.DbModel.TableDescription.Ansprechpartner;
global using CarrierDescription = WelleNex.DbModel.TableDescription.Carrier;
global using CustomerDescription = WelleNex.DbModel.TableDescription.Customer;
global using DatensatzInformationDescription = WelleNex.DbModel.TableDescription.DatensatzInformation;
global using DistributorDescription = WelleNex.DbModel.TableDescription.Distributor;
// Die sechs Dokumenttabellen haben dieselben Spalten; die Beschreibung aller ist das alte Angebot.
global using DokumentDescription = WelleNex.DbModel.TableDescription.DokumentAngebot;
global using DokumentPositionDescription = WelleNex.DbModel.TableDescription.DokumentPosition;
global using DokumentAngebotPositionDescription = WelleNex.DbModel.TableDescription.DokumentAngebotPosition;
global using DokumentAuftragPositionDescription = WelleNex.DbModel.TableDescription.DokumentAuftragPosition;
global using DokumentBestellungPositionDescription = WelleNex.DbModel.TableDescription.DokumentBestellungPosition;
global using DokumentGutschriftPositionDescription = WelleNex.DbModel.TableDescription.DokumentGutschriftPosition;
global using DokumentLieferscheinPositionDescription = WelleNex.DbModel.TableDescription.DokumentLieferscheinPosition;
global using DokumentRechnungPositionDescription = WelleNex.DbModel.TableDescription.DokumentRechnungPosition;
global using EingangsrechnungDescription = WelleNex.DbModel.TableDescription.Eingangsrechnung;
global using EingangsrechnungPositionDescription = WelleNex.DbModel.TableDescription.EingangsrechnungPosition;
global using EingangsrechnungRechnungsartDescription = WelleNex.DbModel.TableDescription.EingangsrechnungRechnungsart;
global using EingangsrechnungSkontoDescription = WelleNex.DbModel.TableDescription.EingangsrechnungSkonto;
global using EingangsrechnungZahlungDescription = WelleNex.DbModel.TableDescription.EingangsrechnungZahlung;
global using EmployeeDescription = WelleNex.DbModel.TableDescription.Employee;
global using KassenbuchEintragDescription = WelleNex.DbModel.TableDescription.KassenbuchEintrag;
global using KassenbuchKasseDescription = WelleNex.DbModel.TableDescription.KassenbuchKasse;
global using PayReminderLogDescription = WelleNex.DbModel.TableDescription.Mahnung;
global using PaymentDescription = WelleNex.DbModel.TableDescription.Payment;
global using ProductDescription = WelleNex.DbModel.TableDescription.Product;
global using ProductMovementDescription = WelleNex.DbModel.TableDescription.ProductMovement;
global using ProductPriceDescription = WelleNex.DbModel.TableDescription.ProductPrice;
global using StandardTextDescription = WelleNex.DbModel.TableDescription.StandardText;

namespace WelleNex.NewDbModel.DbDescription
{
    /// <summary>
    ///     Eine Tabellenzeile, aus der ein Modell der neuen Schicht geladen und in die es gespeichert wird.
    ///     Jedes alte Tabellenmodell (WelleNex.DbModel.DbModelBase) ist eine.
    /// </summary>
    public interface DbDescriptionBase
    {
        int ID { get; set; }
    }

    /// <summary>
    ///     Zeile der Tabelle ActionLog (ActionLog.cs nennt sie mit vollem Namen)
    /// </summary>
    public class ActionLogDescription : WelleNex.DbModel.TableDescription.ActionLog
    {
    }
}
