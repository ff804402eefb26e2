/*
 * Edits the discount of the wizard's document on a clone of BodyWizardViewModel.NewDocument and
 * hands it back through SetRabatt. Prozent and Betrag act as a pair of opposite flags that choose
 * whether the percentage or the net amount is kept on Save. Unlike the surcharge editor, no sign
 * handling is done, so values are edited as stored. A placeholder name is used while no discount
 * exists and cleared on Save when it is still unused.
 */
using System.Windows.Input;
using WelleNex._Resources.Languages;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;

namespace WelleNex.Wizard
{
    public class RabattViewModel : ViewModelBase
    {
        #region Fields

        private readonly BodyWizardViewModel _viewModel;

        private Dokument _newDocument;
        private bool _prozent;
        /// <summary>
        /// Starts true so exactly one mode is selected before the constructor runs; a document with
        /// neither value set stays in amount mode.
        /// </summary>
        private bool _betrag = true;

        #endregion Fields

        #region Constructor

        public RabattViewModel(BodyWizardViewModel vm)
        {
            _viewModel = vm;
            NewDocument = (Dokument)_viewModel.NewDocument.Clone();
 
            // A non-zero percentage wins over a net amount; with only a net amount, Betrag is
            // already true, so that branch changes nothing.
            if (NewDocument.RabattProzent != 0)
            {
                Prozent = true;
            }
            else if (NewDocument.RabattNetto != 0)
            {
                Betrag = true;
            }

            if (string.IsNullOrWhiteSpace(NewDocument.RabattName) 
                && NewDocument.RabattNetto == 0
                && NewDocument.RabattProzent == 0)
            {
                NewDocument.RabattName = Strings.RABATT;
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

        public bool Prozent
        {
            get { return _prozent; }
            set
            {
                if (value.Equals(_prozent))
                {
                    return;
                }

                _prozent = value;

                // Each setter sets the other to the opposite value, and the equality guard ends
                // the recursion: Prozent=true sets Betrag false, which tries Prozent=true again
                // and returns at once.
                Betrag = !value;

                OnPropertyChanged("Prozent");
            }
        }

        public bool Betrag
        {
            get { return _betrag; }
            set
            {
                if (value.Equals(_betrag))
                {
                    return;
                }

                _betrag = value;
                Prozent = !value;
                OnPropertyChanged("Betrag");
            }
        }

        #endregion Properties

        #region Commands

        /// <summary>
        /// Löscht den ausgewählten Rabatt im Body 
        /// </summary>
        /// <param name="o"></param>
        private void Delete(object o)
        {
            NewDocument.RabattName              = Strings.RABATT;
            NewDocument.RabattNetto             = 0;
            NewDocument.RabattProzent           = 0;
            NewDocument.RabattMwStProzent       = -1;

            Save(null);
        }

        /// <summary>
        /// Speichert den ausgewählten Rabatt im Body
        /// </summary>
        /// <param name="o"></param>
        private void Save(object o)
        {
            // Clears whichever value does not belong to the chosen mode, so a discount is never
            // stored as both percentage and amount.
            if (Prozent)
            {
                NewDocument.RabattNetto = 0;
            }
            else if (Betrag)
            {
                NewDocument.RabattProzent = 0;
            }

            // A placeholder name left on a discount with no value is saved empty; Delete relies on
            // this to clear the name.
            if (NewDocument.RabattName == Strings.RABATT
                && NewDocument.RabattNetto == 0
                && NewDocument.RabattProzent == 0)
            {
                NewDocument.RabattName = "";
            }

            NewDocument.RabattMwStProzent = -1;

            _viewModel.SetRabatt(NewDocument);
        }

        /// <summary>
        /// Wechsel zurück a Default View im Body
        /// </summary>
        /// <param name="o"></param>
        private void Back(object o)
        {
            _viewModel.SwitchContent("Last");  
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
