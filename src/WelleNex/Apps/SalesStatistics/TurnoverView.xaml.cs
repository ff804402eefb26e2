/*
 * Builds a sales statistics view with one shared instance. Radio buttons pick a forecast, yearly,
 * monthly or daily turnover overview, and each choice asks UmsatzstatistikManager.Instance to
 * build it. Only the daily choice shows the date range and the Go button; the other choices hide
 * them again. The date pickers start on the current month, and both must hold a value before a
 * daily overview is requested.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace WelleNex.Apps.SalesStatistics
{
    /// <summary>
    /// Interaktionslogik für TurnoverView.xaml
    /// </summary>
    public partial class TurnoverView : UserControl
    {
        /// <summary>
        /// Set once by the static constructor, and the constructor is private, so this is the only
        /// instance.
        /// </summary>
        public static TurnoverView Instance { get; private set; }

        static TurnoverView()
        {
            Instance = new TurnoverView();
        }

        TurnoverView()
        {
            // Must run first, because Start and FillDropDowns use the named controls created here.
            InitializeComponent();

            Start();
            FillDropDowns();
        }

        private void Start()
        {
            BorderDatum.Visibility = Visibility.Collapsed;
            ButtonGo.Visibility = Visibility.Collapsed;
            RadioButtonPrognose.IsChecked = true;
            CheckBoxDatum.IsChecked = true;
        }

        private void FillDropDowns()
        {
            // The range covers the whole current month: in a 30-day month the start is the 1st and
            // DaysInMonth makes the end the 30th.
            DateTime vonDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            DateTime bisDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));

            DatePickerVon.Value = vonDate;
            DatePickerBis.Value = bisDate;
        }

        private void RadioButtonPrognose_Checked(object sender, EventArgs e)
        {
            BorderDatum.Visibility = Visibility.Collapsed;
            ButtonGo.Visibility = Visibility.Collapsed;

            UmsatzstatistikManager.Instance.ErstelleUmsatzPrognose();
        }

        private void RadioButtonJahr_Checked(object sender, EventArgs e)
        {
            BorderDatum.Visibility = Visibility.Collapsed;
            ButtonGo.Visibility = Visibility.Collapsed;

            UmsatzstatistikManager.Instance.CreateUmsatzJahresuebersicht();
        }

        private void RadioButtonMonat_Checked(object sender, EventArgs e)
        {
            BorderDatum.Visibility = Visibility.Collapsed;
            ButtonGo.Visibility = Visibility.Collapsed;

            UmsatzstatistikManager.Instance.CreateUmsatzMonatsuebersicht();
        }

        private void RadioButtonTag_Checked(object sender, EventArgs e)
        {
            // Nothing is shown or built while the button is not checked.
            if (RadioButtonTag.IsChecked == true)
            {
                BorderDatum.Visibility = Visibility.Visible;
                ButtonGo.Visibility = Visibility.Visible;

                // Without both dates, the overview waits until the Go button is clicked with a
                // full range.
                if (DatePickerVon.Value.HasValue && DatePickerBis.Value.HasValue)
                    UmsatzstatistikManager.Instance.CreateUmsatzTagesuebersicht((DateTime)DatePickerVon.Value, (DateTime)DatePickerBis.Value);
            }
        }

        private void ButtonGo_Click(object sender, RoutedEventArgs e)
        {
            if (RadioButtonTag.IsChecked == true && DatePickerVon.Value.HasValue && DatePickerBis.Value.HasValue)
            {
                UmsatzstatistikManager.Instance.CreateUmsatzTagesuebersicht((DateTime) DatePickerVon.Value, (DateTime) DatePickerBis.Value);
            }
        }

        private void CheckBoxDatum_Checked(object sender, RoutedEventArgs e)
        {
            // True shows GridDatum, and false or null collapses it, so the same handler can also
            // handle unchecking.
            GridDatum.Visibility = CheckBoxDatum.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
