/*
 * Builds payment statistics (open items, incoming payments and outgoing payments) from filter
 * controls and hands each request to UmsatzstatistikManager.Instance. The static constructor
 * creates the single instance and three list helpers, and each helper binds a table to a list
 * control on that instance plus the shared search box and progress bar. The field CheckedRb holds
 * the name of the last chosen radio button. The checkbox and radio handlers first update which
 * filter controls are visible, then set CheckedRb and call CreatePayments. CreatePayments reads
 * CheckedRb, the date range and the selected list item to pick one generator overload.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;

namespace WelleNex.Apps.SalesStatistics
{
    public partial class PaymentsView
    {
        /// <summary>
        /// Name of the radio button that selects the report; CreatePayments matches it against the
        /// case labels, and any other value, including null, makes it generate nothing.
        /// </summary>
        private string CheckedRb;

        #region Constructor & Load

        /// <summary>
        /// Order matters here: the helpers are built first, then Instance is assigned, and only
        /// then is Load called on each helper. Their Get* overrides dereference Instance, which is
        /// still null before it is assigned.
        /// </summary>
        static PaymentsView()
        {
            CustomersHelper = new ListViewCustomers(DbModel.StaticTables.Customers);
            CarriersHelper = new ListViewCarriers(DbModel.StaticTables.Carriers);
            DistributorsHelper = new ListViewDistributors();

            // Runs the private constructor, so the controls exist and CheckedRb is already set
            // before any helper loads.
            Instance = new PaymentsView();

            CustomersHelper.Load();
            CarriersHelper.Load();
            DistributorsHelper.Load();
        }

        /// <summary>
        /// Private, so Instance is the only object of this view; the date range is filled before
        /// Start selects the default report.
        /// </summary>
        private PaymentsView()
        {
            InitializeComponent();

            FillDropDowns();

            Start();
        }

        /// <summary>
        /// Static, so all three helpers outlive any single load and are reachable from other code
        /// without the view.
        /// </summary>
        public static ListViewCustomers CustomersHelper { get; set; }
        public static ListViewCarriers CarriersHelper { get; set; }
        public static ListViewDistributors DistributorsHelper { get; set; }

        public static PaymentsView Instance { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the default state: both filter borders shown, open items selected, and the search
        /// box tied to the single-customer checkbox.
        /// </summary>
        private void Start()
        {
            BorderDatum.Visibility = Visibility.Visible;
            BorderEinzelnerKunde.Visibility = Visibility.Visible;
            TextBoxSuche.Visibility = CheckBoxEinzelnerKunde.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            // Checking the radio button in code does not set CheckedRb here, so the next line sets
            // it by hand to the matching case label.
            RadioButtonOffenePosten.IsChecked = true;
            CheckedRb = "RadioButtonOffenePosten";
        }

        #endregion

        #region Dropdown

        /// <summary>
        /// Presets the date filter to the whole current month, from day 1 to the last day.
        /// </summary>
        private void FillDropDowns()
        {
            // Zeitspanne des Datumsfeldes initialisieren
            DateTime von = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // DaysInMonth supplies the last day, e.g. 30 for a 30-day month, or 29 for February in
            // a leap year.
            DateTime bis = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));

            DatePickerVon.Value = von;
            DatePickerBis.Value = bis;
        }

        #endregion

        #region Events

        /// <summary>
        /// Manual trigger; it runs the same generation the filter handlers run after their changes.
        /// </summary>
        private void ButtonGo_Click(object sender, RoutedEventArgs e)
        {
            CreatePayments();
        }

        private void ListViewCustomers_DoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Runs the generator for the report named in CheckedRb. Within each case the branches are
        /// tested in a fixed order: date and single party, date only, single party only, then no
        /// filter.
        /// </summary>
        private void CreatePayments()
        {
            // With the date filter on but either picker empty, nothing runs. This also means every
            // later DatePicker .Value.Value read is reached only with both dates set.
            if (CheckBoxDatum.IsChecked == true && (!DatePickerVon.Value.HasValue || !DatePickerBis.Value.HasValue))
                return;

            switch (CheckedRb)
            {
                //Fall: 1 Liste für Offene Posten Kunden (ohne Datum), 2 Listen für Offene Posten Kunden (mit Datum), 3 Listen für einzelnen Offene Posten Kunden (ohne Datum), 4 Listen für einzelnen Offene Posten Kunden (mit Datum) 
                case "RadioButtonOffenePosten":
                    // The combined branch must come first; otherwise the date-only branch would
                    // catch it and drop the party filter.
                    if (CheckBoxDatum.IsChecked.Value && CheckBoxEinzelnerKunde.IsChecked.Value)
                    {
                        // With the single-customer box checked but no customer selected, no report
                        // is generated at all; the code does not fall back to the unfiltered list.
                        if (ListViewEinzelnerKunde.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenOffenePosten(DatePickerVon.Value.Value,
                                DatePickerBis.Value.Value, ListViewEinzelnerKunde.SelectedItem.ID);
                    }
                    else if (CheckBoxDatum.IsChecked.Value)
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenOffenePosten(DatePickerVon.Value.Value,
                            DatePickerBis.Value.Value);
                    }
                    else if (CheckBoxEinzelnerKunde.IsChecked.Value)
                    {
                        if (ListViewEinzelnerKunde.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenOffenePosten(ListViewEinzelnerKunde.SelectedItem.ID);
                    }
                    else
                    {
                        // No filter checked: the parameterless overload covers all customers and
                        // all dates.
                        UmsatzstatistikManager.Instance.CreateZahlungenOffenePosten();
                    }
                    break;
                //Fall: 1 Liste für Zahlungseingänge (ohne Datum), 2 Listen für Zahlungseingänge (mit Datum),3 Listen für einzelnen Zahlungseingänge (ohne Datum), 4 Listen für einzelnen Zahlungseingänge (mit Datum) 
                case "RadioButtonEingaenge":
                    // Same four-way choice as open items, using the incoming-payment overloads and
                    // the customer list.
                    if (CheckBoxDatum.IsChecked.Value && CheckBoxEinzelnerKunde.IsChecked.Value)
                    {
                        if (ListViewEinzelnerKunde.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenEingaenge(DatePickerVon.Value.Value,
                                DatePickerBis.Value.Value, ListViewEinzelnerKunde.SelectedItem.ID);
                    }
                    else if (CheckBoxDatum.IsChecked.Value)
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenEingaenge(DatePickerVon.Value.Value,
                            DatePickerBis.Value.Value);
                    }
                    else if (CheckBoxEinzelnerKunde.IsChecked.Value)
                    {
                        if (ListViewEinzelnerKunde.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenEingaenge(ListViewEinzelnerKunde.SelectedItem.ID);
                    }
                    else
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenEingaenge();
                    }
                    break;
                //Fall: 1 Liste für Zahlungsausgänge Kunden (ohne Datum), 2 Listen für Zahlungsausgänge Kunden (mit Datum) 3 Listen für einzelnen Zahlungsausgänge Kunden (ohne Datum), 4 Listen für einzelnen Zahlungsausgänge Kunden (mit Datum) 
                //Fall: 1 Liste für Zahlungsausgänge Lieferant (ohne Datum), 2 Listen für Zahlungsausgänge Lieferant (mit Datum) 3 Listen für einzelnen Zahlungsausgänge Lieferant (ohne Datum), 4 Listen für einzelnen Zahlungsausgänge Lieferant (mit Datum) 
                //Fall: 1 Liste für Zahlungsausgänge Spediteur (ohne Datum), 2 Listen für Zahlungsausgänge Spediteur (mit Datum) 3 Listen für einzelnen Zahlungsausgänge Spediteur (ohne Datum), 4 Listen für einzelnen Zahlungsausgänge Spediteur (mit Datum) 
                case "RadioButtonAusgaenge":
                    // Outgoing payments use the invoicer checkbox instead of the single-customer
                    // box, and the distributor list supplies the ID.
                    if (CheckBoxDatum.IsChecked.Value && CheckBoxEinzelnerRechnungssteller.IsChecked.Value)
                    {
                        // CheckedRb travels with the ID so the generator can tell which kind of
                        // party the ID belongs to; here it is "RadioButtonAusgaenge".
                        if (ListViewEinzelnerLieferant.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(DatePickerVon.Value.Value,
                                DatePickerBis.Value.Value, ListViewEinzelnerLieferant.SelectedItem.ID, CheckedRb);
                    }
                    else if (CheckBoxDatum.IsChecked.Value)
                    {
                        // The date-only and unfiltered overloads take no CheckedRb, so for them
                        // the party type chosen has no effect.
                        UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(DatePickerVon.Value.Value,
                            DatePickerBis.Value.Value);
                    }
                    else if (CheckBoxEinzelnerRechnungssteller.IsChecked.Value)
                    {
                        if (ListViewEinzelnerLieferant.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(ListViewEinzelnerLieferant.SelectedItem.ID, CheckedRb);
                    }
                    else
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge();
                    }
                    break;
                // Reached after RbLieferant is picked. It uses the distributor list like the case
                // above, but passes "RbLieferant".
                case "RbLieferant":
                    if (CheckBoxDatum.IsChecked.Value && CheckBoxEinzelnerRechnungssteller.IsChecked.Value)
                    {
                        if (ListViewEinzelnerLieferant.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(DatePickerVon.Value.Value,
                                DatePickerBis.Value.Value, ListViewEinzelnerLieferant.SelectedItem.ID, CheckedRb);
                    }
                    else if (CheckBoxDatum.IsChecked.Value)
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(DatePickerVon.Value.Value,
                            DatePickerBis.Value.Value);
                    }
                    else if (CheckBoxEinzelnerRechnungssteller.IsChecked.Value)
                    {
                        if (ListViewEinzelnerLieferant.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(ListViewEinzelnerLieferant.SelectedItem.ID, CheckedRb);
                    }
                    else
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge();
                    }
                    break;
                // Carrier variant: the ID comes from the carrier list and "RbSpediteur" is passed
                // along.
                case "RbSpediteur":
                    if (CheckBoxDatum.IsChecked.Value && CheckBoxEinzelnerRechnungssteller.IsChecked.Value)
                    {
                        if (ListViewEinzelnerSpediteur.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(DatePickerVon.Value.Value,
                                DatePickerBis.Value.Value, ListViewEinzelnerSpediteur.SelectedItem.ID, CheckedRb);
                    }
                    else if (CheckBoxDatum.IsChecked.Value)
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(DatePickerVon.Value.Value,
                            DatePickerBis.Value.Value);
                    }
                    else if (CheckBoxEinzelnerRechnungssteller.IsChecked.Value)
                    {
                        if (ListViewEinzelnerSpediteur.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(ListViewEinzelnerSpediteur.SelectedItem.ID, CheckedRb);
                    }
                    else
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge();
                    }
                    break;
                // Customer variant of outgoing payments: the ID comes from the customer list and
                // "RbKunde" is passed along.
                case "RbKunde":
                    if (CheckBoxDatum.IsChecked.Value && CheckBoxEinzelnerRechnungssteller.IsChecked.Value)
                    {
                        if (ListViewEinzelnerKunde.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(DatePickerVon.Value.Value,
                                DatePickerBis.Value.Value, ListViewEinzelnerKunde.SelectedItem.ID, CheckedRb);
                    }
                    else if (CheckBoxDatum.IsChecked.Value)
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(DatePickerVon.Value.Value,
                            DatePickerBis.Value.Value);
                    }
                    else if (CheckBoxEinzelnerRechnungssteller.IsChecked.Value)
                    {
                        if (ListViewEinzelnerKunde.SelectedItem != null)
                            UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge(ListViewEinzelnerKunde.SelectedItem.ID, CheckedRb);
                    }
                    else
                    {
                        UmsatzstatistikManager.Instance.CreateZahlungenAusgaenge();
                    }
                    break;
            }
        }
        #endregion

        #region Events, die neue Daten laden

        /// <summary>
        /// Only shows or hides the date grid; unlike the other handlers it does not regenerate the
        /// report.
        /// </summary>
        private void CheckBoxDatum_Checked(object sender, EventArgs e)
        {
            GridDatum.Visibility = CheckBoxDatum.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the search box, party grid and customer list together when checked, then
        /// regenerates so the list matches the new filter.
        /// </summary>
        private void CheckBoxEinzelnerKunde_Checked(object sender, EventArgs e)
        {
            TextBoxSuche.Visibility = CheckBoxEinzelnerKunde.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            GridRechnungssteller.Visibility = CheckBoxEinzelnerKunde.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            ListViewEinzelnerKunde.Visibility = CheckBoxEinzelnerKunde.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            CreatePayments();
        }

        /// <summary>
        /// Shows the party controls. The distributor list is visible only while RbLieferant is
        /// checked as well.
        /// </summary>
        private void CheckBoxEinzelnerRechnungssteller_Checked(object sender, RoutedEventArgs e)
        {
            TextBoxSuche.Visibility = CheckBoxEinzelnerRechnungssteller.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            StackPanelRbRechnungssteller.Visibility = CheckBoxEinzelnerRechnungssteller.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            GridRechnungssteller.Visibility = CheckBoxEinzelnerRechnungssteller.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            ListViewEinzelnerLieferant.Visibility = CheckBoxEinzelnerRechnungssteller.IsChecked == true && RbLieferant.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            // Picks the party type by priority: carrier, then customer, otherwise distributor.
            // With no party radio checked it falls back to "RbLieferant".
            CheckedRb = RbSpediteur.IsChecked == true ? "RbSpediteur" : RbKunde.IsChecked == true ? "RbKunde" : "RbLieferant";
            CreatePayments();
        }

        /// <summary>
        /// Switching report type resets the filters: both single-party boxes are cleared and the
        /// date filter is forced on, with its grid shown.
        /// </summary>
        private void RadioButtonZahlungsart_Checked(object sender, RoutedEventArgs e)
        {
            CheckBoxEinzelnerKunde.IsChecked = false;
            CheckBoxEinzelnerRechnungssteller.IsChecked = false;
            CheckBoxDatum.IsChecked = true;
            GridDatum.Visibility = CheckBoxDatum.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;

            // The invoicer checkbox appears only for outgoing payments and the single-customer box
            // only for the other two types.
            CheckBoxEinzelnerRechnungssteller.Visibility = RadioButtonAusgaenge.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            CheckBoxEinzelnerKunde.Visibility = RadioButtonAusgaenge.IsChecked == true
                ? Visibility.Collapsed
                : Visibility.Visible;

            // This is evaluated after the reset above, so it reflects the cleared checkbox states.
            TextBoxSuche.Visibility = CheckBoxEinzelnerKunde.IsChecked == true ||
                                                 CheckBoxEinzelnerRechnungssteller.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;

            GridRechnungssteller.Visibility = CheckBoxEinzelnerKunde.IsChecked == true ||
                                              CheckBoxEinzelnerRechnungssteller.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;

            StackPanelRbRechnungssteller.Visibility = CheckBoxEinzelnerRechnungssteller.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;

            // Presets the party radio to fit the report: customer for open items and incoming
            // payments, distributor for outgoing, never carrier.
            RbKunde.IsChecked = RadioButtonOffenePosten.IsChecked == true || RadioButtonEingaenge.IsChecked == true ;
            RbLieferant.IsChecked = RadioButtonAusgaenge.IsChecked == true;
            RbSpediteur.IsChecked = false;

            // The customer list follows RbKunde, which was just set from the report type, so it is
            // visible for open items and incoming payments even when the checkbox is clear.
            ListViewEinzelnerKunde.Visibility = CheckBoxEinzelnerKunde.IsChecked == true || RbKunde.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            ListViewEinzelnerLieferant.Visibility = RbLieferant.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            ListViewEinzelnerSpediteur.Visibility = RbSpediteur.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;

            // The sender's Name becomes CheckedRb, so the XAML names of the report radio buttons
            // must equal the case labels in CreatePayments.
            RadioButton rb = sender as RadioButton;
            CheckedRb = rb.Name;

            CreatePayments();
        }

        /// <summary>
        /// Switching the party type forces the date filter on and shows only the list that matches
        /// the checked party radio.
        /// </summary>
        private void RbRechnungssteller_Clicked(object sender, RoutedEventArgs e)
        {
            CheckBoxDatum.IsChecked = true;
            GridDatum.Visibility = CheckBoxDatum.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            GridRechnungssteller.Visibility = CheckBoxEinzelnerRechnungssteller.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;

            ListViewEinzelnerKunde.Visibility = RbKunde.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            ListViewEinzelnerLieferant.Visibility = RbLieferant.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;
            ListViewEinzelnerSpediteur.Visibility = RbSpediteur.IsChecked == true
                ? Visibility.Visible
                : Visibility.Collapsed;

            // As with the report radios, the party radio names must equal "RbKunde", "RbLieferant"
            // or "RbSpediteur" for CreatePayments to act.
            RadioButton rb = sender as RadioButton;
            CheckedRb = rb.Name;

            CreatePayments();
        }
        #endregion


        /// <summary>
        /// Binds the carrier table to the carrier list inside ListViewEinzelnerSpediteur. It has no
        /// refresh button, search button or counter, hence the null returns.
        /// </summary>
        public class ListViewCarriers : ListHelperClass<Carrier>
        {
            public ListViewCarriers(TableHandler<Carrier> collectionHandler)
                : base(collectionHandler)
            {
            }

            protected override Button GetRefreshButton()
            {
                return null;
            }

            protected override TextBox GetSearchTextBox()
            {
                // All three helpers share this one search box and the ProgressBarSearch progress
                // bar.
                return Instance.TextBoxSuche;
            }

            protected override Button GetSearchButton()
            {
                return null;
            }

            protected override WelleNexListView GetListView()
            {
                return Instance.ListViewEinzelnerSpediteur.ListViewCarriers;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return null;
            }

            protected override ProgressBar GetProgressBar()
            {
                return Instance.ProgressBarSearch;
            }

            /// <summary>
            /// Writes one list edit to the carrier DAL and picks the call by action kind.
            /// </summary>
            protected override void InsertUpdateDelete(Carrier element, ElementAction action,
                Carrier oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                    {
                        // On insert, the value returned by UpdateInsertDelete is stored as the
                        // element's ID, so the element carries its database key afterwards.
                        element.ID = DbModel.DAL.Carrier.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Update:
                    {
                        // On update, the same call runs but its return value is ignored, so the ID
                        // is left unchanged.
                        DbModel.DAL.Carrier.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Delete:
                    {
                        DbModel.DAL.Carrier.Delete(element);
                        break;
                    }
                    // Any other action value writes nothing.
                    default:
                        break;
                }
            }

        }
        /// <summary>
        /// Same binding as the carrier helper, for the customer table and the customer list inside
        /// ListViewEinzelnerKunde.
        /// </summary>
        public class ListViewCustomers : ListHelperClass<Customer>
        {
            public ListViewCustomers(TableHandler<Customer> collectionHandler)
                : base(collectionHandler)
            {
            }

            protected override Button GetRefreshButton()
            {
                return null;
            }

            protected override TextBox GetSearchTextBox()
            {
                return Instance.TextBoxSuche;
            }

            protected override Button GetSearchButton()
            {
                return null;
            }

            protected override WelleNexListView GetListView()
            {
                return Instance.ListViewEinzelnerKunde.ListViewCustomers;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return null;
            }

            protected override ProgressBar GetProgressBar()
            {
                return Instance.ProgressBarSearch;
            }

            protected override void InsertUpdateDelete(Customer element, ElementAction action,
                Customer oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                    {
                        // On insert the returned key becomes the customer's ID; update ignores the
                        // return and delete uses the separate Delete call.
                        element.ID = DbModel.DAL.Customer.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Update:
                    {
                        DbModel.DAL.Customer.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Delete:
                    {
                        DbModel.DAL.Customer.Delete(element);
                        break;
                    }
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Distributor helper, bound to the distributor list inside ListViewEinzelnerLieferant.
        /// </summary>
        public class ListViewDistributors : ListHelperClass<Distributor>
        {
            /// <summary>
            /// Unlike the other two helpers, this one takes no table argument and always uses
            /// StaticTables.Distributors.
            /// </summary>
            public ListViewDistributors()
                : base(DbModel.StaticTables.Distributors)
            {
            }

            protected override Button GetRefreshButton()
            {
                return null;
            }

            protected override TextBox GetSearchTextBox()
            {
                return Instance.TextBoxSuche;
            }

            protected override Button GetSearchButton()
            {
                return null;
            }

            protected override WelleNexListView GetListView()
            {
                return Instance.ListViewEinzelnerLieferant.ListViewDistributors;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return null;
            }

            protected override ProgressBar GetProgressBar()
            {
                return Instance.ProgressBarSearch;
            }

            protected override void InsertUpdateDelete(Distributor element, ElementAction action, Distributor oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                    {
                        // On insert the returned key is stored as the distributor's ID, matching
                        // the other helpers.
                        element.ID = DbModel.DAL.Distributor.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Update:
                    {
                        DbModel.DAL.Distributor.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Delete:
                    {
                        DbModel.DAL.Distributor.Delete(element);
                        break;
                    }
                    default:
                        break;
                }
            }
        }
    }
}
