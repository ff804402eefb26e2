/*
 * Edits the shipping costs of the wizard's document on a clone of BodyWizardViewModel.NewDocument
 * and hands it back through SetVersandkosten. The document stores a net amount, while the
 * Versandkosten property holds what the user sees: gross when the document is IsBrutto, otherwise
 * net. The constructor converts the stored net amount to the shown value using the shipping tax
 * rate, and Save converts it back with the same rate. Delete resets name, amount and rate and
 * hands the clone over without going through Save.
 */
using System.Windows.Input;
using WelleNex._Resources.Languages;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;

namespace WelleNex.Wizard
{
    public class VersandkostenViewModel : ViewModelBase
    {
        #region Fields

        private readonly BodyWizardViewModel _viewModel;

        private Dokument _newDocument;
        /// <summary>
        /// Entered amount on the document's display basis; Save derives VersandkostenNetto from it.
        /// </summary>
        private decimal _versandkosten;

        #endregion Fields

        #region Constructor

        public VersandkostenViewModel(BodyWizardViewModel vm)
        {
            _viewModel = vm;
            NewDocument = (Dokument)vm.NewDocument.Clone();

            if (string.IsNullOrWhiteSpace(NewDocument.VersandkostenName))
            {
                NewDocument.VersandkostenName = Strings.VERSANDKOSTEN;
            }

            // With no shipping costs yet, the tax rate is reset to 0 for documents without VAT, or
            // to the configured standard rate otherwise.
            if (NewDocument.VersandkostenNetto == 0)
            {
                Versandkosten = 0;

                NewDocument.VersandkostenMwStProzent = NewDocument.NotUseMwst
                    ? 0
                    : Settings.Instance.MwStSatzStandardValue;
            }
            else if (NewDocument.IsBrutto)
            {
                // Net times one plus rate over 100; with a rate of 0 the shown gross equals the
                // net.
                Versandkosten = NewDocument.VersandkostenNetto * (1 + (NewDocument.VersandkostenMwStProzent / 100));
            }
            else
            {
                Versandkosten = NewDocument.VersandkostenNetto;
            }
            BackCommand = new RelayCommand(Back);
            SaveCommand = new RelayCommand(Save);
            DeleteCommand = new RelayCommand(Delete);
            Init();
        }

        #endregion Constructor

        #region Properties

        public ICommand BackCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        public Dokument NewDocument
        {
            get { return _newDocument; }
            set
            {
                if (Equals(value, _newDocument))
                {
                    return;
                }

                _newDocument = value;
                OnPropertyChanged("NewDocument");
            }
        }

        public decimal Versandkosten
        {
            get { return _versandkosten; }
            set
            {
                if (value == _versandkosten)
                {
                    return;
                }

                _versandkosten = value;
                OnPropertyChanged("Versandkosten");
            }
        }
        #endregion Properties

        #region Commands

        /// <summary>
        /// Löscht die ausgewählten Versandkosten im Body
        /// </summary>
        /// <param name="o"></param>
        private void Delete(object o)
        {
            NewDocument.VersandkostenName = Strings.VERSANDKOSTEN;
            NewDocument.VersandkostenNetto = 0;
            // Resets the rate the same way the constructor does for a document without shipping
            // costs.
            NewDocument.VersandkostenMwStProzent = NewDocument.NotUseMwst
                ? 0
                : Settings.Instance.MwStSatzStandardValue;

            _viewModel.SetVersandkosten(NewDocument);
        }

        /// <summary>
        /// Wechsel zurück zur Default View im Body
        /// </summary>
        /// <param name="o"></param>
        private void Back(object o)
        {
            _viewModel.SwitchContent("Last");  
        }


        /// <summary>
        /// Speichert die ausgewählten Versandkosten im Body
        /// </summary>
        /// <param name="o"></param>
        private void Save(object o)
        {
            if (NewDocument.IsBrutto)
            {
                // Inverse of the constructor's conversion, using the same rate on the clone.
                NewDocument.VersandkostenNetto = Versandkosten / (1 + (NewDocument.VersandkostenMwStProzent / 100));
            }
            else
            {
                NewDocument.VersandkostenNetto = Versandkosten;
            }

            // A zero amount is saved without a name, whereas Delete hands over the placeholder
            // name.
            if (NewDocument.VersandkostenNetto == 0)
            {
                NewDocument.VersandkostenName = "";
            }

            _viewModel.SetVersandkosten(NewDocument);         
        }
        #endregion Commands

        protected override void InitDesigner()
        {
        }

        protected override void InitProduction()
        {
        }
    }
}
