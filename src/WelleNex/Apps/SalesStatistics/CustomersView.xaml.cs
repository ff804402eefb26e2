/*
 * Shows a singleton customer sales-statistics view in which the checked radio button picks one of
 * four report kinds, and an optional date range narrows it. The radio handlers, the Go button and
 * Enter in the count box all route through CreateCustomers, which reads the shared _checkedRb
 * string and calls the matching UmsatzstatistikManager method. The nested ListViewCustomers links
 * the customer table to this view's search box, list and progress bar, and reaches those controls
 * through the static Instance.
 */
using System;
using System.Windows;
using System.Windows.Input;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;
using WelleNex._Resources.Languages;

namespace WelleNex.Apps.SalesStatistics
{
    public partial class CustomersView
    {
        /// <summary>
        /// Private, so the only instance is the one the static constructor stores in Instance;
        /// Start runs before FillDropDowns, but neither depends on the other.
        /// </summary>
        private CustomersView()
        {
            InitializeComponent();
            Start();
            FillDropDowns();
        }

        /// <summary>
        /// Holds the Name of the active radio button; CreateCustomers switches on it, so each value
        /// must match a control name exactly.
        /// </summary>
        private string _checkedRb;

        /// <summary>
        /// The order is required: Load runs only after Instance is assigned, because
        /// ListViewCustomers resolves its search box, list view and progress bar through Instance.
        /// </summary>
        static CustomersView()
        {
            CustomersHelper = new ListViewCustomers(StaticTables.Customers);
            Instance = new CustomersView();
            CustomersHelper.Load();
        }

        public static ListViewCustomers CustomersHelper { get; set; }
        public static CustomersView Instance { get; private set; }

        /// <summary>
        /// Starts with every option panel and the Go button hidden and records the top-customers
        /// mode as selected.
        /// </summary>
        private void Start()
        {
            BorderSelectCustomer.Visibility = Visibility.Hidden;
            BorderKundenGruppe.Visibility = Visibility.Hidden;
            BorderDatum.Visibility = Visibility.Hidden;
            GridDatum.Visibility = Visibility.Hidden;
            ButtonGo.Visibility = Visibility.Hidden;

            RadioButtonTop.IsChecked = true;
            _checkedRb = "RadioButtonTop";
        }

        /// <summary>
        /// Presets the range to the current month, e.g. on any day in April it gives April 1 to
        /// April 30, using DaysInMonth so February gets 28 or 29.
        /// </summary>
        private void FillDropDowns()
        {
            var tmpVon = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var tmpBis = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
            DatePickerVon.Value = tmpVon;
            DatePickerBis.Value = tmpBis;
        }

        /// <summary>
        /// Builds the report for the selected mode; in every mode, if the date box is checked but
        /// either date is empty, or if a needed customer selection is missing, nothing is called
        /// and no message appears.
        /// </summary>
        private void CreateCustomers()
        {
            int tmpTest;
            switch (_checkedRb)
            {
                case "RadioButtonTop":
                    // Only the top-customers count is parsed; a non-numeric entry shows a message
                    // instead of running a report.
                    if (Int32.TryParse(TextBoxBestenKunden.Text, out tmpTest))
                    {
                        if (CheckBoxDatum.IsChecked != null && CheckBoxDatum.IsChecked.Value)
                        {
                            // A count of 0 is raised to 1, e.g. "0" asks for the single best
                            // customer, while "5" passes 5 unchanged.
                            if (DatePickerVon.Value != null && DatePickerBis.Value != null)
                                UmsatzstatistikManager.Instance.ErstelleBesteKunden(Convert.ToInt32(TextBoxBestenKunden.Text)==0?1: Convert.ToInt32(TextBoxBestenKunden.Text), DatePickerVon.Value.Value, DatePickerBis.Value.Value);
                        }
                        else
                            UmsatzstatistikManager.Instance.ErstelleBesteKunden(Convert.ToInt32(TextBoxBestenKunden.Text) == 0 ? 1 : Convert.ToInt32(TextBoxBestenKunden.Text));
                    }
                    else
                        MessageBox.Show(Strings.SIE_HABEN_VERSUCHT_ZEICHEN_IN_EIN_ZAHLENFELD_EINZUGEBEN);
                    break;
                // Needs a selected customer in both the dated and undated forms.
                case "RadioButtonEinzelnerKunde":
                    if (CheckBoxDatum.IsChecked != null && CheckBoxDatum.IsChecked.Value)
                    {
                        if (ListViewEinzelnerKunde.SelectedItem != null && DatePickerVon.Value != null && DatePickerBis.Value != null)
                            UmsatzstatistikManager.Instance.ErstelleEinzelKunde(DatePickerVon.Value.Value, DatePickerBis.Value.Value, ListViewEinzelnerKunde.SelectedItem);
                    }
                    else if (ListViewEinzelnerKunde.SelectedItem != null)
                        UmsatzstatistikManager.Instance.ErstelleEinzelKunde(ListViewEinzelnerKunde.SelectedItem);
                    break;
				// A group is optional: when the combo text is null, an empty string is passed as
				// the group instead.
				case "RadioButtonKundenGruppe":
					if (CheckBoxDatum.IsChecked != null && CheckBoxDatum.IsChecked.Value)
                    {
                        if (ComboBoxGruppe.Text != null)
                        {
                            if (DatePickerVon.Value != null && DatePickerBis.Value != null)
							    UmsatzstatistikManager.Instance.ErstelleGruppeKunde(DatePickerVon.Value.Value, DatePickerBis.Value.Value, ComboBoxGruppe.Text);
                        }
                        else if (DatePickerVon.Value != null && DatePickerBis.Value != null)
                            UmsatzstatistikManager.Instance.ErstelleGruppeKunde(DatePickerVon.Value.Value, DatePickerBis.Value.Value, "");
                    }
                    else if (ComboBoxGruppe.Text != null)
                        UmsatzstatistikManager.Instance.ErstelleGruppeKunde(ComboBoxGruppe.Text);
                    else
                        UmsatzstatistikManager.Instance.ErstelleGruppeKunde("");
					break;
				// Uses the same customer list and the same date rules as the single-customer mode,
				// but calls the per-article report.
				case "RadioButtonArtikelProKunde":
					if (CheckBoxDatum.IsChecked != null && CheckBoxDatum.IsChecked.Value)
                    {
						if (ListViewEinzelnerKunde.SelectedItem != null && DatePickerBis.Value != null && DatePickerVon.Value != null)
							UmsatzstatistikManager.Instance.ErstelleArtikelProKunde(DatePickerVon.Value.Value, DatePickerBis.Value.Value, ListViewEinzelnerKunde.SelectedItem);
                    }
					else if (ListViewEinzelnerKunde.SelectedItem != null)
						UmsatzstatistikManager.Instance.ErstelleArtikelProKunde(ListViewEinzelnerKunde.SelectedItem);
					break;
			}
        }

        /// <summary>
        /// Unchecks the other three options by hand and hides both the customer and group panels;
        /// it then records the mode and runs the report at once.
        /// </summary>
        private void RadioButtonTop_Checked(object sender, EventArgs e)
        {
            BorderSelectCustomer.Visibility = Visibility.Hidden;
            BorderKundenGruppe.Visibility = Visibility.Hidden;
            BorderDatum.Visibility = Visibility.Visible;
            ButtonGo.Visibility = Visibility.Visible;

            RadioButtonEinzelnerKunde.IsChecked = false;
            RadioButtonKundenGruppe.IsChecked = false;
            RadioButtonArtikelProKunde.IsChecked = false;

            _checkedRb = RadioButtonTop.Name;

            CreateCustomers();
        }

        /// <summary>
        /// Shows the customer picker, unchecks only the top option, and then runs the report right
        /// away with whatever is selected.
        /// </summary>
        private void RadioButtonEinzelnerKunde_Checked(object sender, EventArgs e)
        {
            BorderSelectCustomer.Visibility = Visibility.Visible;
			BorderKundenGruppe.Visibility = Visibility.Hidden;
            BorderDatum.Visibility = Visibility.Visible;
            ButtonGo.Visibility = Visibility.Visible;

            RadioButtonTop.IsChecked = false;

            _checkedRb = RadioButtonEinzelnerKunde.Name;

            CreateCustomers();
        }

        /// <summary>
        /// Shows the group panel in place of the customer picker; it unchecks only the top option
        /// and then runs the report.
        /// </summary>
        private void RadioButtonKundenGruppe_Checked(object sender, EventArgs e)
        {
            BorderSelectCustomer.Visibility = Visibility.Hidden;
            BorderKundenGruppe.Visibility = Visibility.Visible;
            BorderDatum.Visibility = Visibility.Visible;
            ButtonGo.Visibility = Visibility.Visible;

            RadioButtonTop.IsChecked = false;

            _checkedRb = RadioButtonKundenGruppe.Name;

            CreateCustomers();
        }

        /// <summary>
        /// Shares the customer picker with the single-customer mode, because both read
        /// ListViewEinzelnerKunde.SelectedItem.
        /// </summary>
        private void RadioButtonArtikelProKunde_Checked(object sender, EventArgs e)
        {
            BorderSelectCustomer.Visibility = Visibility.Visible;
            BorderKundenGruppe.Visibility = Visibility.Hidden;
            BorderDatum.Visibility = Visibility.Visible;
            ButtonGo.Visibility = Visibility.Visible;

            RadioButtonTop.IsChecked = false;

            _checkedRb = RadioButtonArtikelProKunde.Name;

            CreateCustomers();
        }

        /// <summary>
        /// Collapses the date grid when unchecked, unlike Start, which only hides it; a null
        /// IsChecked counts as unchecked.
        /// </summary>
        private void CheckBoxDatum_Checked(object sender, EventArgs e)
        {
            GridDatum.Visibility = CheckBoxDatum.IsChecked != null && CheckBoxDatum.IsChecked.Value ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Reruns the report for the current mode, e.g. after the dates or the selection change.
        /// </summary>
        private void ButtonGo_Click(object sender, RoutedEventArgs e)
        {
            CreateCustomers();
        }

        /// <summary>
        /// Enter in the count box runs the report, so there is no need to press Go.
        /// </summary>
        private void TextBoxBestenKunden_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                CreateCustomers();
        }
    }

    public partial class CustomersView
    {
        /// <summary>
        /// Supplies ListHelperClass with this view's controls; the null returns mean there is no
        /// refresh button, search button or counter for the base class to use.
        /// </summary>
        public class ListViewCustomers : ListHelperClass<Customer>
        {
            public ListViewCustomers(TableHandler<Customer> collectionHandler) : base(collectionHandler) { }

            protected override System.Windows.Controls.Button GetRefreshButton()
            {
                return null;
            }

            protected override System.Windows.Controls.TextBox GetSearchTextBox()
            {
                return Instance.TextBoxSucheKunden;
            }

            protected override System.Windows.Controls.Button GetSearchButton()
            {
                return null;
            }

            protected override WelleNexListView GetListView()
            {
                return Instance.ListViewEinzelnerKunde.ListViewCustomers;
            }

            protected override System.Windows.Controls.TextBlock GetCounterTextBlock()
            {
                return null;
            }

            protected override System.Windows.Controls.ProgressBar GetProgressBar()
            {
                return Instance.ProgressBarSearch;
            }

            /// <summary>
            /// On insert, the value returned by UpdateInsertDelete is written back as the new
            /// customer's ID; on update, the same call is made and its return value is ignored.
            /// </summary>
            protected override void InsertUpdateDelete(Customer element, ElementAction action, Customer oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                        element.ID = DbModel.DAL.Customer.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Update:
                        DbModel.DAL.Customer.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Delete:
                        DbModel.DAL.Customer.Delete(element);
                        break;
                }
            }

        }
    }
}
