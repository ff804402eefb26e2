/*
 * Holds the state of the document wizard: the document being edited (NewDocument), a separate
 * repeat record for invoices, and the view shown in the central area. SwitchContent creates the
 * step views and input controls and passes them this view model. The controls report back through
 * the Set methods, which copy fields into NewDocument, refresh the preview and return to the last
 * main step. Save recomputes totals and then writes the document. A new document is inserted
 * through the list view for its type and an existing one is updated. For an invoice with
 * repetition switched on, Save also writes the repeat record and updates the cached table.
 */
using System;
using System.Linq;
using WelleNex.Common;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;
using WelleNex.ListViews.Documents;

namespace WelleNex.Wizard
{
    /// <summary>
    ///     Der Dokumenten-Wizard: das bearbeitete Dokument (NewDocument, eine Kopie von SelectedDocument), der
    ///     angezeigte Schritt, die Vorschau und das Speichern über die Listen der Dokumente und ihre DAL-Klassen
    /// </summary>
    public class BodyWizardViewModel : ViewModelBase
    {
        #region Fields

        private Dokument _newDocument;
        private Dokument _selectedDocument;
        /// <summary>
        /// Filled in ClearNewDocument from Clone on the invoice's RechnungWiederholung, or with a
        /// new empty record. It is edited apart from the invoice, and Save writes it.
        /// </summary>
        private DokumentRechnungWiederholung _newDocumentWiederholung;
        private object _content;
        /// <summary>
        /// Stays null until SwitchContent first matches a known name. ClearNewDocument uses this to
        /// tell the first load from later ones.
        /// </summary>
        private string _schritt;
        /// <summary>
        /// The last of the three main steps shown (General, Customer, Product). Input controls
        /// return to it by asking for "Last".
        /// </summary>
        private string _letzterSchritt = "General";

        #endregion Fields

        #region Constructor

        public BodyWizardViewModel(Dokument newDocument, Dokument selectedDocument = null)
        {
            _selectedDocument = selectedDocument;
            // WizardView must exist before ClearNewDocument runs, because ClearNewDocument
            // refreshes it.
            WizardView = new WizardView();
            ClearNewDocument(newDocument);
            Init();
        }

        #endregion Constructor

        #region Properties

        public Dokument NewDocument
        {
            get { return _newDocument; }
            private set
            {
                _newDocument = value;
                OnPropertyChanged("NewDocument");
            }
        }

        public Dokument SelectedDocument
        {
            get { return _selectedDocument; }
            set
            {
                _selectedDocument = value;
                OnPropertyChanged("SelectedDocument");
            }
        }

        public DokumentRechnungWiederholung NewDocumentWiederholung
        {
            get { return _newDocumentWiederholung; }
            private set
            {
                _newDocumentWiederholung = value;
                OnPropertyChanged("NewDocumentWiederholung");
            }
        }

        public WizardView WizardView { get; private set; }

        /// <summary>
        ///     Die View des aktuellen Schritts (BodyWizardView.ContentControlCentral)
        /// </summary>
        public object Content
        {
            get { return _content; }
            private set
            {
                _content = value;
                OnPropertyChanged("Content");
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        ///     Zeigt einen Schritt ("General", "Customer", "Product") oder eine Eingabe zum Dokument ("Rabatt", "AbZuschlag",
        ///     "Versandkosten", "Anzahlung", "Wiederholung"); "Last" kehrt zum letzten Schritt zurück
        /// </summary>
        public void SwitchContent(string content)
        {
            if (content == "Last")
            {
                // Input controls ask for "Last" to go back to the main step shown before them.
                content = _letzterSchritt;
            }

            switch (content)
            {
                case "General":
                    Content = new StepGeneralView(this);
                    break;
                case "Customer":
                    Content = new StepCustomerView(this);
                    break;
                case "Product":
                    Content = new StepProductView(this);
                    break;
                case "Rabatt":
                    Content = new UcRabatt(this);
                    break;
                case "AbZuschlag":
                    Content = new UcAbZuschlag(this);
                    break;
                case "Versandkosten":
                    Content = new UcVersandkosten(this);
                    break;
                case "Anzahlung":
                    Content = new UcAnzahlung(this);
                    break;
                case "Wiederholung":
                    Content = new UcWiederholung(this);
                    break;
                default:
                    // An unknown name leaves the current view, _schritt and _letzterSchritt
                    // unchanged.
                    return;
            }

            // Only main steps are remembered. After opening Rabatt from the Product step, "Last"
            // still gives Product and never Rabatt.
            if (content == "General" || content == "Customer" || content == "Product")
            {
                _letzterSchritt = content;
            }
            _schritt = content;
        }

        /// <summary>
        ///     Ein neues Dokument in den Wizard laden (nach Speichern und Schließen ein leeres)
        /// </summary>
        public void ClearNewDocument(Dokument newDocument)
        {
            NewDocument = newDocument;
            var rechnung = newDocument as DokumentRechnung;
            // A document that is not an invoice, or an invoice without repeat data, gets a new
            // empty record, so NewDocumentWiederholung is not null after this.
            NewDocumentWiederholung = rechnung != null && rechnung.RechnungWiederholung != null
                ? (DokumentRechnungWiederholung)rechnung.RechnungWiederholung.Clone()
                : new DokumentRechnungWiederholung();
            // On the first load (from the constructor, with _schritt still null) the wizard opens
            // at General. Later loads reopen the last main step, so after saving in the Product
            // step the next document also starts there.
            SwitchContent(_schritt == null ? "General" : _letzterSchritt);
            WizardView.Refresh(NewDocument);
        }

        /// <summary>
        ///     Speichert das Dokument: ein neues über die Liste seines Typs (Insert), ein bearbeitetes über
        ///     DAL.Dokument.Update; die DAL-Klasse schreibt Kopf, Positionen, Lagerbewegungen, Zahlungen,
        ///     Aktionen und Statuseinträge, bei einer Rechnung hier dazu die Wiederholung
        /// </summary>
        public bool Save()
        {
            try
            {
                // If the document reports that it is still saving, a modal WaitForPosition dialog
                // blocks here before the totals are computed.
                if (NewDocument.IsSaving)
                {
                    new WaitForPosition(NewDocument).ShowDialog();
                }

                // Totals are recomputed right before writing, so the stored sums match the current
                // positions.
                NewDocument.CalculateSummen();

                // An ID of 0 marks a document that is not yet in the database.
                if (NewDocument.ID == 0)
                {
                    Einfuegen(NewDocument);
                }
                else
                {
                    // Update receives both the edited document and the previously selected one.
                    DbModel.DAL.Dokument.Update(NewDocument, SelectedDocument);
                }
                // After saving, the edited document becomes the selected one. A further Save then
                // passes it to Update as the previous state.
                SelectedDocument = NewDocument;

                var rechnung = NewDocument as DokumentRechnung;
                // The repeat record is written only when repetition is switched on. Otherwise
                // NewDocumentWiederholung is not saved.
                if (rechnung != null && rechnung.WiederholungStatus)
                {
                    // For a new invoice the ID is only known after the insert above, so the link
                    // is set here, after it.
                    NewDocumentWiederholung.ID_DokumentRechnung = rechnung.ID;
                    DbModel.DAL.DokumentRechnungWiederholung.UpdateInsertDelete(NewDocumentWiederholung);
                    // Keeps the cached table in step with the database. A record whose ID is not
                    // yet in the collection is added. An existing record gets the new values
                    // copied onto it, so objects already holding that record see the change.
                    var gespeichert = StaticTables.DokumentRechnungWiederholung.Collection.FirstOrDefault(x => x.ID == NewDocumentWiederholung.ID);
                    if (gespeichert == null)
                    {
                        StaticTables.DokumentRechnungWiederholung.Collection.Add(NewDocumentWiederholung);
                    }
                    else
                    {
                        CopyBaseToChild.DoCopy(NewDocumentWiederholung, gespeichert);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception goes to the central handler and the method returns false. Steps
                // already done before the failure, such as an insert, are not reverted in this
                // method.
                ExceptionHandler.Handler.HandleException("BodyWizardViewModel - Save", ex, true);
                return false;
            }
        }

        public void SetRabatt(Dokument dokument)
        {
            // Only the four discount fields are taken from the control's document. Uebernommen
            // then refreshes the preview and returns to the last step.
            NewDocument.RabattName = dokument.RabattName;
            NewDocument.RabattNetto = dokument.RabattNetto;
            NewDocument.RabattProzent = dokument.RabattProzent;
            NewDocument.RabattMwStProzent = dokument.RabattMwStProzent;
            Uebernommen();
        }

        public void SetAbZuschlag(Dokument dokument)
        {
            NewDocument.ZuschlagName = dokument.ZuschlagName;
            NewDocument.ZuschlagNetto = dokument.ZuschlagNetto;
            NewDocument.ZuschlagProzent = dokument.ZuschlagProzent;
            NewDocument.ZuschlagMwStProzent = dokument.ZuschlagMwStProzent;
            Uebernommen();
        }

        public void SetVersandkosten(Dokument dokument)
        {
            NewDocument.VersandkostenName = dokument.VersandkostenName;
            NewDocument.VersandkostenNetto = dokument.VersandkostenNetto;
            NewDocument.VersandkostenMwStProzent = dokument.VersandkostenMwStProzent;
            Uebernommen();
        }

        public void SetAnzahlung(DokumentRechnung rechnung)
        {
            // The cast expects NewDocument to be an invoice. In StepProductView the Anzahlung
            // button is shown only for invoices.
            var neueRechnung = (DokumentRechnung)NewDocument;
            neueRechnung.Payments = rechnung.Payments;
            neueRechnung.Status = rechnung.Status;
            Uebernommen();
        }

        public void SetWiederholung(DokumentRechnung rechnung, DokumentRechnungWiederholung wiederholung)
        {
            NewDocument.WiederholungStatus = rechnung.WiederholungStatus;
            NewDocument.Wiederholung = rechnung.Wiederholung;
            // The control's record replaces NewDocumentWiederholung. Save writes it only if
            // WiederholungStatus is true.
            NewDocumentWiederholung = wiederholung;
            Uebernommen();
        }

        /// <summary>
        ///     Nach einer Eingabe zum Dokument: Summen und Vorschau neu, zurück zum Schritt
        /// </summary>
        private void Uebernommen()
        {
            // The preview is refreshed first, then the last main step is shown again.
            WizardView.Refresh(NewDocument);
            SwitchContent("Last");
        }

        /// <summary>
        /// Chooses the list view by the document's concrete type and inserts through its helper.
        /// </summary>
        private static void Einfuegen(Dokument dokument)
        {
            if (dokument is DokumentAngebot)
            {
                OffersListView.Instance.Helper.DoInsertUpdateDelete((DokumentAngebot)dokument, ElementAction.Insert);
            }
            else if (dokument is DokumentAuftrag)
            {
                OrderConfirmationsListView.Instance.Helper.DoInsertUpdateDelete((DokumentAuftrag)dokument, ElementAction.Insert);
            }
            else if (dokument is DokumentBestellung)
            {
                OrdersListView.Instance.Helper.DoInsertUpdateDelete((DokumentBestellung)dokument, ElementAction.Insert);
            }
            else if (dokument is DokumentGutschrift)
            {
                CreditNotesListView.Instance.Helper.DoInsertUpdateDelete((DokumentGutschrift)dokument, ElementAction.Insert);
            }
            else if (dokument is DokumentLieferschein)
            {
                DeliveryNotesListView.Instance.Helper.DoInsertUpdateDelete((DokumentLieferschein)dokument, ElementAction.Insert);
            }
            else if (dokument is DokumentRechnung)
            {
                InvoicesListView.Instance.Helper.DoInsertUpdateDelete((DokumentRechnung)dokument, ElementAction.Insert);
            }
        }

        protected override void InitDesigner()
        {
        }

        protected override void InitProduction()
        {
        }

        #endregion Methods
    }
}
