/*
 * Edits a document's repeat settings on the results of Clone and hands them back to the wizard
 * view model only when saved. Save copies the start date onto the document and, if repeating is
 * switched off, deletes the document's stored repeat rows before calling SetWiederholung. Back
 * only asks the wizard to switch its content.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Wizard
{
    public class WiederholungViewModel : ViewModelBase
    {
        private readonly BodyWizardViewModel _viewModel;

        public WiederholungViewModel(BodyWizardViewModel vm)
        {
            _viewModel = vm;

            // Working on Clone results means the parent's objects are replaced only through
            // SetWiederholung in Save.
            NewDocument = (DokumentRechnung)_viewModel.NewDocument.Clone();
            RechnungWiederholung = (DokumentRechnungWiederholung)_viewModel.NewDocumentWiederholung.Clone();

            // A null or empty Zeit defaults to ZeitMonate.
            if (string.IsNullOrEmpty(RechnungWiederholung.Zeit))
            {
                RechnungWiederholung.Zeit = DokumentRechnungWiederholung.ZeitMonate;
            }
            
            SaveCommand = new RelayCommand(Save);
            BackCommand = new RelayCommand(Back);

            Init();
        }

        #region Commands

        public ICommand SaveCommand { get; private set; }

        public ICommand BackCommand { get; private set; }
        #endregion Commands


        private DokumentRechnung _newDocument;

        public DokumentRechnung NewDocument {
            get
            {
                return _newDocument;
            }
            set
            {
                _newDocument = value;

                OnPropertyChanged("NewDocument");
                // WiederholungsStatus reads from NewDocument, so replacing the document must also
                // refresh it.
                OnPropertyChanged("WiederholungsStatus");
            }
        }

        public bool WiederholungsStatus {
            get
            {
                // Only the getter guards against null; the setter writes straight into
                // NewDocument.
                if (NewDocument == null)
                {
                    return false;
                }
         
                return NewDocument.WiederholungStatus;
            }
            set
            {
                NewDocument.WiederholungStatus = value;

                OnPropertyChanged("WiederholungsStatus");
            }
        }


         private DokumentRechnungWiederholung _rechnungWiederholung;
        public DokumentRechnungWiederholung RechnungWiederholung
        {
            get { return _rechnungWiederholung; }
            set
            {
                _rechnungWiederholung= value;
                OnPropertyChanged("RechnungWiederholung");
            }
        }

        /// <summary>
        ///     Ende "Bis zum": die Wiederholung läuft bis DatumBis (BisGesamt 1)
        /// </summary>
        public bool BisZum
        {
            // BisZum and Insgesamt share BisGesamt, so setting BisZum to false writes 0 and makes
            // Insgesamt true.
            get { return RechnungWiederholung.BisGesamt == 1; }
            set { RechnungWiederholung.BisGesamt = value ? 1 : 0; }
        }

        /// <summary>
        ///     Ende "Insgesamt": die Wiederholung macht Max Rechnungen (BisGesamt 0)
        /// </summary>
        public bool Insgesamt
        {
            get { return RechnungWiederholung.BisGesamt == 0; }
            set { RechnungWiederholung.BisGesamt = value ? 0 : 1; }
        }

        private void Save(object o)
        {
            // The start date is stored only while repeating is on, otherwise it is cleared to
            // null.
            NewDocument.Wiederholung = NewDocument.WiederholungStatus ? RechnungWiederholung.DatumVon : (DateTime?)null;

            if (!NewDocument.WiederholungStatus)
            {
                // ToList takes a snapshot first, so removing items below does not change the
                // sequence being looped over.
                var collection = (from x in StaticTables.DokumentRechnungWiederholung.Collection where x.ID_DokumentRechnung == NewDocument.ID select x).ToList();

                foreach (var item in collection)
                {
                    // Deletes the row from the database and then from the in-memory table, keeping
                    // both in step.
                    DbModel.DAL.DokumentRechnungWiederholung.Delete(item);
                    StaticTables.DokumentRechnungWiederholung.Collection.Remove(item);
                }
            }

            _viewModel.SetWiederholung(NewDocument, RechnungWiederholung);     
        }

        private void Back(object o)
        {
            // Leaves the repeat settings unsaved and switches the wizard content to "Last".
            _viewModel.SwitchContent("Last");
        }

        protected override void InitDesigner()
        {
        }

        protected override void InitProduction()
        {
        }
    }
}
