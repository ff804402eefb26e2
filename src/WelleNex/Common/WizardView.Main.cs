/*
 * Renders a document into a List & Label preview hosted in this control and offers printing, the
 * report designer, PDF export and sending the PDF by e-mail. Refresh computes the document's sums,
 * builds the report variables and data tables, then prints into the preview. PDF export, e-mail
 * and the designer all print again afterwards, so the preview stays current. InitPreviewControl
 * creates a new ListLabel object bound to this view's own preview control.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using combit.ListLabel19;
using EmailApi;
using Microsoft.Win32;
using WelleNex.DbModel.TableDescription;
using WelleNex.FileUtility;

namespace WelleNex.Common
{
    /// <summary>
    ///     Vorschau, Druck, PDF und E-Mail eines Dokuments über List &amp; Label; die Daten kommen aus den
    ///     Erstelle*-Teilen, die Vorlage aus GetPrintFile
    /// </summary>
    public partial class WizardView : UserControl, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Holds the kind of data shown; ButtonPdf_Click uses the document's PDF folder only when
        /// this is "Dokument", the value that Refresh sets.
        /// </summary>
        private string _type;
        private string _templateDatei;
        private Dokument _newDocument;
        private Mahnung _mahnung;
        private DokumentRechnung _rechnungZuMahnung;
        private Mahnungen.Mahnschritt _mahnungZuRechnung;
        private ObservableCollection<Payment> _payments;
        /// <summary>
        /// Passed to ErstelleDokumentVariables on every Refresh.
        /// </summary>
        private string _printCopySubject = "";
        private int _rows;
        private bool _firstTime = true;
        private DataSet _dataset;
        private string _betreffExport;
        private string _betreffMail;
        private string _customerEmail;
        private ListLabelPreviewControl _previewControl;
        private WindowsFormsHost _host;
        private bool _canPrint;

        #endregion Fields

        #region Constructor

        public WizardView()
        {
            InitializeComponent();
            MeinLogoPath = Paths.ReportsInUseMeinLogo.AbsoluterPfad;
            _previewControl = new ListLabelPreviewControl();
            InitPreviewControl();
        }

        #endregion Constructor

        #region Properties

        public event PropertyChangedEventHandler PropertyChanged;

        public bool CanPrint
        {
            get { return _canPrint; }
            // Every set raises PropertyChanged, even when the value has not changed.
            set
            {
                _canPrint = value;
                OnPropertyChanged("CanPrint");
            }
        }

        #endregion Properties

        #region public Methods

        /// <summary>
        ///     List &amp; Label (für alle WizardViews eines) wieder an die Vorschau dieser View binden
        /// </summary>
        public void InitPreviewControl()
        {
            _ll = new ListLabel
            {
                PreviewControl = _previewControl,
                AutoShowSelectFile = false,
                AutoShowPrintOptions = false,
                LicensingInfo = "YOUR_LL_LICENSING_INFO",
                Language = LlLanguage.German
            };
        }

        /// <summary>
        ///     Zeigt das Dokument in der Vorschau
        /// </summary>
        public void Refresh(Dokument dokument)
        {
            _type = "Dokument";
            _newDocument = dokument;
            // Sums are computed before the variables and tables are built, so those carry current
            // totals.
            dokument.CalculateSummen();
            ErstelleDokumentVariables(dokument, _printCopySubject);
            ErstelleDokumentDataTables(dokument);
            Print();
        }

        /// <summary>
        ///     Öffnet die Vorlage im Designer von List &amp; Label und zeigt danach die Vorschau neu
        /// </summary>
        public void StartDesignerExpert()
        {
            GetDesignFile();
            try
            {
                // A designer error goes to the exception handler, and the preview is still redrawn
                // below.
                _ll.Design();
            }
            catch (ListLabelException ex)
            {
                ExceptionHandler.Handler.HandleException("WizardView - StartDesignerExpert", ex, true);
            }
            Print();
        }

        /// <summary>
        ///     Schreibt die Vorschau als PDF in die Datei
        /// </summary>
        public void ExportPdf(string datei)
        {
            try
            {
                // Exports to PDF with the project file that the preview was printed with.
                _ll.Export(new ExportConfiguration(LlExportTarget.PdfPages, datei, _ll.AutoProjectFile));
            }
            finally
            {
                // Runs even when the export throws, so the preview is rebuilt either way.
                Print();
            }
        }

        #endregion public Methods

        #region private Methods

        private void ButtonDrucken_Click(object sender, RoutedEventArgs e)
        {
            PrintPreviewControl();
        }

        private void ButtonPdf_Click(object sender, RoutedEventArgs e)
        {
            // The file name comes from the export subject; for a document, the dialog opens in the
            // document's stored PDF folder.
            var dialog = new SaveFileDialog
            {
                FileName = GetBetreffExport() + ".pdf",
                Filter = "PDF|*.pdf",
                InitialDirectory = _type == "Dokument" ? _newDocument.GetPdfPfad() : ""
            };
            if (dialog.ShowDialog() != true)
            {
                return;
            }
            ExportPdf(dialog.FileName);
            if (_type == "Dokument")
            {
                // Remembers the chosen folder for the next export of this document.
                _newDocument.SetPdfPfad(Path.GetDirectoryName(dialog.FileName));
            }
        }

        private void ButtonEmail_Click(object sender, RoutedEventArgs e)
        {
            // The folder is created first because ExportPdf writes the attachment into it.
            Paths.MailTempOrnder.Create();
            var datei = Path.Combine(Paths.MailTempOrnder.AbsoluterPfad, GetBetreffExport() + ".pdf");
            ExportPdf(datei);

            var mail = new MAPI();
            SetMailRecipient(mail);
            mail.AddAttachment(datei);
            // Opens the mail client's window with the subject; the body holds the plain-text
            // signature file's text if that file exists, and is empty otherwise.
            mail.SendMailPopup(GetBetreffMail(), Paths.MailSignaturDateiPlainText.Exists() ? File.ReadAllText(Paths.MailSignaturDateiPlainText.AbsoluterPfad) : "");
        }

        private void ButtonDesigner_Click(object sender, RoutedEventArgs e)
        {
            StartDesignerExpert();
        }

        /// <summary>
        ///     Summe einer Position: Preis mal Menge abzüglich Positionsrabatt
        /// </summary>
        private static decimal PositionsBetrag(decimal preis, decimal menge, decimal rabattProzent)
        {
            // Example: a price of 10, a quantity of 3 and a 20 percent discount give 10 × 3 × 0.8
            // = 24; a 100 percent discount gives 0.
            return preis * menge * (1 - rabattProzent / 100);
        }

        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so that one removed between the check and the call
            // cannot cause a null call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion private Methods
    }
}
