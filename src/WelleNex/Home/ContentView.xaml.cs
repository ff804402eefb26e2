/*
 * Code-behind of the home page, created once as a single instance when the class is first used.
 * Its buttons open the wizard for a new document, the data view for a new customer or product, one
 * of the lists, or a separate window. Panel and button visibility is set once at construction from
 * the license in Credential.Instance. Every click handler either hands a target to
 * Start.Instance.SwitchContent or opens a window.
 */
using System.Windows;
using System.Windows.Controls;
using WelleNex.DataViews;
using WelleNex.DbModel.TableDescription;
using WelleNex.Wizard;

namespace WelleNex.Home
{
    /// <summary>
    ///     Die Startseite: je Bereich ein neues Dokument oder die Liste; die Tastenkürzel des Startfensters lösen
    ///     dieselben Buttons aus
    /// </summary>
    public partial class ContentView : UserControl
    {
        static ContentView()
        {
            // The instance constructor is private, so this is the only instance. The license is
            // read here and not evaluated again anywhere in this class.
            Instance = new ContentView();
        }

        private ContentView()
        {
            InitializeComponent();
            // InitCredential uses the named controls, so it must follow InitializeComponent.
            InitCredential();
        }

        public static ContentView Instance { get; private set; }

        /// <summary>
        ///     Zeigt nur, was die Lizenz erlaubt: dieselben Bedingungen wie bei den Tastenkürzeln
        /// </summary>
        private void InitCredential()
        {
            var credential = Credential.Instance;
            // Demo counts as premium and also unlocks the order and statistics elements, alongside
            // a purchased Lager flag or an active trial.
            var premium = credential.IsPremium() || credential.IsDemo();
            var lager = credential.Lager || credential.LagerTestActive || credential.IsDemo();

            StackPanelAngebote.Visibility = credential.IsSmart() ? Visibility.Collapsed : Visibility.Visible;
            StackPanelAuftraege.Visibility = premium ? Visibility.Visible : Visibility.Collapsed;
            StackPanelLieferscheine.Visibility = premium ? Visibility.Visible : Visibility.Collapsed;
            StackPanelGutschriften.Visibility = premium ? Visibility.Visible : Visibility.Collapsed;
            // The two invoice buttons are exclusive: a non-premium license sees the smart variant,
            // a premium or demo license sees the premium one.
            ButtonNeueRechnungSmart.Visibility = premium ? Visibility.Collapsed : Visibility.Visible;
            ButtonNeueRechnungPremium.Visibility = premium ? Visibility.Visible : Visibility.Collapsed;
            StackPanelBestellungen.Visibility = lager ? Visibility.Visible : Visibility.Collapsed;
            ButtonArtikelliste.Visibility = credential.IsPlus() ? Visibility.Collapsed : Visibility.Visible;
            // Statistics appear with the purchased flag, an active trial, or demo.
            ButtonUmsatzstatistik.Visibility = credential.Statistik || credential.StatistikTestActive || credential.IsDemo() ? Visibility.Visible : Visibility.Collapsed;
        }

        #region NEUE DOKUMENTE //

        private void ButtonNeuesAngebot_Click(object sender, RoutedEventArgs e)
        {
            // Each new-document handler passes a freshly built document with true, and null as the
            // second wizard argument. Only the document type differs between them.
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(new DokumentAngebot(true), null));
        }

        private void ButtonNeuerAuftrag_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(new DokumentAuftrag(true), null));
        }

        private void ButtonNeuerLieferschein_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(new DokumentLieferschein(true), null));
        }

        private void ButtonNeueRechnung_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(new DokumentRechnung(true), null));
        }

        private void ButtonNeueGutschrift_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(new DokumentGutschrift(true), null));
        }

        private void ButtonNeueBestellung_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.Wizard, new BodyWizardViewModel(new DokumentBestellung(true), null));
        }

        private void ButtonNeuerKunde_Click(object sender, RoutedEventArgs e)
        {
            // The same setup as the customer list's add button: no selected record and a fresh
            // Customer(false) to fill in.
            CustomerDataView.Instance.SelectedCustomer = null;
            CustomerDataView.Instance.NewCustomer = new Customer(false);
            Start.Instance.SwitchContent(Start.SwitchContentType.CustomersData);
        }

        private void ButtonNeuerArtikel_Click(object sender, RoutedEventArgs e)
        {
            // The same pattern for products: selection cleared, and a fresh Product(false) set.
            ProductDataView.Instance.SelectedProduct = null;
            ProductDataView.Instance.NewProduct = new Product(false);
            Start.Instance.SwitchContent(Start.SwitchContentType.ProductsData);
        }

        #endregion

        #region LISTEN //

        private void ButtonAngebotListe_Click(object sender, RoutedEventArgs e)
        {
            // The list handlers pass no data; they only switch the content type.
            Start.Instance.SwitchContent(Start.SwitchContentType.OffersList);
        }

        private void ButtonAuftragListe_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.OrderConfirmationsList);
        }

        private void ButtonLieferscheinListe_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.DeliveryNotesList);
        }

        private void ButtonRechnungListe_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.InvoicesList);
        }

        private void ButtonGutschriftListe_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.CreditNotesList);
        }

        private void ButtonBestellungenListe_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.OrdersList);
        }

        private void ButtonSpediteure_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.CarriersList);
        }

        private void ButtonLieferanten_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.DistributorsList);
        }

        private void ButtonKundenListe_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.CustomersList);
        }

        private void ButtonArtikelliste_Click(object sender, RoutedEventArgs e)
        {
            Start.Instance.SwitchContent(Start.SwitchContentType.ProductsList);
        }

        #endregion

        #region AUSWERTUNGEN //

        private void ButtonUmsatzstatistik_Click(object sender, RoutedEventArgs e)
        {
            // The statistics window is a shared instance. Open items gets a new window per click.
            // The web shop opens modally and blocks until it is closed.
            Apps.SalesStatistics.MainView.Instance.Show();
        }

        private void ButtonOffenePosten_Click(object sender, RoutedEventArgs e)
        {
            new Apps.OutstandingPayments.MainView().Show();
        }

        private void ButtonWebShop_Click(object sender, RoutedEventArgs e)
        {
            new Apps.WebShop.WebShopView().ShowDialog();
        }

        #endregion
    }
}
