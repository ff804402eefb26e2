/*
 * Drives a sales-statistics product screen built as a single shared instance: four radio buttons
 * choose a report mode, recorded by name in CheckedRb, and CreateProducts turns that mode plus the
 * count box, selected product, group text and optional date range into one call on
 * UmsatzstatistikManager.Instance. A nested list helper ties the product table to this view's
 * search box, product list and progress bar, and writes product inserts, updates and deletes
 * through the data layer. Because the helper's getters read ProductsView.Instance, the static
 * constructor creates the view before calling Load. A second window class, UvaSettingsView, is
 * likewise a single instance created once.
 */
namespace WelleNex.Apps.SalesStatistics
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using WelleNex._Resources.Languages;

    public partial class ProductsView : UserControl
    {
        /// <summary>
        /// Name of the mode radio button that was last checked; CreateProducts matches these exact
        /// strings, so a renamed value would silently run no report.
        /// </summary>
        private string CheckedRb;

        /// <summary>
        /// Order matters: the helper exists before the view is built, and Load runs only after
        /// Instance is assigned, since the helper's getters dereference Instance to reach its
        /// controls.
        /// </summary>
        static ProductsView()
        {
            ProductsHelper = new ListViewProducts();
            Instance = new ProductsView();
            ProductsHelper.Load();
        }

        /// <summary>
        /// Date pickers are filled before Start so the month range is already in place when the
        /// first report is built.
        /// </summary>
        private ProductsView()
        {
            InitializeComponent();
            FillDropDowns();
            this.Start();
        }

        /// <summary>
        /// Passes through to the manager's selected product; setting it also enables ButtonGo only
        /// for a non-null product.
        /// </summary>
        private WelleNex.DbModel.TableDescription.Product SelectedProduct
        {
            get
            {
                return UmsatzstatistikManager.Instance.SelectedProduct;
            }

            set
            {
                this.ButtonGo.IsEnabled = !(value == null);
                UmsatzstatistikManager.Instance.SelectedProduct = value;
            }
        }

        public static ListViewProducts ProductsHelper { get; set; }

        public static ProductsView Instance { get; private set; }

        /// <summary>
        /// CheckedRb is set directly, so the first CreateProducts call always runs the top-articles
        /// mode.
        /// </summary>
        private void Start()
        {
            this.BorderArtikel.Visibility = Visibility.Collapsed;
            this.BorderDatum.Visibility = Visibility.Collapsed;
            this.GridDatum.Visibility = Visibility.Collapsed;
            this.RadioButtonTop.IsChecked = true;
            this.CheckedRb = "RadioButtonTop";
            this.CreateProducts();
        }

        private void FillDropDowns()
        {
            // Covers the whole current month: in a 30-day month the pickers span day 1 to day 30,
            // and DaysInMonth makes February of a leap year end on day 29.
            DateTime firstOfThisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DateTime endOfMonthDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));

            this.DatePickerVon.Value = firstOfThisMonth;
            this.DatePickerBis.Value = endOfMonthDate;
        }

        /// <summary>
        /// The other three mode buttons are unchecked here, while the other handlers only uncheck
        /// RadioButtonTop; ButtonGo's visibility is left as it was.
        /// </summary>
        private void RadioButtonTop_Checked(object sender, EventArgs e)
        {
            this.BorderArtikel.Visibility = Visibility.Collapsed;
            this.BorderArtikelGruppe.Visibility = Visibility.Collapsed;
            this.BorderDatum.Visibility = Visibility.Collapsed;

            this.RadioButtonEinzelnerArtikel.IsChecked = false;
            this.RadioButtonArtikelProGruppe.IsChecked = false;
            this.RadioButtonArtikelGruppeSummiert.IsChecked = false;

            this.CheckedRb = "RadioButtonTop";
            this.CreateProducts();
        }

        /// <summary>
        /// Single-product mode shows the product list and date panel and hides the group panel.
        /// </summary>
        private void RadioButtonEinzelnerArtikel_Checked(object sender, EventArgs e)
        {
            this.BorderArtikelGruppe.Visibility = Visibility.Collapsed;
            this.BorderArtikel.Visibility = Visibility.Visible;
            this.BorderDatum.Visibility = Visibility.Visible;
            this.ButtonGo.Visibility = Visibility.Visible;
            this.RadioButtonTop.IsChecked = false;

            this.CheckedRb = "RadioButtonEinzelnerArtikel";
            this.CreateProducts();
        }

        /// <summary>
        /// This handler and RadioButtonArtikelProGruppe_Checked set up the same panels and differ
        /// only in the mode name that selects the manager call.
        /// </summary>
        private void RadioButtonArtikelGruppeSummiert_Checked(object sender, EventArgs e)
        {
            this.BorderArtikelGruppe.Visibility = Visibility.Visible;
            this.BorderArtikel.Visibility = Visibility.Collapsed;
            this.BorderDatum.Visibility = Visibility.Visible;
            this.ButtonGo.Visibility = Visibility.Visible;
            this.RadioButtonTop.IsChecked = false;

            this.CheckedRb = "RadioButtonArtikelGruppeSummiert";
            this.CreateProducts();
        }

        private void RadioButtonArtikelProGruppe_Checked(object sender, EventArgs e)
        {
            this.BorderArtikelGruppe.Visibility = Visibility.Visible;
            this.BorderArtikel.Visibility = Visibility.Collapsed;
            this.BorderDatum.Visibility = Visibility.Visible;
            this.ButtonGo.Visibility = Visibility.Visible;
            this.RadioButtonTop.IsChecked = false;

            this.CheckedRb = "RadioButtonArtikelProGruppe";
            this.CreateProducts();
        }

        private void CheckBoxDatum_Checked(object sender, EventArgs e)
        {
            // GetValueOrDefault treats an indeterminate (null) check state as unchecked, so the
            // date grid stays collapsed.
            this.GridDatum.Visibility = this.CheckBoxDatum.IsChecked.GetValueOrDefault() ? Visibility.Visible : Visibility.Collapsed;
        }

        private void TextBoxBestenArtikel_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Return triggers a rebuild, and it runs whichever mode is current, not just the
            // top-articles mode.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                this.CreateProducts();
            }
        }

        private void ButtonGo_Click(object sender, RoutedEventArgs e)
        {
            this.CreateProducts();
        }

        private void CreateProducts()
        {
            switch (this.CheckedRb)
            {
                case "RadioButtonTop":
                    // TryParse only validates the text; the value is parsed again with
                    // Convert.ToInt32 below.
                    int intTemp = 0;
                    if (int.TryParse(this.TextBoxBestenArtikel.Text, out intTemp))
                    {
                        if (this.CheckBoxDatum.IsChecked.Value)
                        {
                            // A count of 0 is raised to 1, so "0" asks for one article and "10"
                            // for ten; negative numbers pass through unchanged, and no date range
                            // is passed in this mode.
                            UmsatzstatistikManager.Instance.ErstelleBesteArtikel(Convert.ToInt32(this.TextBoxBestenArtikel.Text) == 0 ? 1 : Convert.ToInt32(this.TextBoxBestenArtikel.Text));
                            break;
                        }

                        UmsatzstatistikManager.Instance.ErstelleBesteArtikel(Convert.ToInt32(this.TextBoxBestenArtikel.Text) == 0 ? 1 : Convert.ToInt32(this.TextBoxBestenArtikel.Text));
                        break;
                    }
                    
                    // Reached for empty or non-numeric text, such as "abc"; no report is built.
                    MessageBox.Show(Strings.SIE_HABEN_VERSUCHT_ZEICHEN_IN_EIN_ZAHLENFELD_EINZUGEBEN);                    
                    break;

                case "RadioButtonEinzelnerArtikel":
                    // The dated overload is used only when the checkbox is on and both pickers
                    // hold a value; otherwise the undated overload runs, and with no product
                    // selected neither does.
                    if (this.CheckBoxDatum.IsChecked.Value && this.DatePickerVon.Value.HasValue && this.DatePickerBis.Value.HasValue)
                    {
                        if (this.ListViewArtikel.SelectedItem != null)
                        {
                            UmsatzstatistikManager.Instance.ErstelleEinzelArtikel(this.DatePickerVon.Value.Value, this.DatePickerBis.Value.Value, this.ListViewArtikel.SelectedItem);
                        }
                    }
                    else
                    {
                        if (this.ListViewArtikel.SelectedItem != null)
                        {
                            UmsatzstatistikManager.Instance.ErstelleEinzelArtikel(this.ListViewArtikel.SelectedItem);
                        }
                    }

                    break;

                case "RadioButtonArtikelGruppeSummiert":
                    // The group combo text is passed as typed, including an empty string.
                    if (this.CheckBoxDatum.IsChecked.Value && this.DatePickerVon.Value.HasValue && this.DatePickerBis.Value.HasValue)
                    {
                        UmsatzstatistikManager.Instance.ErstelleGruppeArtikel(this.ComboBoxGruppe.Text, this.DatePickerVon.Value.Value, this.DatePickerBis.Value.Value);
                    }
                    else
                    {
                        UmsatzstatistikManager.Instance.ErstelleGruppeArtikel(this.ComboBoxGruppe.Text);
                    }

                    break;

                case "RadioButtonArtikelProGruppe":
                    if (this.CheckBoxDatum.IsChecked.Value && this.DatePickerVon.Value.HasValue && this.DatePickerBis.Value.HasValue)
                    {
                        UmsatzstatistikManager.Instance.ErstelleArtikelProGruppe(this.ComboBoxGruppe.Text, this.DatePickerVon.Value.Value, this.DatePickerBis.Value.Value);
                    }
                    else
                    {
                        UmsatzstatistikManager.Instance.ErstelleArtikelProGruppe(this.ComboBoxGruppe.Text);
                    }

                    break;
            }
        }

        /// <summary>
        /// Supplies the product table and the view's controls to the generic list helper base.
        /// </summary>
        public class ListViewProducts : WelleNex.Extensions.Lists.ListHelperClass<WelleNex.DbModel.TableDescription.Product>
        {
            public ListViewProducts() :
                base(WelleNex.DbModel.StaticTables.Products)
            {
            }

            /// <summary>
            /// Null results mean no refresh button, search button or counter is supplied to the
            /// base class.
            /// </summary>
            protected override Button GetRefreshButton()
            {
                return null;
            }

            protected override TextBox GetSearchTextBox()
            {
                // Depends on ProductsView.Instance already existing; calling it before the static
                // constructor has assigned Instance would dereference null.
                return ProductsView.Instance.TextBoxSucheArtikel;
            }

            protected override Button GetSearchButton()
            {
                return null;
            }

            protected override Extensions.Lists.WelleNexListView GetListView()
            {
                return ProductsView.Instance.ListViewArtikel.ListViewProdukte;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return null;
            }

            protected override System.Windows.Controls.ProgressBar GetProgressBar()
            {
                return ProductsView.Instance.ProgressBarSearch;
            }

            /// <summary>
            /// Persists one product change according to action; other action values do nothing.
            /// </summary>
            protected override void InsertUpdateDelete(WelleNex.DbModel.TableDescription.Product element, WelleNex.Extensions.Lists.ElementAction action, WelleNex.DbModel.TableDescription.Product oldElement = null)
            {
                switch (action)
                {
                    case Extensions.Lists.ElementAction.Insert:
                        // On insert the returned key is written back into element so the listed
                        // item carries its new ID.
                        element.ID = WelleNex.DbModel.DAL.Product.UpdateInsertDelete(element);
                        break;

                    case Extensions.Lists.ElementAction.Update:
                        WelleNex.DbModel.DAL.Product.UpdateInsertDelete(element);
                        break;

                    case Extensions.Lists.ElementAction.Delete:
                        WelleNex.DbModel.DAL.Product.Delete(element);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Interaction logic for UvaSettingsView.xaml
    /// </summary>
    public partial class UvaSettingsView : WelleNex.Extensions.WellenexWindow
    {
        /// <summary>
        /// Built once on first use of the type; the private constructor means Instance is the only
        /// way to reach the window.
        /// </summary>
        static UvaSettingsView()
        {
            Instance = new UvaSettingsView();
        }

        private UvaSettingsView()
        {
            InitializeComponent();
        }

        public static UvaSettingsView Instance { get; private set; }
    }
}
