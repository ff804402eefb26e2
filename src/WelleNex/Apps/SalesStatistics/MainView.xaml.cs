/*
 * Shows sales statistics reports in an embedded List & Label preview and switches a central
 * content area between statistics sub-views. The navigation buttons swap the content, and the
 * button of the active view is disabled. Each Erstelle* method builds a DataSet from copies of
 * UmsatzstatistikManager tables, adds report variables, and passes both to SchedulePrintJob.
 * StartPrintJob renders that job into ThePreview through the shared ListLabel instance _ll,
 * keeping only the most recent job that arrives while a print is running. Export, print and design
 * actions then work on whatever project file and data the last print left in _ll. The window is a
 * singleton built by the static constructor, and closing it only hides it.
 */
using combit.ListLabel19;
using WelleNex.Extensions;
using WelleNex.FileUtility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Automation;
using Control = System.Windows.Controls.Control;
using Settings = WelleNex.Einstellungen.Settings;

namespace WelleNex.Apps.SalesStatistics
{
    /// <summary>
    /// Interaktionslogik für MainView.xaml
    /// </summary>
    public partial class MainView : WellenexWindow
    {
        #region ListLabel

        /// <summary>
        /// Created in the constructor after InitializeComponent, because it binds to ThePreview.
        /// Every print, export and design path shares it, so its DataSource, Variables and
        /// AutoProjectFile carry over from the last job that StartPrintJob set up.
        /// </summary>
        readonly ListLabel _ll;
        /// <summary>
        /// Built only once in the constructor as the date in yyyy-MM-dd form followed by
        /// "_Umsatzstatistik". Exports therefore carry the date on which the window was created.
        /// </summary>
        private string FileName { get; set; }

        private DataSet _dsKunden;
        /// <summary>
        /// Every read builds a new DataSet from fresh copies of three manager tables, so each
        /// report gets a snapshot and the backing field is overwritten each time. A DataTable can
        /// belong to only one DataSet, and copying keeps the manager's own tables out of this one.
        /// </summary>
        private DataSet DsKunden
        {
            get
            {
                _dsKunden = new DataSet();
                _dsKunden.Tables.Add(UmsatzstatistikManager.Instance.KundenDieBesten.Copy());
                _dsKunden.Tables.Add(UmsatzstatistikManager.Instance.Kunden.Copy());
                _dsKunden.Tables.Add(UmsatzstatistikManager.Instance.ArtikelProKunde.Copy());
                return _dsKunden;
            }
        }

        private DataSet _dsProdukte;
        /// <summary>
        /// Same snapshot pattern as DsKunden: each read yields a new DataSet holding copies of the
        /// two product tables.
        /// </summary>
        private DataSet DsProdukte
        {
            get
            {
                _dsProdukte = new DataSet();
                _dsProdukte.Tables.Add(UmsatzstatistikManager.Instance.ArtikelDieBesten.Copy());
                _dsProdukte.Tables.Add(UmsatzstatistikManager.Instance.Artikel.Copy());
                return _dsProdukte;
            }
        }

        private DataSet _dsZahlungen;
        /// <summary>
        /// Same snapshot pattern as DsKunden: each read yields a new DataSet holding copies of the
        /// three payment tables.
        /// </summary>
        private DataSet DsZahlungen
        {
            get
            {
                _dsZahlungen = new DataSet();
                _dsZahlungen.Tables.Add(UmsatzstatistikManager.Instance.ZahlungenOffenePosten.Copy());
                _dsZahlungen.Tables.Add(UmsatzstatistikManager.Instance.ZahlungenEingaenge.Copy());
                _dsZahlungen.Tables.Add(UmsatzstatistikManager.Instance.ZahlungenAusgaenge.Copy());
                return _dsZahlungen;
            }
        }

        /// <summary>
        /// A pending report request. Each Variables tuple is name, value and field type, passed
        /// unchanged to _ll.Variables.Add in StartPrintJob.
        /// </summary>
        private class PrintJob
        {
            public object DataSource;
            public string ReportFile;
            public IEnumerable<Tuple<string, string, LlFieldType>> Variables;
        }

        /// <summary>
        /// Holds at most one waiting job, and each new schedule call replaces it. If jobs B and C
        /// are both scheduled while A prints, only C runs after A.
        /// </summary>
        private PrintJob _nextPrintJob;
        /// <summary>
        /// True while StartPrintJob is running. While it is set, SchedulePrintJob only stores the
        /// job and does not start a nested print.
        /// </summary>
        private bool _printing;

        /// <summary>
        /// Removes a set of actions from the List &amp; Label designer, including open, new,
        /// save-as, export and the file menu. This keeps users editing only the project that
        /// StartPrintJob selected. It also turns off the preview the designer would otherwise show
        /// after printing.
        /// </summary>
        private void DesignerEinschraenken()
        {
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Edit);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Open);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Menu_File);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.SaveAs);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Menu_EditSelectAll);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Shortcut_EditClearSelection);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.New);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Shortcut_EditSelectAll);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Menu_View_Other_ZoomIn);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Menu_File_Export);
            _ll.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Menu_Tools_ProgramStartUp);
            _ll.Core.LlSetOption(LlOption.Designer_Preview_ShowAfterPrint, 0);
        }

        /// <summary>
        /// Sets the listed preview toolbar buttons to their default state, then tints the preview
        /// background by theme name. The theme check is exact, case-sensitive string equality, so
        /// an unlisted theme leaves the background as it is.
        /// </summary>
        private void VorschauEinschraenken()
        {
            ThePreview.ToolbarButtons.Exit = LlButtonState.Default;
            ThePreview.ToolbarButtons.NextFile = LlButtonState.Default;
            ThePreview.ToolbarButtons.PreviousFile = LlButtonState.Default;
            ThePreview.ToolbarButtons.PrintAllPages = LlButtonState.Default;
            ThePreview.ToolbarButtons.PrintCurrentPage = LlButtonState.Default;
            ThePreview.ToolbarButtons.PrintToFax = LlButtonState.Default;
            ThePreview.ToolbarButtons.SaveAs = LlButtonState.Default;
            ThePreview.ToolbarButtons.SearchNext = LlButtonState.Default;
            ThePreview.ToolbarButtons.SearchOptions = LlButtonState.Default;
            ThePreview.ToolbarButtons.SearchStart = LlButtonState.Default;
            ThePreview.ToolbarButtons.SearchText = LlButtonState.Default;
            ThePreview.ToolbarButtons.SendTo = LlButtonState.Default;
            ThePreview.ToolbarButtons.SlideshowMode = LlButtonState.Default;
            if (Settings.Instance.ThemeSelected == "Blue")
            {
                ThePreview.BackColor = System.Drawing.ColorTranslator.FromHtml("#d0dcff");
            }

            if (Settings.Instance.ThemeSelected == "Pink")
            {
                ThePreview.BackColor = System.Drawing.ColorTranslator.FromHtml("#E667AF");
            }

            if (Settings.Instance.ThemeSelected == "Orange")
            {
                ThePreview.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffcc79");
            }

            if (Settings.Instance.ThemeSelected == "Green")
            {
                ThePreview.BackColor = System.Drawing.ColorTranslator.FromHtml("#62DA97");
            }

            if (Settings.Instance.ThemeSelected == "Black")
            {
                ThePreview.BackColor = System.Drawing.ColorTranslator.FromHtml("#7E7E7E");
            }
        }

        #endregion ListLabel

        #region Properties

        /// <summary>
        /// Get das Singleton Object dieser Klasse (DIP)
        /// </summary>
        public static MainView Instance { get; private set; }

        #endregion Properties

        #region T MainView

        /// <summary>
        /// Runs once, the first time the class is used, and builds the one window instance on that
        /// thread. A WPF window must be created on an STA thread.
        /// </summary>
        static MainView()
        {
            Instance = new MainView();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private MainView()
        {
            // In the designer the constructor stops here, before InitializeComponent, so the
            // controls and _ll stay unset.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            FileName = string.Format("{0:yyyy-MM-dd}", DateTime.Today) + "_Umsatzstatistik";
            InitializeComponent();

            // Turnover is the initial view, so its button starts disabled.
            Start();

            // Binding PreviewControl makes Print render into the embedded ThePreview instead of a
            // separate window. The two Auto* flags suppress the file-selection and print-options
            // dialogs.
            _ll = new ListLabel
            {
                PreviewControl = ThePreview,
                AutoShowSelectFile = false,
                AutoShowPrintOptions = false,
                LicensingInfo = "YOUR_LL_LICENSING_INFO",
                Language = LlLanguage.German
            };

            // Both helpers need _ll and ThePreview, so they must run after the ListLabel instance
            // exists.
            VorschauEinschraenken();
            DesignerEinschraenken();

            // Initialize Turnover-View
            TurnoverView.Instance.RadioButtonPrognose.IsChecked = true;
        }

        /// <summary>
        /// Start applikation, select turnover-view
        /// </summary>
        private void Start()
        {
            ButtonTurnover.IsEnabled = false;
        }

        /// <summary>
        /// Switch view
        /// </summary>
        /// <param name="view"></param>
        public void SwitchContent(string view = "TurnoverView")
        {
            // A name that matches no case leaves the current content unchanged. The views are
            // singletons, so their state survives switching away and back.
            switch (view)
            {
                case "CustomersView":
                    ContentControlCentral.Content = CustomersView.Instance;
                    break;

                case "DocumentsView":
                    ContentControlCentral.Content = DocumentsView.Instance;
                    break;

                case "PaymentsView":
                    ContentControlCentral.Content = PaymentsView.Instance;
                    break;

                case "ProductsView":
                    ContentControlCentral.Content = ProductsView.Instance;
                    break;

                case "TurnoverView":
                    ContentControlCentral.Content = TurnoverView.Instance;
                    break;

                case "UvaView":
                    ContentControlCentral.Content = UvaView.Instance;
                    break;
            }
        }

        /// <summary>
        /// Export Methode
        /// </summary>
        /// <param name="exp"></param>
        private void Export(ExportConfiguration exp)
        {
            try
            {
                // When IsKbOnline is set, the relative file name becomes a path inside the
                // temporary reports folder, and the folder is created if missing. Otherwise
                // exp.Path stays the bare file name the caller passed.
                if (CommonCode.IsKbOnline)
                {
                    // Wenn KB Online wird der Report im Tempordner gespeichert
                    exp.Path = Path.Combine(Paths.ReportsTempOrdner.AbsoluterPfad, exp.Path);
                    if (!Directory.Exists(Paths.ReportsTempOrdner.AbsoluterPfad))
                    {
                        Directory.CreateDirectory(Paths.ReportsTempOrdner.AbsoluterPfad);
                    }
                }
                // This XLS export option is set before every export, including PDF, and only
                // affects the XLS target.
                _ll.Core.LlXSetParameter(LlExtensionType.Export, "XLS", "XLS.ConvertNumeric", "0");
                _ll.Export(exp);
            }
            catch (ListLabelException ex)
            {
                // A user cancel is silent and other List & Label errors are shown in a message
                // box. Exceptions of any other type leave this method, and the finally block still
                // runs.
                if (ex.GetType() != typeof(LL_User_Aborted_Exception)) MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs even when the export failed or was cancelled. It reprints the current
                // project modally into the embedded preview without a progress box, so the preview
                // shows the report again afterwards.
                _ll.Print(LlProject.List, _ll.AutoProjectFile, false, LlPrintMode.DisplayModal | LlPrintMode.PreferEmbedded, LlBoxType.None);
            }
        }

        #region Events

        /// <summary>
        /// Event IsVisibleChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainView_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Each time the window becomes visible it behaves as if Turnover was clicked: the
            // turnover view is selected and the forecast report is rebuilt.
            if ((bool)e.NewValue)
                ButtonTurnover_Click(null, null);
        }

        /// <summary>
        /// Event ButtonClose_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Das Fenster ist ein Singleton: Schließen versteckt es, damit es wieder geöffnet werden kann
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling keeps the window object alive, so Instance can be shown again.
            // ButtonClose_Click also ends up here.
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Event ButtonCustomers_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void ButtonCustomers_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            // Each navigation handler follows the same rule: switch content, disable the button of
            // the view just shown, and enable the other four.
            SwitchContent("CustomersView");
            ButtonCustomers.IsEnabled = false;
            ButtonDocuments.IsEnabled = true;
            ButtonPayments.IsEnabled = true;
            ButtonProducts.IsEnabled = true;
            ButtonTurnover.IsEnabled = true;
        }

        /// <summary>
        /// Event ButtonDocuments_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void ButtonDocuments_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            SwitchContent("DocumentsView");
            ButtonCustomers.IsEnabled = true;
            ButtonDocuments.IsEnabled = false;
            ButtonPayments.IsEnabled = true;
            ButtonProducts.IsEnabled = true;
            ButtonTurnover.IsEnabled = true;
        }

        /// <summary>
        /// Event ButtonPayments_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void ButtonPayments_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            SwitchContent("PaymentsView");
            ButtonCustomers.IsEnabled = true;
            ButtonDocuments.IsEnabled = true;
            ButtonPayments.IsEnabled = false;
            ButtonProducts.IsEnabled = true;
            ButtonTurnover.IsEnabled = true;
        }

        /// <summary>
        /// Event ButtonProducts_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void ButtonProducts_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            SwitchContent("ProductsView");
            ButtonCustomers.IsEnabled = true;
            ButtonDocuments.IsEnabled = true;
            ButtonPayments.IsEnabled = true;
            ButtonProducts.IsEnabled = false;
            ButtonTurnover.IsEnabled = true;
        }

        /// <summary>
        /// Event ButtonTurnover_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void ButtonTurnover_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            SwitchContent("TurnoverView");
            ButtonCustomers.IsEnabled = true;
            ButtonDocuments.IsEnabled = true;
            ButtonPayments.IsEnabled = true;
            ButtonProducts.IsEnabled = true;
            ButtonTurnover.IsEnabled = false;
            // Unlike the other navigation handlers, Turnover also renders its report right away
            // through ErstellePrognose.
            ErstellePrognose("prognose");
        }

        /// <summary>
        /// Event ButtonPrint_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            // Prints what the preview currently holds, which is the last report rendered by
            // StartPrintJob or by the reprint at the end of Export.
            ThePreview.PrintAllPages(true);
        }

        /// <summary>
        /// Event ButtonExportPdf_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExportPdf_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The project is _ll.AutoProjectFile, which the last StartPrintJob set, so this
                // exports whichever report is currently shown.
                ExportConfiguration exp = new ExportConfiguration(LlExportTarget.PdfPages, FileName + ".pdf", _ll.AutoProjectFile);
                Export(exp);
            }
            catch (ListLabelException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Event ButtonExportXls_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExportXls_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as the PDF export, but with the native XLS target and an ".xls" file
                // name.
                ExportConfiguration exp = new ExportConfiguration(LlExportTarget.XlsNative, FileName + ".xls", _ll.AutoProjectFile);
                Export(exp);
            }
            catch (ListLabelException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Event ButtonDesign_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDesign_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the designer on the current project, then reprints so the preview reflects
                // any layout changes. After a List & Label error it is reported and tried once
                // more, and an exception from that second try is not caught here.
                _ll.Design();
                _ll.Print();
            }
            catch (ListLabelException ex)
            {
                ExceptionHandler.Handler.HandleException("MainView - btnDesign_Click", ex, true);
                _ll.Design();
                _ll.Print();
            }
        }

        #endregion Events

        #endregion T MainView

        #region T Prints

        /// <summary>
        /// To create and to view the turnover-reports - all tabs... :)
        /// </summary>
        /// <param name="tabellenArt"></param>
        public void ErstellePrognose(string tabellenArt)
        {
            // Starts with copies of the daily, yearly and monthly overviews. Three computed tables
            // follow: the five-month comparison, the twelve-month development and the forecast.
            var ds = new DataSet();
            ds.Tables.Add(UmsatzstatistikManager.Instance.UmsatzTagesuebersicht.Copy());
            ds.Tables.Add(UmsatzstatistikManager.Instance.UmsatzJahresuebersicht.Copy());
            ds.Tables.Add(UmsatzstatistikManager.Instance.UmsatzMonatsuebersicht.Copy());

            // Each result is read as Rows[i][0] holding a decimal amount, where row 0 is the
            // current month and row i is i months back. The header row and the loop at 549 follow
            // that order. The loop reads up to Rows[12], and at 552 columns 1 and 2 are read as
            // year and month.
            var ausgangsrechnungen = UmsatzstatistikManager.Instance.GetRueckblickMonate("Umsatz");
            var eingangsrechnungen = UmsatzstatistikManager.Instance.GetRueckblickMonate("Eingangsrechnungen");
            var eingangsrechnungenEinnahmen = UmsatzstatistikManager.Instance.GetRueckblickMonate("EingangsrechnungenEinnahmen");
            var eingangsrechnungenEinnahmenZahlungen = UmsatzstatistikManager.Instance.GetRueckblickMonate("EingangsrechnungenEinnahmenZahlungen");
            var ausgangsrechnungenEingaenge = UmsatzstatistikManager.Instance.GetRueckblickMonate("Eingang");
            var ausgangsrechnungenEingaengeOffen = UmsatzstatistikManager.Instance.GetRueckblickMonate("Offen");
            var eingangsrechnungenAusgaenge = UmsatzstatistikManager.Instance.GetRueckblickMonate("Ausgaenge");
            var gutschriften = UmsatzstatistikManager.Instance.GetRueckblickMonate("Gutschriften");

            #region DataTable half-yearly-overview

            // Every cell here is a string. The first row holds month-name headers, and later rows
            // hold a label plus five N2-formatted amounts for the current month and the four
            // before it.
            var vergleichMonate = new DataTable("PrognoseVergleichMonate");
            vergleichMonate.Columns.Add("Spalte1", typeof(string));
            vergleichMonate.Columns.Add("Spalte2", typeof(string));
            vergleichMonate.Columns.Add("Spalte3", typeof(string));
            vergleichMonate.Columns.Add("Spalte4", typeof(string));
            vergleichMonate.Columns.Add("Spalte5", typeof(string));
            vergleichMonate.Columns.Add("Spalte6", typeof(string));

            var row = vergleichMonate.NewRow();
            row["Spalte1"] = "";
            // Month names come from the current culture. AddMonths crosses year boundaries, so in
            // January the columns run January, December, November and so on.
            row["Spalte2"] = DateTime.Now.ToString("MMMM");
            row["Spalte3"] = DateTime.Now.AddMonths(-1).ToString("MMMM");
            row["Spalte4"] = DateTime.Now.AddMonths(-2).ToString("MMMM");
            row["Spalte5"] = DateTime.Now.AddMonths(-3).ToString("MMMM");
            row["Spalte6"] = DateTime.Now.AddMonths(-4).ToString("MMMM");
            vergleichMonate.Rows.Add(row);

            var row1 = vergleichMonate.NewRow();
            row1["Spalte1"] = "Ausgangsrechnungen";
            row1["Spalte2"] = ((decimal)ausgangsrechnungen.Rows[0][0]).ToString("N2");
            row1["Spalte3"] = ((decimal)ausgangsrechnungen.Rows[1][0]).ToString("N2");
            row1["Spalte4"] = ((decimal)ausgangsrechnungen.Rows[2][0]).ToString("N2");
            row1["Spalte5"] = ((decimal)ausgangsrechnungen.Rows[3][0]).ToString("N2");
            row1["Spalte6"] = ((decimal)ausgangsrechnungen.Rows[4][0]).ToString("N2");
            vergleichMonate.Rows.Add(row1);

            var row2 = vergleichMonate.NewRow();
            row2["Spalte1"] = "Eingangsrechnungen";
            // Incoming invoices minus the "EingangsrechnungenEinnahmen" amount. For example 1000 -
            // 200 gives "800.00" (the separators depend on the culture).
            row2["Spalte2"] = ((decimal)eingangsrechnungen.Rows[0][0] - (decimal)eingangsrechnungenEinnahmen.Rows[0][0]).ToString("N2");
            row2["Spalte3"] = ((decimal)eingangsrechnungen.Rows[1][0] - (decimal)eingangsrechnungenEinnahmen.Rows[1][0]).ToString("N2");
            row2["Spalte4"] = ((decimal)eingangsrechnungen.Rows[2][0] - (decimal)eingangsrechnungenEinnahmen.Rows[2][0]).ToString("N2");
            row2["Spalte5"] = ((decimal)eingangsrechnungen.Rows[3][0] - (decimal)eingangsrechnungenEinnahmen.Rows[3][0]).ToString("N2");
            row2["Spalte6"] = ((decimal)eingangsrechnungen.Rows[4][0] - (decimal)eingangsrechnungenEinnahmen.Rows[4][0]).ToString("N2");
            vergleichMonate.Rows.Add(row2);

            var row3 = vergleichMonate.NewRow();
            row3["Spalte1"] = "Ergebnis";
            // Outgoing invoices minus incoming invoices plus the "EingangsrechnungenEinnahmen"
            // amount, which equals row1 minus row2. Example: 5000 - 1000 + 200 = 4200 = 5000 -
            // 800.
            row3["Spalte2"] = ((decimal)ausgangsrechnungen.Rows[0][0] - (decimal)eingangsrechnungen.Rows[0][0] +
                                (decimal)eingangsrechnungenEinnahmen.Rows[0][0])
                .ToString("N2");
            row3["Spalte3"] = ((decimal)ausgangsrechnungen.Rows[1][0] - (decimal)eingangsrechnungen.Rows[1][0] +
                                (decimal)eingangsrechnungenEinnahmen.Rows[1][0])
                .ToString("N2");
            row3["Spalte4"] = ((decimal)ausgangsrechnungen.Rows[2][0] - (decimal)eingangsrechnungen.Rows[2][0] +
                                (decimal)eingangsrechnungenEinnahmen.Rows[2][0])
                .ToString("N2");
            row3["Spalte5"] = ((decimal)ausgangsrechnungen.Rows[3][0] - (decimal)eingangsrechnungen.Rows[3][0] +
                                (decimal)eingangsrechnungenEinnahmen.Rows[3][0])
                .ToString("N2");
            row3["Spalte6"] = ((decimal)ausgangsrechnungen.Rows[4][0] - (decimal)eingangsrechnungen.Rows[4][0] +
                                (decimal)eingangsrechnungenEinnahmen.Rows[4][0])
                .ToString("N2");
            vergleichMonate.Rows.Add(row3);

            var row4 = vergleichMonate.NewRow();
            row4["Spalte1"] = "Einnahmen";
            // Received amounts: the "Eingang" series plus the
            // "EingangsrechnungenEinnahmenZahlungen" series, e.g. 1500 + 100 = 1600.
            row4["Spalte2"] = ((decimal)ausgangsrechnungenEingaenge.Rows[0][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[0][0]).ToString("N2");
            row4["Spalte3"] = ((decimal)ausgangsrechnungenEingaenge.Rows[1][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[1][0]).ToString("N2");
            row4["Spalte4"] = ((decimal)ausgangsrechnungenEingaenge.Rows[2][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[2][0]).ToString("N2");
            row4["Spalte5"] = ((decimal)ausgangsrechnungenEingaenge.Rows[3][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[3][0]).ToString("N2");
            row4["Spalte6"] = ((decimal)ausgangsrechnungenEingaenge.Rows[4][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[4][0]).ToString("N2");
            vergleichMonate.Rows.Add(row4);

            var row5 = vergleichMonate.NewRow();
            row5["Spalte1"] = "Ausgaben";
            // The "Ausgaenge" amount with its sign flipped for display, so 300 appears as -300.00.
            row5["Spalte2"] = ((decimal)eingangsrechnungenAusgaenge.Rows[0][0] * -1).ToString("N2");
            row5["Spalte3"] = ((decimal)eingangsrechnungenAusgaenge.Rows[1][0] * -1).ToString("N2");
            row5["Spalte4"] = ((decimal)eingangsrechnungenAusgaenge.Rows[2][0] * -1).ToString("N2");
            row5["Spalte5"] = ((decimal)eingangsrechnungenAusgaenge.Rows[3][0] * -1).ToString("N2");
            row5["Spalte6"] = ((decimal)eingangsrechnungenAusgaenge.Rows[4][0] * -1).ToString("N2");
            vergleichMonate.Rows.Add(row5);

            var row6 = vergleichMonate.NewRow();
            row6["Spalte1"] = "Ergebnis";
            // Income minus the unflipped "Ausgaenge" amount, which equals row4 plus row5. Example:
            // 1500 + 100 - 300 = 1300.
            row6["Spalte2"] = ((decimal)ausgangsrechnungenEingaenge.Rows[0][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[0][0] - (decimal)eingangsrechnungenAusgaenge.Rows[0][0]).ToString("N2");
            row6["Spalte3"] = ((decimal)ausgangsrechnungenEingaenge.Rows[1][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[1][0] - (decimal)eingangsrechnungenAusgaenge.Rows[1][0]).ToString("N2");
            row6["Spalte4"] = ((decimal)ausgangsrechnungenEingaenge.Rows[2][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[2][0] - (decimal)eingangsrechnungenAusgaenge.Rows[2][0]).ToString("N2");
            row6["Spalte5"] = ((decimal)ausgangsrechnungenEingaenge.Rows[3][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[3][0] - (decimal)eingangsrechnungenAusgaenge.Rows[3][0]).ToString("N2");
            row6["Spalte6"] = ((decimal)ausgangsrechnungenEingaenge.Rows[4][0] + (decimal)eingangsrechnungenEinnahmenZahlungen.Rows[4][0] - (decimal)eingangsrechnungenAusgaenge.Rows[4][0]).ToString("N2");
            vergleichMonate.Rows.Add(row6);

            ds.Tables.Add(vergleichMonate);

            #endregion DataTable half-yearly-overview

            #region DataTable turnover-overview

            // Twelve rows, oldest first. The loop counts down from index 12 to 1, so the months
            // run from twelve back to one back, and the current month at index 0 is left out.
            var umsatzentwicklung = new DataTable("PrognoseUmsatzentwicklung");
            umsatzentwicklung.Columns.Add("Monate", typeof(string));
            umsatzentwicklung.Columns.Add("Umsätze", typeof(decimal));
            umsatzentwicklung.Columns.Add("Eingänge", typeof(decimal));
            umsatzentwicklung.Columns.Add("Ausgänge", typeof(decimal));
            umsatzentwicklung.Columns.Add("Gutschriften", typeof(decimal));
            umsatzentwicklung.Columns.Add("Offen", typeof(decimal));

            for (var index = 12; index > 0; index--)
            {
                var entwicklungRow = umsatzentwicklung.NewRow();
                // The month label comes from the year and month columns of the "Umsatz" result, in
                // abbreviated form. All five series are read at the same index, so row i of each
                // result is taken to mean the same month.
                entwicklungRow["Monate"] = new DateTime(Convert.ToInt32(ausgangsrechnungen.Rows[index][1]),
                    Convert.ToInt32(ausgangsrechnungen.Rows[index][2]), 1).ToString("MMM");
                entwicklungRow["Umsätze"] = ((decimal)ausgangsrechnungen.Rows[index][0]).ToString("N2");
                entwicklungRow["Eingänge"] = ((decimal)ausgangsrechnungenEingaenge.Rows[index][0]).ToString("N2");
                entwicklungRow["Ausgänge"] = ((decimal)eingangsrechnungenAusgaenge.Rows[index][0]).ToString("N2");
                entwicklungRow["Gutschriften"] = ((decimal)gutschriften.Rows[index][0]).ToString("N2");
                entwicklungRow["Offen"] = ((decimal)ausgangsrechnungenEingaengeOffen.Rows[index][0]).ToString("N2");
                umsatzentwicklung.Rows.Add(entwicklungRow);
            }
            ds.Tables.Add(umsatzentwicklung);

            #endregion DataTable turnover-overview

            #region DataTable prediction

            // Current-month amount divided by today's day of the month, times 30, for every month
            // length. Example: 1500 on day 10 gives 150 * 30 = 4500.
            var prognoseMonatUmsatz = ((decimal)ausgangsrechnungen.Rows[0][0] / DateTime.Now.Day) * 30;
            var prognoseMonatEingaenge = ((decimal)ausgangsrechnungenEingaenge.Rows[0][0] / DateTime.Now.Day) * 30;
            var prognoseMonatAusgaenge = ((decimal)eingangsrechnungenAusgaenge.Rows[0][0] / DateTime.Now.Day) * 30;
            var prognoseMonatGutschriften = ((decimal)gutschriften.Rows[0][0] / DateTime.Now.Day) * 30;
            // Year-to-date total divided by the day of the year, times 365. Example: 36500 on day
            // 73 gives 500 * 365 = 182500. The three blocks below apply the same formula to
            // income, expenses and credit notes.
            var jahrUmsatz = UmsatzstatistikManager.ProgHoJahrGetTotalUmsatz(DateTime.Now.Year);
            var prognoseJahrUmsatz = jahrUmsatz / DateTime.Now.DayOfYear * 365f;

            var jahrEingaenge = UmsatzstatistikManager.ProgHoJahrGetTotalEingaenge(DateTime.Now.Year);
            var prognoseJahrEingaenge = jahrEingaenge / DateTime.Now.DayOfYear * 365f;

            var jahrAusgaenge = UmsatzstatistikManager.ProgHoJahrGetTotalAusgaenge(DateTime.Now.Year);
            var prognoseJahrAusgaenge = jahrAusgaenge / DateTime.Now.DayOfYear * 365f;

            var jahrGutschriften = UmsatzstatistikManager.ProgHoJahrGetTotalGutschriften(DateTime.Now.Year);
            var prognoseJahrGutschriften = jahrGutschriften / DateTime.Now.DayOfYear * 365f;


            // Has a header row, then one row per series: label, projected month, change against
            // the full previous month (Rows[1]), projected year, and change against the previous
            // year's total.
            var vorausschau = new DataTable("PrognoseVorausschau");
            vorausschau.Columns.Add("Spalte1", typeof(string));
            vorausschau.Columns.Add("Spalte2", typeof(string));
            vorausschau.Columns.Add("Spalte3", typeof(string));
            vorausschau.Columns.Add("Spalte4", typeof(string));
            vorausschau.Columns.Add("Spalte5", typeof(string));

            var row7 = vorausschau.NewRow();
            row7["Spalte1"] = "";
            row7["Spalte2"] = "Monat " + DateTime.Now.ToString("MMMM");
            row7["Spalte3"] = "";
            row7["Spalte4"] = "Jahr " + DateTime.Now.Year;
            row7["Spalte5"] = "";
            vorausschau.Rows.Add(row7);

            var row8 = vorausschau.NewRow();
            row8["Spalte1"] = "Umsätze";
            row8["Spalte2"] = prognoseMonatUmsatz.ToString("N2");
            // Change = (projection / previous month - 1) * 100, formatted with no decimals.
            // Example: 4500 against 4200 gives about 7.14, shown as "7%". A previous value of zero
            // or less leaves the cell empty, so no division by zero happens.
            if ((decimal)ausgangsrechnungen.Rows[1][0] > 0)
                row8["Spalte3"] = (((prognoseMonatUmsatz / (decimal)ausgangsrechnungen.Rows[1][0]) - 1) * 100).ToString("N0") + "%";
            else
                row8["Spalte3"] = "";
            row8["Spalte4"] = prognoseJahrUmsatz.ToString("N2");
            // The previous year's total is fetched once for the test and again for the value.
            // Example: 182500 against 160000 gives 14.06, shown as "14%".
            if (UmsatzstatistikManager.ProgHoJahrGetTotalUmsatz(DateTime.Now.Year - 1) > 0)
                row8["Spalte5"] = (((prognoseJahrUmsatz / UmsatzstatistikManager.ProgHoJahrGetTotalUmsatz(DateTime.Now.Year - 1)) - 1) * 100).ToString("N0") + "%";
            else
                row8["Spalte5"] = "";
            vorausschau.Rows.Add(row8);

            var row9 = vorausschau.NewRow();
            row9["Spalte1"] = "Eingänge";
            row9["Spalte2"] = prognoseMonatEingaenge.ToString("N2");
            // Same monthly change rule as the Umsätze row, based on the previous month's "Eingang"
            // amount.
            if ((decimal)ausgangsrechnungenEingaenge.Rows[1][0] > 0)
                row9["Spalte3"] = (((prognoseMonatEingaenge / (decimal)ausgangsrechnungenEingaenge.Rows[1][0]) - 1) * 100).ToString("N0") + "%";
            else
                row9["Spalte3"] = "";
            row9["Spalte4"] = prognoseJahrEingaenge.ToString("N2");
            // Same yearly change rule, based on the previous year's total income.
            if (UmsatzstatistikManager.ProgHoJahrGetTotalEingaenge(DateTime.Now.Year - 1) > 0)
                row9["Spalte5"] = (((prognoseJahrEingaenge / UmsatzstatistikManager.ProgHoJahrGetTotalEingaenge(DateTime.Now.Year - 1)) - 1) * 100).ToString("N0") + "%";
            else
                row9["Spalte5"] = "";
            vorausschau.Rows.Add(row9);

            var row10 = vorausschau.NewRow();
            row10["Spalte1"] = "Ausgänge";
            row10["Spalte2"] = prognoseMonatAusgaenge.ToString("N2");
            // Same monthly change rule, based on the previous month's "Ausgaenge" amount.
            if ((decimal)eingangsrechnungenAusgaenge.Rows[1][0] > 0)
                row10["Spalte3"] = (((prognoseMonatAusgaenge / (decimal)eingangsrechnungenAusgaenge.Rows[1][0]) - 1) * 100).ToString("N0") + "%";
            else
                row10["Spalte3"] = "";
            row10["Spalte4"] = prognoseJahrAusgaenge.ToString("N2");
            // Same yearly change rule, based on the previous year's total expenses.
            if (UmsatzstatistikManager.ProgHoJahrGetTotalAusgaenge(DateTime.Now.Year - 1) > 0)
                row10["Spalte5"] = (((prognoseJahrAusgaenge / UmsatzstatistikManager.ProgHoJahrGetTotalAusgaenge(DateTime.Now.Year - 1)) - 1) * 100).ToString("N0") + "%";
            else
                row10["Spalte5"] = "";
            vorausschau.Rows.Add(row10);

            var row11 = vorausschau.NewRow();
            row11["Spalte1"] = "Gutschriften";
            row11["Spalte2"] = prognoseMonatGutschriften.ToString("N2");
            // Same monthly change rule, based on the previous month's credit notes.
            if ((decimal)gutschriften.Rows[1][0] > 0)
                row11["Spalte3"] = (((prognoseMonatGutschriften / (decimal)gutschriften.Rows[1][0]) - 1) * 100).ToString("N0") + "%";
            else
                row11["Spalte3"] = "";
            row11["Spalte4"] = prognoseJahrGutschriften.ToString("N2");
            // Same yearly change rule, based on the previous year's total credit notes.
            if (UmsatzstatistikManager.ProgHoJahrGetTotalGutschriften(DateTime.Now.Year - 1) > 0)
                row11["Spalte5"] = (((prognoseJahrGutschriften / UmsatzstatistikManager.ProgHoJahrGetTotalGutschriften(DateTime.Now.Year - 1)) - 1) * 100).ToString("N0") + "%";
            else
                row11["Spalte5"] = "";
            vorausschau.Rows.Add(row11);

            ds.Tables.Add(vorausschau);


            #endregion DataTable prediction

            // Currency, the two VAT rates formatted in the current culture, and the caller's
            // tabellenArt are passed to the report as text variables.
            var variables = new List<Tuple<string, string, LlFieldType>>
            {
                Tuple.Create("Waehrung", Settings.Instance.Waehrung, LlFieldType.Text),
                Tuple.Create("Ust1", Settings.Instance.MwStSatz1.ToString(CultureBindingHelper.CurrentCulture), LlFieldType.Text),
                Tuple.Create("Ust2", Settings.Instance.MwStSatz2.ToString(CultureBindingHelper.CurrentCulture), LlFieldType.Text),
                Tuple.Create("TabellenArt", tabellenArt, LlFieldType.Text)
            };

            // The report name is relative here, and StartPrintJob puts the local reports folder in
            // front of it.
            SchedulePrintJob(ds, "Umsatzstatistik-Prognose.lst", variables);
        }

        /// <summary>
        /// To create and to view the invoices-reports
        /// </summary>
        /// <param name="tabellenArt"></param>
        public void ErstelleDokumente(string tabellenArt)
        {
            // Copies nine manager tables. The relations below look them up by table name, and
            // DataTable.Copy keeps those names.
            var ds = new DataSet();
            ds.Tables.Add(UmsatzstatistikManager.Instance.DokumenteAngebote.Copy());
            ds.Tables.Add(UmsatzstatistikManager.Instance.DokumenteAuftraege.Copy());
            ds.Tables.Add(UmsatzstatistikManager.Instance.DokumenteLieferscheine.Copy());

            ds.Tables.Add(UmsatzstatistikManager.Instance.DokumenteAusgangsrechnungen.Copy());
            ds.Tables.Add(UmsatzstatistikManager.Instance.DokumenteAusgangsrechnungenEingaenge.Copy());

            ds.Tables.Add(UmsatzstatistikManager.Instance.DokumenteEingangsrechnungen.Copy());
            ds.Tables.Add(UmsatzstatistikManager.Instance.DokumenteAusgaenge.Copy());

            ds.Tables.Add(UmsatzstatistikManager.Instance.DokumenteGutschriften.Copy());

            ds.Tables.Add(UmsatzstatistikManager.Instance.DokumenteBestellungen.Copy());

            try
            {
                // Links Eingangsrechnungen.ID to Ausgaenge.ID_Eingangsrechnung. Passing false
                // creates no constraints, so child rows without a matching parent do not make Add
                // fail. A missing table or column throws here, the error is reported, and the
                // report is still scheduled without this relation.
                ds.Relations.Add("Relation1", ds.Tables["Eingangsrechnungen"].Columns["ID"],
                    ds.Tables["Ausgaenge"].Columns["ID_Eingangsrechnung"], false);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handler.HandleException("MainView - ErstelleDokumenteRelation1", ex, true);
            }
            // Kept in its own try block so that a failure of Relation1 does not stop Relation2,
            // which links Ausgangsrechnungen.ID to AusgangsrechnungenEingaenge.REID.
            try
            {
                ds.Relations.Add("Relation2", ds.Tables["Ausgangsrechnungen"].Columns["ID"], ds.Tables["AusgangsrechnungenEingaenge"].Columns["REID"], false);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handler.HandleException("MainView - ErstelleDokumenteRelation2", ex, true);
            }

            // Same four text variables as the forecast report: currency, both VAT rates and
            // tabellenArt.
            var variables = new List<Tuple<string, string, LlFieldType>>
            {
                Tuple.Create("Waehrung", Settings.Instance.Waehrung, LlFieldType.Text),
                Tuple.Create("Ust1", Settings.Instance.MwStSatz1.ToString(CultureBindingHelper.CurrentCulture), LlFieldType.Text),
                Tuple.Create("Ust2", Settings.Instance.MwStSatz2.ToString(CultureBindingHelper.CurrentCulture), LlFieldType.Text),
                Tuple.Create("TabellenArt", tabellenArt, LlFieldType.Text)
            };

            SchedulePrintJob(ds, "Umsatzstatistik-Dokumente.lst", variables);
        }

        /// <summary>
        /// To create and to view the payments-reports
        /// </summary>
        /// <param name="tabellenArt"></param>
        public void ErstelleZahlungen(string tabellenArt)
        {
            // Reading DsZahlungen builds a fresh snapshot of the payment tables. Only the currency
            // and tabellenArt are passed as variables.
            var variables = new List<Tuple<string, string, LlFieldType>>
            {
                Tuple.Create("Waehrung", Settings.Instance.Waehrung, LlFieldType.Text),
                Tuple.Create("TabellenArt", tabellenArt, LlFieldType.Text)
            };

            SchedulePrintJob(DsZahlungen, "Umsatzstatistik-Zahlungen.lst", variables);
        }

        /// <summary>
        /// To create and to view the customers-reports
        /// </summary>
        /// <param name="tabellenArt"></param>
        /// <param name="info"></param>
        public void ErstelleKunden(string tabellenArt, string info)
        {
            // The customer report gets the caller's info text and tabellenArt, and no currency
            // variable.
            var variables = new List<Tuple<string, string, LlFieldType>>
            {
                Tuple.Create("Info", info, LlFieldType.Text),
                Tuple.Create("TabellenArt", tabellenArt, LlFieldType.Text)
            };

            SchedulePrintJob(DsKunden, "Umsatzstatistik-Kunden.lst", variables);
        }

        /// <summary>
        /// To create and to view the products-reports
        /// </summary>
        /// <param name="tabellenArt"></param>
        /// <param name="info"></param>
        public void ErstelleArtikel(string tabellenArt, string info)
        {
            // UmsatzNetto and UmsatzBrutto are registered as numeric variables with the value "0".
            // The currency is passed as text.
            var variables = new List<Tuple<string, string, LlFieldType>>
            {
                Tuple.Create("Info", info, LlFieldType.Text),
                Tuple.Create("TabellenArt", tabellenArt, LlFieldType.Text),
                Tuple.Create("UmsatzNetto", "0", LlFieldType.Numeric),
                Tuple.Create("UmsatzBrutto", "0", LlFieldType.Numeric),
                Tuple.Create("Waehrung", Settings.Instance.Waehrung, LlFieldType.Text)
            };

            SchedulePrintJob(DsProdukte, "Umsatzstatistik-Artikel.lst", variables);
        }

        #endregion T Prints

        #region T PrintMethod

        /// <summary>
        /// Starts a print
        /// If the system is busy at the moment, the print-task will we saved in a variable and started after the current job is done
        /// </summary>
        /// <param name="dataSource">the DataSource</param>
        /// <param name="reportFile"></param>
        /// <param name="variables"></param>
        private void SchedulePrintJob(object dataSource, string reportFile, IEnumerable<Tuple<string, string, LlFieldType>> variables)
        {
            // The job always replaces any waiting job. It starts immediately only when no print is
            // running; otherwise the running StartPrintJob picks it up when it finishes.
            var job = new PrintJob
            {
                DataSource = dataSource,
                ReportFile = reportFile,
                Variables = variables
            };

            _nextPrintJob = job;
            if (!_printing)
            {
                StartPrintJob(job);
            }
        }

        /// <summary>
        /// Prints the given PrintJob
        /// </summary>
        /// <param name="job"></param>
        private void StartPrintJob(PrintJob job)
        {
            // The slot is cleared before printing, so the check after the print only sees jobs
            // that were scheduled while this print ran.
            _nextPrintJob = null;
            _printing = true;

            try
            {
                // Reads the page-width zoom before printing, stores it in the settings as a
                // culture-formatted string, and parses it back with the same culture at 819 to
                // apply it again after the print.
                Settings.Instance.ZOOMSALESSTATISTICS = ThePreview.GetZoom(LlZoomMode.PageWidth).ToString(CultureBindingHelper.CurrentCulture);
                _ll.DataSource = job.DataSource;
                // Adds this job's variables to the shared _ll.Variables collection. Nothing here
                // removes variables added by earlier jobs.
                foreach (var tuple in job.Variables)
                {
                    _ll.Variables.Add(tuple.Item1, tuple.Item2, tuple.Item3);
                }

                // The full project path is the local reports folder, a backslash and the job's
                // file name.
                _ll.AutoProjectFile = Paths.ReportsOrdnerLokal.AbsoluterPfad + @"\" + job.ReportFile;

                // Prints into the embedded preview, using the job's DataSource and variables set
                // just above.
                _ll.Print();
                ThePreview.SetZoom(LlZoomMode.PageWidth, Convert.ToDouble(Settings.Instance.ZOOMSALESSTATISTICS));
            }
            catch (LL_User_Aborted_Exception)
            {
                // A user cancel clears the flag and ends this call. A job that is waiting in
                // _nextPrintJob is not started here.
                _printing = false;
                return;
            }
            catch (ListLabelException)
            {
                // Other List & Label errors open the designer on the current project and then try
                // printing once more. If that second print fails too, the designer opens again and
                // no further print is tried.
                _ll.Design();
                try
                {
                    _ll.Print();
                }
                catch (ListLabelException)
                {
                    _ll.Design();
                }
            }
            // Runs the most recent job scheduled during this print through a recursive call.
            // _printing stays true until the innermost call has finished.
            if (_nextPrintJob != null)
                StartPrintJob(_nextPrintJob);
            _printing = false;
        }

        #endregion T PrintMethod
    }
}
