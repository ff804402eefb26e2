/*
 * Keeps one shared TableManager per model type in public static fields. Each field is filled by
 * its own Init method, which passes a table name to the constructor and then calls the new
 * manager's Init. Every field stays null until its Init method runs. None of these methods calls
 * another, so callers decide which managers exist and in what order they start. Calling an Init
 * method again replaces the field with a fresh manager. Most table names come from nameof, the
 * document tables use string literals, and Mahnung uses a name unrelated to its type.
 */
using WelleNex.NewDbModel.DbModel;
using WelleNexCommon.Manager;

namespace WelleNex.NewDbModel.Manager
{
    public static class Managers
    {
        /// <summary>
        /// Any code can write these fields, not only the Init methods below.
        /// </summary>
        public static TableManager<Ansprechpartner> Ansprechpartner;
        public static TableManager<Customer> Customer;
        public static TableManager<Carrier> Carrier;
        public static TableManager<Distributor> Distributor;
        public static TableManager<ProductPrice> ProductPrice;
        public static TableManager<Product> Product;
        public static TableManager<ProductMovement> ProductMovement;
        /// <summary>
        /// The document fields drop the Dokument prefix of their types, but their Init methods pass
        /// the full prefixed name as the table name.
        /// </summary>
        public static TableManager<DokumentAngebot> Angebot;
        public static TableManager<DokumentAngebotPosition> AngebotPosition;
        public static TableManager<DokumentAuftrag> Auftrag;
        public static TableManager<DokumentAuftragPosition> AuftragPosition;
        public static TableManager<DokumentBestellung> Bestellung;
        public static TableManager<DokumentBestellungPosition> BestellungPosition;
        public static TableManager<DokumentGutschrift> Gutschrift;
        public static TableManager<DokumentGutschriftPosition> GutschriftPosition;
        public static TableManager<DokumentLieferschein> Lieferschein;
        public static TableManager<DokumentLieferscheinPosition> LieferscheinPosition;
        public static TableManager<DokumentRechnung> Rechnung;
        public static TableManager<DokumentRechnungPosition> RechnungPosition;
        public static TableManager<ActionLog> ActionLog;
        public static TableManager<KassenbuchEintrag> KassenbuchEintrag;
        public static TableManager<KassenbuchKasse> KassenbuchKasse;
        public static TableManager<Payment> Payment;
        public static TableManager<Employee> Employee;
        public static TableManager<Mahnung> Mahnung;
        public static TableManager<DatensatzInformation> DatensatzInformation;
        public static TableManager<Eingangsrechnung> Eingangsrechnung;
        public static TableManager<EingangsrechnungPosition> EingangsrechnungPosition;
        public static TableManager<EingangsrechnungRechnungsart> EingangsrechnungRechnungsart;
        public static TableManager<EingangsrechnungSkonto> EingangsrechnungSkonto;
        public static TableManager<EingangsrechnungZahlung> EingangsrechnungZahlung;



        public static void InitEingangsrechnungZahlung()
        {
            // nameof is evaluated at compile time to "EingangsrechnungZahlung", so renaming this
            // field also changes the table name handed to the manager.
            EingangsrechnungZahlung = new TableManager<EingangsrechnungZahlung>(nameof(EingangsrechnungZahlung));
            // The field is assigned before Init runs, so code reached from Init that reads this
            // field already sees the new instance. If Init throws, the field still holds that
            // unstarted manager.
            EingangsrechnungZahlung.Init();
        }

        public static void InitEingangsrechnungSkonto()
        {
            EingangsrechnungSkonto = new TableManager<EingangsrechnungSkonto>(nameof(EingangsrechnungSkonto)); 
            EingangsrechnungSkonto.Init();
        }

        public static void InitEingangsrechnungRechnungsart() 
        {
            EingangsrechnungRechnungsart = new TableManager<EingangsrechnungRechnungsart>(nameof(EingangsrechnungRechnungsart)); 
            EingangsrechnungRechnungsart.Init();
        }
        
        public static void InitEingangsrechnungPosition()
        {
            EingangsrechnungPosition = new TableManager<EingangsrechnungPosition>(nameof(EingangsrechnungPosition));
            EingangsrechnungPosition.Init();
        }

        public static void InitEingangsrechnung()
        {
            Eingangsrechnung = new TableManager<Eingangsrechnung>(nameof(Eingangsrechnung));
            Eingangsrechnung.Init();
        }

        public static void InitDatensatzInformation()
        {
            // Here too the table name is the nameof result "DatensatzInformation", tied to the
            // field's spelling.
            DatensatzInformation = new TableManager<DatensatzInformation>(nameof(DatensatzInformation));
            DatensatzInformation.Init();
        }

        public static void InitMahnung()
        {
            // The table name "PayReminderLog" matches neither the field nor the type, so renaming
            // either of them leaves it unchanged.
            Mahnung = new TableManager<Mahnung>("PayReminderLog");
            Mahnung.Init();
        }

        public static void InitEmployee()
        {
            // Same two-step pattern: construct with the nameof string "Employee", then start the
            // manager.
            Employee = new TableManager<Employee>(nameof(Employee));
            Employee.Init();
        }

        public static void InitKassenbuchEintrag()
        {
            KassenbuchEintrag=new TableManager<KassenbuchEintrag>(nameof(KassenbuchEintrag));
            KassenbuchEintrag.Init();
        }

        public static void InitKassenbuchKasse()
        {
            KassenbuchKasse = new TableManager<KassenbuchKasse>(nameof(KassenbuchKasse));
            KassenbuchKasse.Init();
        }

        public static void InitPayment()
        {
            Payment=new TableManager<Payment>(nameof(Payment));
            Payment.Init();
        }

        public static void InitActionLog()
        {
            ActionLog = new TableManager<ActionLog>(nameof(ActionLog));
            ActionLog.Init();
        }

        public static void InitAngebotPosition()
        {
            // A string literal is used instead of nameof, so this table name stays fixed if the
            // type or the field is renamed.
            AngebotPosition = new TableManager<DokumentAngebotPosition>("DokumentAngebotPosition");
            AngebotPosition.Init();
        }

        public static void InitAuftragPosition()
        {
            AuftragPosition = new TableManager<DokumentAuftragPosition>("DokumentAuftragPosition");
            AuftragPosition.Init();
        }

        public static void InitBestellungPosition()
        {
            BestellungPosition = new TableManager<DokumentBestellungPosition>("DokumentBestellungPosition");
            BestellungPosition.Init();
        }

        public static void InitGutschriftPosition()
        {
            GutschriftPosition = new TableManager<DokumentGutschriftPosition>("DokumentGutschriftPosition");
            GutschriftPosition.Init();
        }

        public static void InitLieferscheinPosition()
        {
            LieferscheinPosition = new TableManager<DokumentLieferscheinPosition>("DokumentLieferscheinPosition");
            LieferscheinPosition.Init();
        }

        public static void InitAngebot()
        {
            // The field is called Angebot, but the literal table name keeps the Dokument prefix of
            // its type.
            Angebot = new TableManager<DokumentAngebot>("DokumentAngebot");
            Angebot.Init();
        }

        public static void InitAuftrag()
        {
            Auftrag = new TableManager<DokumentAuftrag>("DokumentAuftrag");
            Auftrag.Init();
        }

        public static void InitBestellung()
        {
            Bestellung = new TableManager<DokumentBestellung>("DokumentBestellung");
            Bestellung.Init();
        }

        public static void InitGutschrift()
        {
            Gutschrift= new TableManager<DokumentGutschrift>("DokumentGutschrift");
            Gutschrift.Init();
        }

        public static void InitLieferschein()
        {
            Lieferschein = new TableManager<DokumentLieferschein>("DokumentLieferschein");
            Lieferschein.Init();
        }

        public static void InitRechnungPosition()
        {
            RechnungPosition = new TableManager<DokumentRechnungPosition>("DokumentRechnungPosition");
            RechnungPosition.Init();
        }

        public static void InitRechnung()
        {
            // Starting Rechnung does not start RechnungPosition; each position manager has its own
            // method and must be initialized separately.
            Rechnung = new TableManager<DokumentRechnung>("DokumentRechnung");
            Rechnung.Init();
        }

        public static void InitProductMovement()
        {
            ProductMovement = new TableManager<ProductMovement>(nameof(ProductMovement));
            ProductMovement.Init();
        }

        public static void InitProduct()
        {
            // Product and ProductPrice are separate managers, and InitProduct does not create the
            // price manager.
            Product = new TableManager<Product>(nameof(Product));
            Product.Init();
        }

        public static void InitProductPrice()
        {
            ProductPrice = new TableManager<ProductPrice>(nameof(ProductPrice));
            ProductPrice.Init();
        }

        public static void InitDistributor()
        {
            // Distributor, Carrier, Customer and Ansprechpartner all follow the nameof pattern, so
            // their table names follow their field names.
            Distributor = new TableManager<Distributor>(nameof(Distributor));
            Distributor.Init();
        }

        public static void InitCarrier()
        {
            Carrier = new TableManager<Carrier>(nameof(Carrier));
            Carrier.Init();
        }

        public static void InitCustomer()
        {
            Customer = new TableManager<Customer>(nameof(Customer));
            Customer.Init();
        }

        public static void InitAnsprechpartner()
        {
            // Like the other methods, this one builds the manager and starts it. It depends on no
            // other manager in this class having been initialized first.
            Ansprechpartner = new TableManager<Ansprechpartner>(nameof(Ansprechpartner));
            Ansprechpartner.Init();
        }
    }
}
