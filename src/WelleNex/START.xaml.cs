/*
 * Code-behind of the main window: it swaps pairs of views into a central and a top content host,
 * keeps a history of the views shown for going back, shows and hides a help overlay of tip
 * elements, and maps Ctrl and Alt key gestures to actions of the home view or the document wizard.
 * One instance is built in the static constructor and reached through Instance. The constructor
 * registers the key gestures and then switches to Home, which creates the history list that later
 * navigation, the key handlers and the closing check depend on. In online mode it then records
 * logon times in a small file and builds the window title from the database path; that title is
 * reused on later Home switches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using WelleNex._Resources.Languages;
using WelleNex.Common;
using WelleNex.DataViews;
using WelleNex.FileUtility;
using WelleNex.Home;
using WelleNex.ListViews.Carriers;
using WelleNex.ListViews.Customers;
using WelleNex.ListViews.Distributors;
using WelleNex.ListViews.Documents;
using WelleNex.ListViews.Products;
using WelleNex.Einstellungen.SubEinstellungen;
using WelleNex.Wizard;

#pragma warning disable 1591

namespace WelleNex
{
    /// <summary>
    /// Interaktionslogik für Start.xaml
    /// </summary>
    public partial class Start
    {
        #region ENUMERATIONS //

        /// <summary>
        /// Targets for SwitchContent. Each value except Last selects one central view and one top
        /// view plus a window title.
        /// </summary>
        public enum SwitchContentType
        {
            /// <summary>
            /// Not a view of its own: it means "go back one step in ContentHistory" and is the
            /// default argument of SwitchContent.
            /// </summary>
            Last,
            Home,
            InvoicesList,
            ProductsList,
            CustomersList,
            CarriersList,
            DistributorsList,
            ProductsData,
            CustomersData,
            CarriersData,
            DistributorsData,
            CreditNotesList,
            DeliveryNotesList,
            OffersList,
            OrderConfirmationsList,
            OrdersList,
            Wizard,
            InRepetitionList
        }

        /// <summary>
        /// Selects which set of tip elements ShowHelp makes visible on top of the help background.
        /// </summary>
        public enum SwitchHelp
        {
            Documents,
            CustomersList,
            CustomersEdit,
            ProductsList,
            ProductsEdit,
            WizardStepGeneral,
            WizardStepCustomer,
            WizardStepProduct
        }

        #endregion    

        #region INIT //

        /// <summary>
        /// Singleton
        /// </summary>
        public static Start Instance { get; private set; }

        /// <summary>
        /// Set to true by the wizard cases of ShowHelp; no other code here resets it.
        /// </summary>
        private bool _isInWizard;

        /// <summary>
        /// Taken once when the window is built; every shortcut handler checks its license flags on
        /// this one object.
        /// </summary>
        private readonly Credential _credential = Credential.Instance;
        /// <summary>
        /// Stays empty unless InitIsRemote finds a company segment in the database path; the Home
        /// case of SwitchContent shows it as the title in online mode.
        /// </summary>
        private string _title = "";

        #endregion


        #region CONSTRUCTORS //

        /// <summary>
        /// Static field initializers, including the RoutedCommand fields below, run before this
        /// body, so the commands already exist when the constructor calls InitShortCuts.
        /// </summary>
        static Start()
        {
            Instance = new Start();
        }

        /// <summary>
        /// Init
        /// </summary>
        private Start()
        {
            // Must run first, because every later step touches named elements of the window such
            // as ContentControlCentral and the TIP elements.
            InitializeComponent();

            // shortcuts initialisieren
            InitShortCuts();

            // This first Home switch creates ContentHistory; until then the property is null and
            // SwitchContent(Last) or the closing handler would have no history to read.
            SwitchContent(SwitchContentType.Home);

            // Runs after the Home switch because that switch set the title from a still empty
            // _title; InitIsRemote fills _title and overwrites the title.
            if (CommonCode.IsKbOnline)
                InitIsRemote();

            // content to bottom
            ContentControlBottom.Content = BottomView.Instance;

            // close splash screen
            Common.SplashScreen.Splasher.CloseSplash();

            // hilfe ausblenden
            CloseHelp();
        }

        #endregion

        /// <summary>
        /// Views shown in order, oldest first. Home clears it, so Home is always its first entry;
        /// Last pops from it; an entry equal to the current last one is not added again.
        /// </summary>
        public List<SwitchContentType> ContentHistory { get; private set; }

        #region CONTENT INTERACTIONS //

        /// <summary>
        /// Wechselt die view . für switchview.back() wird der parameter nicht benötigt
        /// </summary>
        /// <param name="view">die anzuzeigende view</param>
        public void SwitchContent(SwitchContentType view = SwitchContentType.Last, ViewModelBase viewmodel = null)
        {
            // Most cases put the shared singleton views in place, so their state remains when the
            // user comes back. Only the wizard builds new views on each call.
            switch (view)
            {
                // Going home starts a new history, so going back never leads past Home.
                case SwitchContentType.Home:
                    ContentControlCentral.Content = ContentView.Instance;
                    ContentControlTop.Content = TopContentView.Instance;
                    ContentHistory = new List<SwitchContentType>();
                    // The version shown is the entry assembly's four-part version, for example
                    // 1.2.3.4.
                    var assembly = Assembly.GetEntryAssembly();
                    var assemblyName = assembly.GetName();
                    Version version = assemblyName.Version;
                    // Online mode uses the company title built in InitIsRemote instead of the
                    // product title.
                    if (CommonCode.IsKbOnline)
                    {
                        Title = _title;
                    }
                    else if (string.IsNullOrEmpty(MandantenStart.CurrentMandant))
                    {
                        // Without a current client the title is "WelleNex 2014 - ", the localized
                        // VERSION text and the assembly version.
                        Title = @"WelleNex 2014 - " + Strings.VERSION + " " + version;
                    }
                    else
                    {
                        // With a client, for example A, the title becomes "WelleNex 2014 - A - "
                        // followed by the VERSION text, a space and the version.
                        Title = @"WelleNex 2014 - " + MandantenStart.CurrentMandant + @" - " + Strings.VERSION +
                                @" " + version;
                    }
                    break;
                case SwitchContentType.ProductsList:
                    ContentControlCentral.Content = ListViews.Products.ListView.Instance;
                    ContentControlTop.Content = ListViews.Products.TopListView.Instance;
                    Title = Strings.ARTIKEL;
                    break;
                case SwitchContentType.ProductsData:
                    ContentControlCentral.Content = ProductDataView.Instance;
                    ContentControlTop.Content = ProductTopDataView.Instance;
                    Title = Strings.ARTIKEL_BEARBEITEN;
                    break;
                case SwitchContentType.CustomersList:
                    ContentControlCentral.Content = ListViews.Customers.ListView.Instance;
                    ContentControlTop.Content = ListViews.Customers.TopListView.Instance;
                    Title = Strings.KUNDEN;
                    break;
                case SwitchContentType.CustomersData:
                    ContentControlCentral.Content = CustomerDataView.Instance;
                    ContentControlTop.Content = CustomerTopDataView.Instance;
                    Title = Strings.KUNDE_BEARBEITEN;
                    break;
                case SwitchContentType.CarriersList:
                    ContentControlCentral.Content = ListViews.Carriers.ListView.Instance;
                    ContentControlTop.Content = ListViews.Carriers.TopListView.Instance;
                    Title = Strings.SPEDITEURE;
                    break;
                case SwitchContentType.CarriersData:
                    ContentControlCentral.Content = CarrierDataView.Instance;
                    ContentControlTop.Content = CarrierTopDataView.Instance;
                    Title = Strings.SPEDITEUR_BEARBEITEN;
                    break;
                case SwitchContentType.DistributorsList:
                    ContentControlCentral.Content = ListViews.Distributors.ListView.Instance;
                    ContentControlTop.Content = ListViews.Distributors.TopListView.Instance;
                    Title = Strings.LIEFERANTEN;
                    break;
                case SwitchContentType.DistributorsData:
                    ContentControlCentral.Content = DistributorDataView.Instance;
                    ContentControlTop.Content = DistributorTopDataView.Instance;
                    Title = Strings.LIEFERANT_BEARBEITEN;
                    break;
                case SwitchContentType.CreditNotesList:
                    ContentControlCentral.Content = CreditNotesListView.Instance;
                    ContentControlTop.Content = CreditNotesTopListView.Instance;
                    Title = Strings.GUTSCHRIFTEN;
                    break;
                case SwitchContentType.DeliveryNotesList:
                    ContentControlCentral.Content = DeliveryNotesListView.Instance;
                    ContentControlTop.Content = DeliveryNotesTopListView.Instance;
                    Title = Strings.LIEFERSCHEINE;
                    break;
                case SwitchContentType.InvoicesList:
                    ContentControlCentral.Content = InvoicesListView.Instance;
                    ContentControlTop.Content = InvoicesTopListView.Instance;
                    Title = Strings.RECHNUNGEN;
                    break;
                case SwitchContentType.OffersList:
                    ContentControlCentral.Content = OffersListView.Instance;
                    ContentControlTop.Content = OffersTopListView.Instance;
                    Title = Strings.ANGEBOTE;
                    break;
                case SwitchContentType.OrderConfirmationsList:
                    ContentControlCentral.Content = OrderConfirmationsListView.Instance;
                    ContentControlTop.Content = OrderConfirmationsTopListView.Instance;
                    Title = Strings.AUFTRAEGE;
                    break;
                case SwitchContentType.OrdersList:
                    ContentControlCentral.Content = OrdersListView.Instance;
                    ContentControlTop.Content = OrdersTopListView.Instance;
                    Title = Strings.BESTELLUNGEN;
                    break;
                case SwitchContentType.Wizard:
                    // A new wizard view is built for every call from the passed viewmodel, which
                    // may be null, so no wizard state carries over between opens.
                    var bodyWizardView = new BodyWizardView(viewmodel);
                    ContentControlCentral.Content = bodyWizardView;
                    // The top bar is built from the body's DataContext, so that DataContext must
                    // be a BodyWizardViewModel or the cast throws; both views then share one
                    // viewmodel.
                    ContentControlTop.Content = new TopView((BodyWizardViewModel)bodyWizardView.DataContext);
                    Title = Strings.DOKUMENT_BEARBEITEN;
                    break;
                case SwitchContentType.InRepetitionList:
                    ContentControlCentral.Content = InRepetitionListView.Instance;
                    ContentControlTop.Content = InRepetitionTopView.Instance;
                    Title = Strings.RECHNUNGSWIEDERHOLUNGEN;
                    break;
                // Goes back: it drops the current entry and shows the one before it. Example: with
                // [Home, CustomersList, CustomersData] the history becomes [Home, CustomersList]
                // and the customer list is shown.
                case SwitchContentType.Last:
                    try
                    {
                        // Remove takes out the first equal entry. The no-duplicate rule keeps
                        // neighbouring entries distinct, so in most cases this is the current
                        // entry.
                        ContentHistory.Remove(ContentHistory.Last());
                        // The recursive call does not add the view again, because it is already
                        // the last entry. If it is Home, that case rebuilds the history as [Home].
                        SwitchContent(ContentHistory.Last());
                    }
                    catch
                    {
                        // Reached when the history runs empty, for example going back from [Home]:
                        // Last() throws, the error is logged and the shown views stay as they are.
                        Logger.Error(@"Konnte Switchcontent nicht durchführen.");
                    }
                    break;
            }
            // && binds tighter than ||, so this reads Count == 0 || (Last() != view && view !=
            // Last). The Count check runs first so that Last() is never called on an empty list.
            // Example: switching to CustomersList twice adds one entry only.
            if (ContentHistory.Count == 0 || ContentHistory.Last() != view && view != SwitchContentType.Last)
                ContentHistory.Add(view);
        }

        #endregion

        #region CLOSING AND CLOSED EVENTS //

        /// <summary>
        /// Runs when the window closes and can cancel the close through the event args. While a
        /// document is open in the wizard, it asks before closing without saving.
        /// </summary>
        private void Window_Closed(object sender, CancelEventArgs cancelEventArgs)
        {
            // Reads the current view from the history, which holds at least Home once the
            // constructor has run.
            if (ContentHistory.Last() == SwitchContentType.Wizard)
            {
                MessageBoxResult result = MessageBox.Show(Strings.OHNE_SPEICHERN_SCHLIESSEN_FRAGE, "Warnung",
                    MessageBoxButton.OKCancel);

                // Any answer other than OK, including closing the message box, cancels the close
                // and keeps the application running.
                if (result != MessageBoxResult.OK)
                {
                    cancelEventArgs.Cancel = true;
                    return;
                }
            }
            // Ends the whole application, not only this window.
            App.Shutdown();
        }

        #endregion

        #region HELP //

        private void ButtonHelpClose_Click(object sender, RoutedEventArgs e)
        {
            CloseHelp();
        }

        /// <summary>
        /// Shows the dimmed background and its close control, then the tips for the given view. It
        /// only makes elements visible and never collapses any, so tips of an earlier call stay
        /// visible unless CloseHelp ran in between.
        /// </summary>
        public void ShowHelp(SwitchHelp view)
        {
            HELPBackground.Visibility = Visibility.Visible;
            HELPAusblenden.Visibility = Visibility.Visible;

            // Some tips appear in more than one case. For example, TIPRechteMaustaste belongs to
            // the list views and also to the wizard's customer step.
            switch (view)
            {
                case SwitchHelp.Documents:
                    TIPSort.Visibility = Visibility.Visible;
                    TIPStatus.Visibility = Visibility.Visible;
                    TIPSuche.Visibility = Visibility.Visible;
                    TIPRechteMaustaste.Visibility = Visibility.Visible;
                    break;
                case SwitchHelp.CustomersList:
                    TIPSort.Visibility = Visibility.Visible;
                    TIPStatus.Visibility = Visibility.Visible;
                    TIPSuche.Visibility = Visibility.Visible;
                    TIPRechteMaustaste.Visibility = Visibility.Visible;
                    TIPImport.Visibility = Visibility.Visible;
                    break;
                case SwitchHelp.CustomersEdit:
                    TIPPrintDetail.Visibility = Visibility.Visible;
                    TIPUid.Visibility = Visibility.Visible;
                    TIPTabs.Visibility = Visibility.Visible;
                    TIPKommentar.Visibility = Visibility.Visible;
                    break;
                case SwitchHelp.ProductsList:
                    TIPSort.Visibility = Visibility.Visible;
                    TIPSuche.Visibility = Visibility.Visible;
                    TIPRechteMaustaste.Visibility = Visibility.Visible;
                    TIPImport.Visibility = Visibility.Visible;
                    break;
                case SwitchHelp.ProductsEdit:
                    TIPPrintDetail.Visibility = Visibility.Visible;
                    TIPTabs.Visibility = Visibility.Visible;
                    TIPKommentar.Visibility = Visibility.Visible;
                    break;
                case SwitchHelp.WizardStepGeneral:
                    // The three wizard step cases also set the wizard flag before showing their
                    // tips.
                    _isInWizard = true;
                    TIPWizardGridsplitter.Visibility = Visibility.Visible;
                    TIPWizardLogo.Visibility = Visibility.Visible;
                    TIPWizardNavi.Visibility = Visibility.Visible;
                    TIPWizardPrint.Visibility = Visibility.Visible;
                    TIPWizardRabatt.Visibility = Visibility.Visible;
                    break;
                case SwitchHelp.WizardStepCustomer:
                    _isInWizard = true;
                    TIPWizardGridsplitter.Visibility = Visibility.Visible;
                    TIPWizardKunde.Visibility = Visibility.Visible;
                    TIPWizardNavi.Visibility = Visibility.Visible;
                    TIPRechteMaustaste.Visibility = Visibility.Visible;
                    break;
                case SwitchHelp.WizardStepProduct:
                    _isInWizard = true;
                    TIPWizardNavi.Visibility = Visibility.Visible;
                    TIPWizardSave.Visibility = Visibility.Visible;
                    TIPWizardUebernehmen.Visibility = Visibility.Visible;
                    TIPWizardVerrechnetePositionen.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Resets the overlay fully: the background, the close control and every tip element that
        /// ShowHelp can show. The constructor calls it so the window opens without help, and the
        /// close button calls it as well.
        /// </summary>
        public void CloseHelp()
        {
            HELPBackground.Visibility = Visibility.Collapsed;
            HELPAusblenden.Visibility = Visibility.Collapsed;
            TIPSort.Visibility = Visibility.Collapsed;
            TIPStatus.Visibility = Visibility.Collapsed;
            TIPSuche.Visibility = Visibility.Collapsed;
            TIPRechteMaustaste.Visibility = Visibility.Collapsed;
            TIPImport.Visibility = Visibility.Collapsed;
            TIPPrintDetail.Visibility = Visibility.Collapsed;
            TIPUid.Visibility = Visibility.Collapsed;
            TIPTabs.Visibility = Visibility.Collapsed;
            TIPKommentar.Visibility = Visibility.Collapsed;
            TIPWizardGridsplitter.Visibility = Visibility.Collapsed;
            TIPWizardLogo.Visibility = Visibility.Collapsed;
            TIPWizardNavi.Visibility = Visibility.Collapsed;
            TIPWizardPrint.Visibility = Visibility.Collapsed;
            TIPWizardRabatt.Visibility = Visibility.Collapsed;
            TIPWizardSave.Visibility = Visibility.Collapsed;
            TIPWizardUebernehmen.Visibility = Visibility.Collapsed;
            TIPWizardVerrechnetePositionen.Visibility = Visibility.Collapsed;
            TIPWizardKunde.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region SMARTKEYS

        /// <summary>
        /// Ctrl+A opens a new offer. It acts from the home view or from the offers list, unless the
        /// license is IsSmart. Raising Click on the home view's button runs that button's own
        /// handler, even when the home view is not on screen.
        /// </summary>
        private void CommandBindingStrgA_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView || ContentControlTop.Content is OffersTopListView)
            {
                if (!_credential.IsSmart())
                {
                    ContentView.Instance.ButtonNeuesAngebot.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Ctrl+B opens a new order from home or the orders list when Lager, LagerTestActive or
        /// demo is set.
        /// </summary>
        private void CommandBindingStrgB_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView || ContentControlTop.Content is OrdersTopListView)
            {
                if (_credential.Lager || _credential.LagerTestActive || _credential.IsDemo())
                {
                    ContentView.Instance.ButtonNeueBestellung.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Ctrl+E acts only inside the wizard and starts the expert designer of the wizard's view;
        /// anywhere else it does nothing.
        /// </summary>
        private void CommandBindingStrgE_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var content = ContentControlCentral.Content as BodyWizardView;
            if (content != null)
                ((BodyWizardViewModel) content.DataContext).WizardView.StartDesignerExpert();
        }

        /// <summary>
        /// Ctrl+G opens a new credit note from home or the credit notes list, for premium or demo
        /// only.
        /// </summary>
        private void CommandBindingStrgG_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView || ContentControlTop.Content is CreditNotesTopListView)
            {
                if (_credential.IsPremium() || _credential.IsDemo())
                {
                    ContentView.Instance.ButtonNeueGutschrift.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Ctrl+K creates a new customer, and only from the home view; there is no list-view
        /// variant and no license check.
        /// </summary>
        private void CommandBindingStrgK_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView)
            {
                ContentView.Instance.ButtonNeuerKunde.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Ctrl+L opens a new delivery note from home or the delivery notes list.
        /// </summary>
        private void CommandBindingStrgL_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView || ContentControlTop.Content is DeliveryNotesTopListView)
            {
                // Without premium or demo the handler returns early and the button is not clicked.
                if (!_credential.IsPremium() && !_credential.IsDemo()) return;
                ContentView.Instance.ButtonNeuerLieferschein.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Ctrl+P has two meanings. On the home view it creates a new product; in the wizard it
        /// opens the print preview. Only one of the two views can be central at a time, so only one
        /// branch runs.
        /// </summary>
        private void CommandBindingStrgP_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView)
            {
                ContentView.Instance.ButtonNeuerArtikel.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }

            // Passes true to PrintPreviewControl of the wizard view held by the body's viewmodel.
            if (ContentControlCentral.Content is BodyWizardView)
            {
                ((BodyWizardViewModel) ((BodyWizardView) ContentControlCentral.Content).DataContext).WizardView.
                    PrintPreviewControl(true);
            }
        }

        /// <summary>
        /// Ctrl+R opens a new invoice from home or the invoices list, with no license check.
        /// </summary>
        private void CommandBindingStrgR_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView ||
                ContentControlTop.Content is InvoicesTopListView)
            {
                ContentView.Instance.ButtonNeueRechnungSmart.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Ctrl+U opens a new order confirmation from home or its list, for premium or demo only.
        /// </summary>
        private void CommandBindingStrgU_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView ||
                ContentControlTop.Content is OrderConfirmationsTopListView)
            {
                if (_credential.IsPremium() || _credential.IsDemo())
                {
                    ContentView.Instance.ButtonNeuerAuftrag.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Ctrl+1 to Ctrl+3 click the wizard's step buttons. A TopView is only placed in the top
        /// host by the Wizard case, so these keys do nothing elsewhere.
        /// </summary>
        private void CommandBindingStrg1_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlTop.Content is TopView)
            {
                ((TopView) ContentControlTop.Content).ButtonGeneral.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Ctrl+2 goes to the customer step.
        /// </summary>
        private void CommandBindingStrg2_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlTop.Content is TopView)
            {
                ((TopView) ContentControlTop.Content).ButtonCustomer.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Ctrl+3 goes to the product step.
        /// </summary>
        private void CommandBindingStrg3_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlTop.Content is TopView)
            {
                ((TopView) ContentControlTop.Content).ButtonProduct.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Ctrl+Enter takes over the product being edited, but only when the wizard shows its
        /// product step in its own central host.
        /// </summary>
        private void CommandBindingStrgEnter_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var content = ContentControlCentral.Content as BodyWizardView;
            if (content != null)
            {
                // This is the wizard view's own ContentControlCentral, not the window's host of
                // the same name.
                var stepProductNew = content.ContentControlCentral.Content as StepProductView;
                if (stepProductNew != null)
                {
                    stepProductNew.ProduktUebhernehmen();
                }
            }
        }

        /// <summary>
        /// The Alt keys open lists from the home view only. Alt+A opens the offers list unless the
        /// license is IsSmart, the same rule as Ctrl+A.
        /// </summary>
        private void CommandBindingAltA_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView)
            {
                if (!_credential.IsSmart())
                {
                    ContentView.Instance.ButtonAngebotListe.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Alt+B opens the orders list under the same Lager, LagerTestActive or demo rule as
        /// Ctrl+B.
        /// </summary>
        private void CommandBindingAltB_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView)
            {
                if (_credential.Lager || _credential.LagerTestActive || _credential.IsDemo())
                {
                    ContentView.Instance.ButtonBestellungenListe.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Alt+C opens the customer list and clicks the same button as Alt+K.
        /// </summary>
        private void CommandBindingAltC_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView)
            {
                ContentView.Instance.ButtonKundenListe.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Alt+D opens the carriers list under the Lager, LagerTestActive or demo rule.
        /// </summary>
        private void CommandBindingAltD_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content is ContentView)
            {
                if (_credential.Lager || _credential.LagerTestActive || _credential.IsDemo())
                {
                    ContentView.Instance.ButtonSpediteure.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Alt+G opens the credit notes list. It compares with the singleton instances instead of
        /// testing types.
        /// </summary>
        private void CommandBindingAltG_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Because of the parentheses, the license check applies only to the credit notes list:
            // on the home view Alt+G clicks the button for any license, while from the credit
            // notes list it needs premium or demo.
            if (ContentControlCentral.Content == ContentView.Instance ||
                (ContentControlTop.Content == CreditNotesTopListView.Instance && (_credential.IsPremium() || _credential.IsDemo())))
            {
                ContentView.Instance.ButtonGutschriftListe.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Alt+K opens the customer list from the home view, the same action as Alt+C.
        /// </summary>
        private void CommandBindingAltK_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content == ContentView.Instance)
            {
                ContentView.Instance.ButtonKundenListe.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Alt+L opens the delivery notes list for premium or demo.
        /// </summary>
        private void CommandBindingAltL_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content == ContentView.Instance)
            {
                if (_credential.IsPremium() || _credential.IsDemo())
                {
                    ContentView.Instance.ButtonLieferscheinListe.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Alt+P opens the product list for any license except IsPlus.
        /// </summary>
        private void CommandBindingAltP_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content == ContentView.Instance)
            {
                if (!_credential.IsPlus())
                {
                    ContentView.Instance.ButtonArtikelliste.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Alt+R opens the invoice list, with no license check.
        /// </summary>
        private void CommandBindingAltR_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content == ContentView.Instance)
            {
                ContentView.Instance.ButtonRechnungListe.RaiseEvent(
                    new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
            }
        }

        /// <summary>
        /// Alt+U opens the order confirmations list only when the license is neither IsSmart nor
        /// IsPlus.
        /// </summary>
        private void CommandBindingAltU_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ContentControlCentral.Content == ContentView.Instance)
            {
                if (!_credential.IsSmart() && !_credential.IsPlus())
                {
                    ContentView.Instance.ButtonAuftragListe.RaiseEvent(
                        new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                }
            }
        }

        /// <summary>
        /// Shared static commands. They get their key gestures once in InitShortCuts, which runs
        /// once because the only instance is built in the static constructor.
        /// </summary>
        public static RoutedCommand MyCommandStrgA = new RoutedCommand();
        public static RoutedCommand MyCommandStrgB = new RoutedCommand();
        public static RoutedCommand MyCommandStrgE = new RoutedCommand();
        public static RoutedCommand MyCommandStrgG = new RoutedCommand();
        public static RoutedCommand MyCommandStrgK = new RoutedCommand();
        public static RoutedCommand MyCommandStrgL = new RoutedCommand();
        public static RoutedCommand MyCommandStrgP = new RoutedCommand();
        public static RoutedCommand MyCommandStrgR = new RoutedCommand();
        public static RoutedCommand MyCommandStrgU = new RoutedCommand();
        public static RoutedCommand MyCommandStrg1 = new RoutedCommand();
        public static RoutedCommand MyCommandStrg2 = new RoutedCommand();
        public static RoutedCommand MyCommandStrg3 = new RoutedCommand();
        public static RoutedCommand MyCommandStrgEnter = new RoutedCommand();
        public static RoutedCommand MyCommandAltA = new RoutedCommand();
        public static RoutedCommand MyCommandAltB = new RoutedCommand();
        public static RoutedCommand MyCommandAltC = new RoutedCommand();
        public static RoutedCommand MyCommandAltD = new RoutedCommand();
        public static RoutedCommand MyCommandAltG = new RoutedCommand();
        public static RoutedCommand MyCommandAltK = new RoutedCommand();
        public static RoutedCommand MyCommandAltL = new RoutedCommand();
        public static RoutedCommand MyCommandAltP = new RoutedCommand();
        public static RoutedCommand MyCommandAltR = new RoutedCommand();
        public static RoutedCommand MyCommandAltU = new RoutedCommand();

        /// <summary>
        /// Binds each command to one gesture: Control plus a letter, digit or Return for the Strg
        /// commands, Alt plus a letter for the Alt commands.
        /// </summary>
        private void InitShortCuts()
        {
            MyCommandStrgA.InputGestures.Add(new KeyGesture(Key.A, ModifierKeys.Control));
            MyCommandStrgB.InputGestures.Add(new KeyGesture(Key.B, ModifierKeys.Control));
            MyCommandStrgE.InputGestures.Add(new KeyGesture(Key.E, ModifierKeys.Control));
            MyCommandStrgG.InputGestures.Add(new KeyGesture(Key.G, ModifierKeys.Control));
            MyCommandStrgK.InputGestures.Add(new KeyGesture(Key.K, ModifierKeys.Control));
            MyCommandStrgL.InputGestures.Add(new KeyGesture(Key.L, ModifierKeys.Control));
            MyCommandStrgP.InputGestures.Add(new KeyGesture(Key.P, ModifierKeys.Control));
            MyCommandStrgR.InputGestures.Add(new KeyGesture(Key.R, ModifierKeys.Control));
            MyCommandStrgU.InputGestures.Add(new KeyGesture(Key.U, ModifierKeys.Control));
            // D1 to D3 are the number keys of the main row, so the number pad's 1 to 3 do not
            // trigger these.
            MyCommandStrg1.InputGestures.Add(new KeyGesture(Key.D1, ModifierKeys.Control));
            MyCommandStrg2.InputGestures.Add(new KeyGesture(Key.D2, ModifierKeys.Control));
            MyCommandStrg3.InputGestures.Add(new KeyGesture(Key.D3, ModifierKeys.Control));
            MyCommandStrgEnter.InputGestures.Add(new KeyGesture(Key.Return, ModifierKeys.Control));
            MyCommandAltA.InputGestures.Add(new KeyGesture(Key.A, ModifierKeys.Alt));
            MyCommandAltB.InputGestures.Add(new KeyGesture(Key.B, ModifierKeys.Alt));
            MyCommandAltC.InputGestures.Add(new KeyGesture(Key.C, ModifierKeys.Alt));
            MyCommandAltD.InputGestures.Add(new KeyGesture(Key.D, ModifierKeys.Alt));
            MyCommandAltG.InputGestures.Add(new KeyGesture(Key.G, ModifierKeys.Alt));
            MyCommandAltK.InputGestures.Add(new KeyGesture(Key.K, ModifierKeys.Alt));
            MyCommandAltL.InputGestures.Add(new KeyGesture(Key.L, ModifierKeys.Alt));
            MyCommandAltP.InputGestures.Add(new KeyGesture(Key.P, ModifierKeys.Alt));
            MyCommandAltR.InputGestures.Add(new KeyGesture(Key.R, ModifierKeys.Alt));
            MyCommandAltU.InputGestures.Add(new KeyGesture(Key.U, ModifierKeys.Alt));
        }

        #endregion

        /// <summary>
        /// Zeigt den Titel so an falls es WelleNex_online ist.
        /// </summary>
        private void InitIsRemote()
        {
            // In online mode the window gets a fixed size.
            ResizeMode = ResizeMode.NoResize;

            #region zeiterfassung

            try
            {
                // Builds a logon record of the form time;time;minutes from the local clock.
                DateTime now = DateTime.Now;
                // Both times are read moments apart, so the minutes part of their difference is 0
                // in practice.
                string message = now + @";" + DateTime.Now + @";" + (DateTime.Now - now).Minutes;

                var list = new List<string> { message };

                // Keeps the newest record first. If the file exists, its first lines are appended
                // after the new record.
                if (File.Exists(Paths.LogonDatei.AbsoluterPfad))
                {
                    string[] data = File.ReadAllLines(Paths.LogonDatei.AbsoluterPfad, Encoding.UTF8);
                    for (int i = 0; i < data.Length; i++)
                    {
                        // Stops after index 1, so at most two old lines are kept and the file
                        // never holds more than three lines. Example: [L1, L2, L3] becomes [new,
                        // L1, L2].
                        if (i > 1) break;
                        list.Add(data[i]);
                    }
                }

                // Rewrites the whole file in UTF-8 with the new record on top.
                File.WriteAllLines(Paths.LogonDatei.AbsoluterPfad, list.ToArray(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                // Any file error is only logged as a warning with its stack trace, so a failed
                // record never stops the window from opening.
                Logger.Warning(ex.StackTrace);
            }
            #endregion

            // Splits the database path at backslashes and drops empty parts, so a doubled
            // backslash does not add a segment.
            string[] text = Paths.DatabaseDatei.AbsoluterPfad.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
            // Takes the third segment from the end. Example: C:\Data\Firma1\db\file.db gives [C:,
            // Data, Firma1, db, file.db], length 5, x = 2, so the company is Firma1.
            int x = text.Length - 3;
            if (x >= 0)
            {
                // Keeps the title in _title so that later Home switches show it again; a path with
                // fewer than three segments gets the fallback title instead.
                _title = $"WelleNex ONLINE - {text[x]}";
                Title = _title;
            }
            else
                Title = $"WelleNex ONLINE - keine Firma gefunden";
        }
    }
}
