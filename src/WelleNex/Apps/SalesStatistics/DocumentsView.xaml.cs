/*
 * Shows one shared view where the user picks a document kind and an optional date range, then asks
 * UmsatzstatistikManager.Instance to build the matching documents. The static constructor creates
 * the single instance. Its constructor first fills the date pickers with the current month and
 * then builds the default Ausgangsrechnungen list. Each radio-button handler stores its kind in
 * CheckedRb, shows ButtonGo and rebuilds at once, while ButtonGo rebuilds using the current picker
 * and checkbox state. CreateDocuments is the one place that turns CheckedRb, CheckBoxDatum and the
 * two pickers into a manager call.
 */
namespace WelleNex.Apps.SalesStatistics
{
    #region

    using System;
    using System.Windows;
    using System.Windows.Controls;

    #endregion

    public partial class DocumentsView : UserControl
    {
        /// <summary>
        /// Name of the selected radio button, used as the switch key in CreateDocuments; it must
        /// equal one of the seven case strings exactly, otherwise CreateDocuments calls nothing.
        /// </summary>
        private string CheckedRb;

        /// <summary>
        /// Runs once before the type is first used, so Instance is set before any caller reads it,
        /// and the constructor's first list build happens at that moment.
        /// </summary>
        static DocumentsView()
        {
            Instance = new DocumentsView();
        }

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before FillDropDowns writes
        /// to them, and the pickers must hold the current month before Start builds the first list
        /// from them.
        /// </summary>
        private DocumentsView()
        {
            this.InitializeComponent();
            this.FillDropDowns();
            this.Start();
        }

        /// <summary>
        /// With a private setter and a private constructor, the static constructor is the only
        /// place in this class that creates an instance.
        /// </summary>
        public static DocumentsView Instance { get; private set; }

        private void Start()
        {
            this.RadioButtonAusgangsrechnungen.IsChecked = true;
            this.CheckBoxDatum.IsChecked = true;

            // Set explicitly so that the following CreateDocuments finds a matching case, whatever
            // checking the radio button above has or has not already done.
            this.CheckedRb = "RadioButtonAusgangsrechnungen";
            this.CreateDocuments();
        }

        private void FillDropDowns()
        {
            // The first day of the current month at midnight.
            var von = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The last day of the current month, from DaysInMonth: a 30-day month gives day 30,
            // and February in a leap year gives day 29.
            var bis = new DateTime(
                DateTime.Today.Year,
                DateTime.Today.Month,
                DateTime.DaysInMonth(
                    DateTime.Today.Year,
                    DateTime.Today.Month));
            this.DatePickerVon.Value = von;
            this.DatePickerBis.Value = bis;
        }

        private void CreateDocuments()
        {
            // Each case calls the manager method for its kind with either the picker range or the
            // widest range, so the seven branches differ only in which method they call.
            switch (this.CheckedRb)
            {
                case "RadioButtonAusgangsrechnungen":
                    // IsChecked is a nullable bool, so an indeterminate (null) checkbox counts as
                    // unchecked and falls through to the unfiltered call.
                    if (this.CheckBoxDatum.IsChecked == true)
                    {
                        // An empty picker falls back to the fixed year-2000 start or to
                        // DateTime.MaxValue, so a missing bound widens the range instead of
                        // passing null.
                        UmsatzstatistikManager.Instance.CreateDokumenteAusgangsrechnungen(
                            this.DatePickerVon.Value ?? new DateTime(2000, 1, 1),
                            this.DatePickerBis.Value ?? DateTime.MaxValue);
                        break;
                    }

                    // The date filter is off, so the picker values are ignored and the fixed
                    // widest range is used.
                    UmsatzstatistikManager.Instance.CreateDokumenteAusgangsrechnungen(new DateTime(2000, 1, 1), DateTime.MaxValue);
                    break;

                case "RadioButtonAuftraege":
                    if (this.CheckBoxDatum.IsChecked == true)
                    {
                        UmsatzstatistikManager.Instance.CreateDokumenteAuftraege(
                            this.DatePickerVon.Value ?? new DateTime(2000, 1, 1),
                            this.DatePickerBis.Value ?? DateTime.MaxValue);
                        break;
                    }

                    UmsatzstatistikManager.Instance.CreateDokumenteAuftraege(new DateTime(2000, 1, 1), DateTime.MaxValue);
                    break;

                case "RadioButtonEingangsrechnungen":
                    if (this.CheckBoxDatum.IsChecked == true)
                    {
                        UmsatzstatistikManager.Instance.CreateDokumenteEingangsrechnungen(
                            this.DatePickerVon.Value ?? new DateTime(2000, 1, 1),
                            this.DatePickerBis.Value ?? DateTime.MaxValue);
                        break;
                    }

                    UmsatzstatistikManager.Instance.CreateDokumenteEingangsrechnungen(new DateTime(2000, 1, 1), DateTime.MaxValue);
                    break;

                case "RadioButtonGutschriften":
                    if (this.CheckBoxDatum.IsChecked == true)
                    {
                        UmsatzstatistikManager.Instance.CreateDokumenteGutschriften(
                            this.DatePickerVon.Value ?? new DateTime(2000, 1, 1),
                            this.DatePickerBis.Value ?? DateTime.MaxValue);
                        break;
                    }

                    UmsatzstatistikManager.Instance.CreateDokumenteGutschriften(new DateTime(2000, 1, 1), DateTime.MaxValue);
                    break;

                case "RadioButtonBestellungen":
                    if (this.CheckBoxDatum.IsChecked == true)
                    {
                        UmsatzstatistikManager.Instance.CreateDokumenteBestellungen(
                            this.DatePickerVon.Value ?? new DateTime(2000, 1, 1),
                            this.DatePickerBis.Value ?? DateTime.MaxValue);
                        break;
                    }

                    UmsatzstatistikManager.Instance.CreateDokumenteBestellungen(new DateTime(2000, 1, 1), DateTime.MaxValue);
                    break;

                case "RadioButtonAngebote":
                    if (this.CheckBoxDatum.IsChecked == true)
                    {
                        UmsatzstatistikManager.Instance.CreateDokumenteAngebote(
                            this.DatePickerVon.Value ?? new DateTime(2000, 1, 1),
                            this.DatePickerBis.Value ?? DateTime.MaxValue);
                        break;
                    }

                    UmsatzstatistikManager.Instance.CreateDokumenteAngebote(new DateTime(2000, 1, 1), DateTime.MaxValue);
                    break;

                case "RadioButtonLieferscheine":
                    if (this.CheckBoxDatum.IsChecked == true)
                    {
                        UmsatzstatistikManager.Instance.CreateDokumenteLieferscheine(
                            this.DatePickerVon.Value ?? new DateTime(2000, 1, 1),
                            this.DatePickerBis.Value ?? DateTime.MaxValue);
                        break;
                    }

                    UmsatzstatistikManager.Instance.CreateDokumenteLieferscheine(new DateTime(2000, 1, 1), DateTime.MaxValue);
                    break;
            }
        }

        /// <summary>
        /// Acts only while this button is checked, so a call with it unchecked changes nothing;
        /// once checked, it records the kind and rebuilds with the current date settings.
        /// </summary>
        private void RadioButtonAngebote_Checked(object sender, EventArgs e)
        {
            if (this.RadioButtonAngebote.IsChecked == true && RadioButtonAngebote.IsChecked == true)
            {
                this.ButtonGo.Visibility = Visibility.Visible;
                this.CheckedRb = "RadioButtonAngebote";
                this.CreateDocuments();
            }
        }

        private void RadioButtonAuftraege_Checked(object sender, EventArgs e)
        {
            if (this.RadioButtonAuftraege.IsChecked == true && RadioButtonAuftraege.IsChecked == true)
            {
                this.ButtonGo.Visibility = Visibility.Visible;
                this.CheckedRb = "RadioButtonAuftraege";
                this.CreateDocuments();
            }
        }

        private void RadioButtonLieferscheine_Checked(object sender, EventArgs e)
        {
            if (this.RadioButtonLieferscheine.IsChecked == true && RadioButtonLieferscheine.IsChecked == true)
            {
                this.ButtonGo.Visibility = Visibility.Visible;
                this.CheckedRb = "RadioButtonLieferscheine";
                this.CreateDocuments();
            }
        }

        private void RadioButtonAusgangsrechnungen_Checked(object sender, EventArgs e)
        {
            if (this.RadioButtonAusgangsrechnungen.IsChecked == true && RadioButtonAusgangsrechnungen.IsChecked == true)
            {
                this.ButtonGo.Visibility = Visibility.Visible;
                this.CheckedRb = "RadioButtonAusgangsrechnungen";
                this.CreateDocuments();
            }
        }

        private void RadioButtonEingangsrechnungen_Checked(object sender, EventArgs e)
        {
            if (this.RadioButtonEingangsrechnungen.IsChecked == true && RadioButtonEingangsrechnungen.IsChecked == true)
            {
                this.ButtonGo.Visibility = Visibility.Visible;
                this.CheckedRb = "RadioButtonEingangsrechnungen";
                this.CreateDocuments();
            }
        }

        private void RadioButtonGutschriften_Checked(object sender, EventArgs e)
        {
            if (this.RadioButtonGutschriften.IsChecked == true && RadioButtonGutschriften.IsChecked == true)
            {
                this.ButtonGo.Visibility = Visibility.Visible;
                this.CheckedRb = "RadioButtonGutschriften";
                this.CreateDocuments();
            }
        }

        private void RadioButtonBestellungen_Checked(object sender, EventArgs e)
        {
            if (this.RadioButtonBestellungen.IsChecked == true && RadioButtonBestellungen.IsChecked == true)
            {
                this.ButtonGo.Visibility = Visibility.Visible;
                this.CheckedRb = "RadioButtonBestellungen";
                this.CreateDocuments();
            }
        }

        /// <summary>
        /// Only shows or hides the date inputs and does not rebuild; the new filter state takes
        /// effect on the next CreateDocuments, from ButtonGo or a radio-button change.
        /// </summary>
        private void CheckBoxDatum_Checked(object sender, RoutedEventArgs e)
        {
            this.GridDatum.Visibility = this.CheckBoxDatum.IsChecked == true
                                            ? Visibility.Visible
                                            : Visibility.Collapsed;
        }

        /// <summary>
        /// Needed after editing the dates or toggling CheckBoxDatum, because those changes do not
        /// trigger a rebuild on their own; it reuses the kind stored in CheckedRb.
        /// </summary>
        private void ButtonGo_Click(object sender, EventArgs e)
        {
            this.CreateDocuments();
        }
    }
}
