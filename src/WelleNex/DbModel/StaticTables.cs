/*
 * Provides one shared TableHandler per database entity type, each created lazily and wired to the
 * matching DAL class through three delegates: its Checksum method, a loader that returns the rows,
 * and its GetHigherIdThen method (GetHigherIdThan for Provision). Every property follows the same
 * pattern: on first access it builds the handler, stores it in a private static field and returns
 * that same instance on every later access. Cash book entries are the only place where handlers
 * depend on each other. A private handler loads all entries, and two public handlers take their
 * rows from its Collection, split by cash box ID.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DbModel
{
    /// <summary>
    /// Handles everything related to the tables
    /// </summary>
    public static class StaticTables
    {

        /// <summary>
        /// Backing fields for the properties below. Each stays null until its property is first
        /// read. Nothing in this class sets them back to null, so a handler, once built, lasts as
        /// long as the process.
        /// </summary>
        private static TableHandler<DokumentAuftragPosition> _auftragPositionen;
        private static TableHandler<DokumentAngebotPosition> _angebotsPositionen;
        private static TableHandler<DokumentRechnungPosition> _rechnungsPositionen;
        private static TableHandler<DokumentBestellungPosition> _bestellungsPositionen;
        private static TableHandler<DokumentGutschriftPosition> _gutschriftPositionen;
        private static TableHandler<DokumentLieferscheinPosition> _lieferscheinPositionen;
        private static TableHandler<DokumentAuftrag> _auftraege;
        private static TableHandler<DokumentAngebot> _angebote;
        private static TableHandler<DokumentRechnung> _rechnungen;
        private static TableHandler<DokumentBestellung> _bestellungen;
        private static TableHandler<DokumentGutschrift> _gutschriften;
        private static TableHandler<DokumentLieferschein> _lieferscheine;
        private static TableHandler<Customer> _customers;
        private static TableHandler<Product> _products;

        private static TableHandler<Carrier> _carriers;
        private static TableHandler<Distributor> _distributors;
        private static TableHandler<Employee> _employees;
        private static TableHandler<KassenbuchKasse> _kassenbuchKasse;
        /// <summary>
        /// Backs KassenbuchVorlagen, the entries whose ID_KassenbuchKasse is -1 or -2.
        /// </summary>
        private static TableHandler<KassenbuchEintrag> _kassenbuchVorlagen;
        /// <summary>
        /// Backs the private KassenbuchTableHandler, which holds every cash book entry unfiltered.
        /// It does not back the public KassenbuchEintraege property, despite the matching name.
        /// </summary>
        private static TableHandler<KassenbuchEintrag> _kassenbuchEintraege;
        /// <summary>
        /// Backs the public KassenbuchEintraege, the entries outside cash boxes -1 and -2.
        /// </summary>
        private static TableHandler<KassenbuchEintrag> _kassenbuchEintraegeOhneVorlagen;
        private static TableHandler<Eingangsrechnung> _eingangsrechnungen;

        private static TableHandler<EingangsrechnungRechnungsart> _eingangsrechnungsRechnungsarten;
        private static TableHandler<Mahnung> _paymentsReminderLogs;
        private static TableHandler<MahnungsZahlung> _paymentReminderLogPayments;
        private static TableHandler<DatensatzInformation> _datensatzInformationen;
        private static TableHandler<ActionLog> _actionlog;
        private static TableHandler<List> _lists;
        private static TableHandler<Setting> _settings;
        private static TableHandler<StandardText> _standardTexts;
        private static TableHandler<EingangsrechnungPosition> _eingangsrechnungsPositionen;
        private static TableHandler<EingangsrechnungSkonto> _eingangsrechnungsSkonto;
        private static TableHandler<EingangsrechnungZahlung> _eingangsrechnungsZahlungen;
        private static TableHandler<Ansprechpartner> _ansprechpartner;
        private static TableHandler<Payment> _payments;
        private static TableHandler<ProductPrice> _productPrices;
        private static TableHandler<ProductMovement> _productMovements;
        private static TableHandler<DokumentRechnungWiederholung> _dokumentRechnungWiederholung;
        private static TableHandler<Provision> _provisionen;


        public static TableHandler<DokumentAuftragPosition> AuftragPositionen
        {
            // The ?? operator returns the field when it is already set. Otherwise the assignment
            // in parentheses stores the new handler and yields it, so the first caller and every
            // later caller get the same object. The three method groups are only passed as
            // delegates and are not run here; TableHandler decides when they run.
            get { return _auftragPositionen ?? (_auftragPositionen = new TableHandler<DokumentAuftragPosition>(DAL.DokumentAuftragPosition.Checksum, DAL.DokumentAuftragPosition.Get, DAL.DokumentAuftragPosition.GetHigherIdThen)); }
        }
        public static TableHandler<DokumentAngebotPosition> AngebotsPositionen
        {
            get { return _angebotsPositionen ?? (_angebotsPositionen = new TableHandler<DokumentAngebotPosition>(DAL.DokumentAngebotPosition.Checksum, DAL.DokumentAngebotPosition.Get, DAL.DokumentAngebotPosition.GetHigherIdThen)); }
        }

        public static TableHandler<DokumentRechnungPosition> RechnungenPositionen
        {
            get { return _rechnungsPositionen ?? (_rechnungsPositionen = new TableHandler<DokumentRechnungPosition>(DAL.DokumentRechnungPosition.Checksum, DAL.DokumentRechnungPosition.Get, DAL.DokumentRechnungPosition.GetHigherIdThen)); }
        }

        public static TableHandler<DokumentBestellungPosition> BestellungenPositionen
        {
            get { return _bestellungsPositionen ?? (_bestellungsPositionen = new TableHandler<DokumentBestellungPosition>(DAL.DokumentBestellungPosition.Checksum, DAL.DokumentBestellungPosition.Get, DAL.DokumentBestellungPosition.GetHigherIdThen)); }
        }

        public static TableHandler<DokumentGutschriftPosition> GutschriftenPositionen
        {
            get { return _gutschriftPositionen ?? (_gutschriftPositionen = new TableHandler<DokumentGutschriftPosition>(DAL.DokumentGutschriftPosition.Checksum, DAL.DokumentGutschriftPosition.Get, DAL.DokumentGutschriftPosition.GetHigherIdThen)); }
        }
        public static TableHandler<DokumentLieferscheinPosition> LieferscheinePositionen
        {
            get { return _lieferscheinPositionen ?? (_lieferscheinPositionen = new TableHandler<DokumentLieferscheinPosition>(DAL.DokumentLieferscheinPosition.Checksum, DAL.DokumentLieferscheinPosition.Get, DAL.DokumentLieferscheinPosition.GetHigherIdThen)); }
        }

        public static TableHandler<DokumentAuftrag> Auftraege
        {
            get { return _auftraege ?? (_auftraege = new TableHandler<DokumentAuftrag>(DAL.DokumentAuftrag.Checksum, DAL.DokumentAuftrag.Get, DAL.DokumentAuftrag.GetHigherIdThen)); }
        }

        public static TableHandler<DokumentAngebot> Angebote
        {
            get
            {
                return _angebote ?? (_angebote = new TableHandler<DokumentAngebot>(DAL.DokumentAngebot.Checksum,
                     DAL.DokumentAngebot.Get,DAL.DokumentAngebot.GetHigherIdThen));
            }
        }

        public static TableHandler<DokumentRechnung> Rechnungen
        {
            get
            {
                // Here the loader is a lambda that calls Get with -1, not the Get method group
                // itself. Get runs only when the handler invokes its loader, not when the handler
                // is built. Bestellungen, Gutschriften, Lieferscheine, Customers, Products and
                // Eingangsrechnungen wrap their loaders the same way.
                return _rechnungen ?? (_rechnungen = new TableHandler<DokumentRechnung>(DAL.DokumentRechnung.Checksum,
                    ()=>DAL.DokumentRechnung.Get(-1),DAL.DokumentRechnung.GetHigherIdThen));
            }
        }

        public static TableHandler<DokumentBestellung> Bestellungen
        {
            get
            {
                return _bestellungen ?? (_bestellungen = new TableHandler<DokumentBestellung>(DAL.DokumentBestellung.Checksum, () => DAL.DokumentBestellung.Get(-1), DAL.DokumentBestellung.GetHigherIdThen));
            }
        }

        public static TableHandler<DokumentGutschrift> Gutschriften
        {
            get
            {
                return _gutschriften ?? (_gutschriften = new TableHandler<DokumentGutschrift>(DAL.DokumentGutschrift.Checksum, () => DAL.DokumentGutschrift.Get(-1), DAL.DokumentGutschrift.GetHigherIdThen));
            }
        }
        public static TableHandler<DokumentLieferschein> Lieferscheine
        {
            get
            {
                return _lieferscheine ?? (_lieferscheine = new TableHandler<DokumentLieferschein>(DAL.DokumentLieferschein.Checksum, () => DAL.DokumentLieferschein.Get(-1), DAL.DokumentLieferschein.GetHigherIdThen));
            }
        }
        public static TableHandler<Provision> Provisionen
        {
            // The third delegate here is DAL.Provision.GetHigherIdThan, spelled differently from
            // the GetHigherIdThen used by the other DAL classes. A rename on either side must keep
            // this reference in step.
            get { return _provisionen ?? (_provisionen = new TableHandler<Provision>(DAL.Provision.Checksum, DAL.Provision.Get, DAL.Provision.GetHigherIdThan)); }
        }

        public static TableHandler<DokumentRechnungWiederholung> DokumentRechnungWiederholung
        {
            get { return _dokumentRechnungWiederholung ?? (_dokumentRechnungWiederholung = new TableHandler<DokumentRechnungWiederholung>(DAL.DokumentRechnungWiederholung.Checksum, DAL.DokumentRechnungWiederholung.Get, DAL.DokumentRechnungWiederholung.GetHigherIdThen)); }
        }

        public static TableHandler<MahnungsZahlung> PaymentReminderLogPayments
        {
            // MahnungsZahlung rows are wired to DAL.PayReminderLogPayment, so the entity type and
            // the DAL class have different names. The same holds for Mahnung and
            // DAL.PayReminderLog in PaymentsReminderLogs below.
            get { return _paymentReminderLogPayments ?? (_paymentReminderLogPayments = new TableHandler<MahnungsZahlung>(DAL.PayReminderLogPayment.Checksum, DAL.PayReminderLogPayment.Get, DAL.PayReminderLogPayment.GetHigherIdThen)); }
        }
        public static TableHandler<ProductMovement> ProductMovements
        {
            get { return _productMovements ?? (_productMovements = new TableHandler<ProductMovement>(DAL.ProductMovement.Checksum, DAL.ProductMovement.Get, DAL.ProductMovement.GetHigherIdThen)); }
        }

        public static TableHandler<ProductPrice> ProductPrices
        {
            get { return _productPrices ?? (_productPrices = new TableHandler<ProductPrice>(DAL.ProductPrice.Checksum, DAL.ProductPrice.Get, DAL.ProductPrice.GetHigherIdThen)); }
        }

        public static TableHandler<Payment> Payments
        {
            get { return _payments ?? (_payments = new TableHandler<Payment>(DAL.Payment.Checksum, DAL.Payment.Get, DAL.Payment.GetHigherIdThen)); }
        }

        public static TableHandler<Ansprechpartner> Ansprechpartner
        {
            // The property has the same name as its entity type. Inside the generic type argument
            // the name is looked up as a type, so TableHandler<Ansprechpartner> still refers to
            // the entity class and not to this property. KassenbuchKasse and
            // DokumentRechnungWiederholung rely on the same rule.
            get { return _ansprechpartner ?? (_ansprechpartner = new TableHandler<Ansprechpartner>(DAL.Ansprechpartner.Checksum, DAL.Ansprechpartner.Get, DAL.Ansprechpartner.GetHigherIdThen)); }
        }

        public static TableHandler<EingangsrechnungZahlung> EingangsrechnungsZahlungen
        {
            get { return _eingangsrechnungsZahlungen ?? (_eingangsrechnungsZahlungen = new TableHandler<EingangsrechnungZahlung>(DAL.EingangsrechnungZahlung.Checksum, DAL.EingangsrechnungZahlung.Get, DAL.EingangsrechnungZahlung.GetHigherIdThen)); }
        }
        public static TableHandler<EingangsrechnungSkonto> EingangsrechnungsSkonto
        {
            get { return _eingangsrechnungsSkonto ?? (_eingangsrechnungsSkonto = new TableHandler<EingangsrechnungSkonto>(DAL.EingangsrechnungSkonto.Checksum, DAL.EingangsrechnungSkonto.Get, DAL.EingangsrechnungSkonto.GetHigherIdThen)); }
        }

        public static TableHandler<EingangsrechnungPosition> EingangsrechnungsPositionen
        {
            get { return _eingangsrechnungsPositionen ?? (_eingangsrechnungsPositionen = new TableHandler<EingangsrechnungPosition>(DAL.EingangsrechnungPosition.Checksum, DAL.EingangsrechnungPosition.Get, DAL.EingangsrechnungPosition.GetHigherIdThen)); }
        }
        public static TableHandler<StandardText> StandartTexts
        {
            get { return _standardTexts ?? (_standardTexts = new TableHandler<StandardText>(DAL.StandardText.Checksum, DAL.StandardText.Get, DAL.StandardText.GetHigherIdThen)); }
        }
        public static TableHandler<Setting> Settings
        {
            get { return _settings ?? (_settings = new TableHandler<Setting>(DbModel.DAL.Setting.Checksum, DbModel.DAL.Setting.Get, DbModel.DAL.Setting.GetHigherIdThen)); }
        }
        public static TableHandler<List> Lists
        {
            get { return _lists ?? (_lists = new TableHandler<List>(DbModel.DAL.List.Checksum, DbModel.DAL.List.Get, DbModel.DAL.List.GetHigherIdThen)); }
        }
        public static TableHandler<ActionLog> Actionlog
        {
            get { return _actionlog ?? (_actionlog = new TableHandler<ActionLog>(DbModel.DAL.ActionLog.Checksum, DbModel.DAL.ActionLog.Get, DbModel.DAL.ActionLog.GetHigherIdThen)); }
        }

        public static TableHandler<DatensatzInformation> DatensatzInformationen
        {
            get { return _datensatzInformationen ?? (_datensatzInformationen = new TableHandler<DatensatzInformation>(DbModel.DAL.DatensatzInformation.Checksum, DbModel.DAL.DatensatzInformation.Get, DbModel.DAL.DatensatzInformation.GetHigherIdThen)); }
        }

        public static TableHandler<Mahnung> PaymentsReminderLogs
        {
            get { return _paymentsReminderLogs ?? (_paymentsReminderLogs = new TableHandler<Mahnung>(DbModel.DAL.PayReminderLog.Checksum, DbModel.DAL.PayReminderLog.Get, DbModel.DAL.PayReminderLog.GetHigherIdThen)); }
        }

        /// <summary>
        /// Gets the Customers table
        /// </summary>
        public static TableHandler<Customer> Customers
        {
            get
            {
                // Customers repeats the shared pattern. The loader lambda calls
                // DbModel.DAL.Customer.Get(-1) each time the handler runs it, so Get executes then
                // and not when this property is first read.
                return _customers ?? (_customers = new TableHandler<Customer>(DbModel.DAL.Customer.Checksum,
                    () => DbModel.DAL.Customer.Get(-1), DbModel.DAL.Customer.GetHigherIdThen));
            }
        }



        public static TableHandler<Product> Products
        {
            get { return _products ?? (_products = new TableHandler<Product>(DbModel.DAL.Product.Checksum, () => DbModel.DAL.Product.Get(-1), DbModel.DAL.Product.GetHigherIdThen)); }
        }

        public static TableHandler<Carrier> Carriers
        {
            get { return _carriers ?? (_carriers = new TableHandler<Carrier>(DbModel.DAL.Carrier.Checksum, DbModel.DAL.Carrier.Get, DbModel.DAL.Carrier.GetHigherIdThen)); }
        }

        public static TableHandler<Distributor> Distributors
        {
            get { return _distributors ?? (_distributors = new TableHandler<Distributor>(DbModel.DAL.Distributor.Checksum, DbModel.DAL.Distributor.Get, DbModel.DAL.Distributor.GetHigherIdThen)); }
        }

        public static TableHandler<Employee> Employees
        {
            get { return _employees ?? (_employees = new TableHandler<Employee>(DbModel.DAL.Employee.Checksum, DbModel.DAL.Employee.Get, DbModel.DAL.Employee.GetHigherIdThen)); }
        }

        public static TableHandler<KassenbuchKasse> KassenbuchKasse
        {
            get { return _kassenbuchKasse ?? (_kassenbuchKasse = new TableHandler<KassenbuchKasse>(DbModel.DAL.KassenbuchKasse.Checksum, DbModel.DAL.KassenbuchKasse.Get, DbModel.DAL.KassenbuchKasse.GetHigherIdThen)); }
        }

        /// <summary>
        /// Only holds the entries of the cash boxes -1 and -2, those are the templates
        /// </summary>
        public static TableHandler<KassenbuchEintrag> KassenbuchVorlagen
        {
            get
            {
                // The loader does not call a DAL Get. It reads KassenbuchTableHandler.Collection,
                // which builds the private all-entries handler on first use. It keeps the entries
                // whose ID_KassenbuchKasse is -1 or -2 and copies them into a new
                // ObservableCollection in their original order. The copy is a snapshot, so later
                // changes to the full collection appear here only after the loader runs again.
                // Example: entries in boxes -2, 1 and -1 give a collection holding the -2 entry
                // and then the -1 entry.
                return _kassenbuchVorlagen ?? (_kassenbuchVorlagen = new TableHandler<KassenbuchEintrag>(DbModel.DAL.KassenbuchEintrag.Checksum, ()=> new ObservableCollection<KassenbuchEintrag>(KassenbuchTableHandler.Collection.Where(eintrag => eintrag.ID_KassenbuchKasse == -1 || eintrag.ID_KassenbuchKasse == -2)), DbModel.DAL.KassenbuchEintrag.GetHigherIdThen));
            }
        }

        /// <summary>
        /// Holds every cash book entry, loaded through DAL.KassenbuchEintrag.Get. It is private, so
        /// outside code reaches cash book entries only through the two filtered handlers, which
        /// read its Collection.
        /// </summary>
        private static TableHandler<KassenbuchEintrag> KassenbuchTableHandler
        {
            get { return _kassenbuchEintraege ?? (_kassenbuchEintraege = new TableHandler<KassenbuchEintrag>(DbModel.DAL.KassenbuchEintrag.Checksum, DbModel.DAL.KassenbuchEintrag.Get, DbModel.DAL.KassenbuchEintrag.GetHigherIdThen)); }
        }

        public static TableHandler<KassenbuchEintrag> KassenbuchEintraege
        {
            get
            {
                // This is the complement of KassenbuchVorlagen over the same source. The negated
                // condition keeps every entry whose ID_KassenbuchKasse is neither -1 nor -2. Two
                // snapshots taken from the same state of the full collection therefore place each
                // entry in exactly one of them. Example: entries in boxes 3, -1 and 5 give the
                // entries of boxes 3 and 5. Changing the template box IDs means editing both
                // predicates together.
                return _kassenbuchEintraegeOhneVorlagen ?? (_kassenbuchEintraegeOhneVorlagen = new TableHandler<KassenbuchEintrag>(DbModel.DAL.KassenbuchEintrag.Checksum, () => new ObservableCollection<KassenbuchEintrag>(KassenbuchTableHandler.Collection.Where(eintrag => !(eintrag.ID_KassenbuchKasse == -1 || eintrag.ID_KassenbuchKasse == -2))), DbModel.DAL.KassenbuchEintrag.GetHigherIdThen));
            }
        }

        public static TableHandler<Eingangsrechnung> Eingangsrechnungen
        {
            // Eingangsrechnungen wraps Get(-1) in a lambda, like the outgoing document tables. Its
            // positions, Skonto and payment handlers above pass Get as a method group instead.
            get { return _eingangsrechnungen ?? (_eingangsrechnungen = new TableHandler<Eingangsrechnung>(DAL.Eingangsrechnung.Checksum,()=>DAL.Eingangsrechnung.Get(-1), DAL.Eingangsrechnung.GetHigherIdThen)); }
        }

        public static TableHandler<EingangsrechnungRechnungsart> EingangsrechnungsRechnungsarten
        {
            // This last handler uses the same lazy pattern. Adding a table means adding a private
            // field, a property like this one, and Checksum, loader and higher-id methods on its
            // DAL class whose signatures fit the TableHandler constructor.
            get { return _eingangsrechnungsRechnungsarten ?? (_eingangsrechnungsRechnungsarten = new TableHandler<EingangsrechnungRechnungsart>(DAL.EingangsrechnungRechnungsart.Checksum, DAL.EingangsrechnungRechnungsart.Get, DAL.EingangsrechnungRechnungsart.GetHigherIdThen)); }
        }
    }
}
