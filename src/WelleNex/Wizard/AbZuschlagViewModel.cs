/*
 * Edits the surcharge or deduction of the wizard's document on a clone of
 * BodyWizardViewModel.NewDocument and hands the clone back through SetAbZuschlag. The constructor
 * splits signed amounts into positive magnitudes plus the Abziehen flag, and picks percent mode
 * when a percentage is set. Save reverses this by zeroing the unused kind of value and re-applying
 * the sign. A placeholder name is filled in for an empty surcharge and removed again on Save if
 * nothing was entered. Delete resets the clone and runs the same Save path, while Back only
 * switches the view without handing anything back.
 */
using System;
using System.Windows;
using System.Windows.Input;
using WelleNex._Resources.Languages;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Wizard
{
    public class AbZuschlagViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Clone of the wizard document; all edits go here until Save passes it to SetAbZuschlag.
        /// </summary>
        private readonly Dokument _dokumentKopie;
        private readonly BodyWizardViewModel _viewModel;

        private bool _abziehen;
        private bool _prozent;

        #endregion Fields

        #region Constructor

        public AbZuschlagViewModel(BodyWizardViewModel vm)
        {
            _viewModel = vm;
            _dokumentKopie = (Dokument)vm.NewDocument.Clone();

            // Negative stored values mean a deduction and the view edits only magnitudes, so for
            // example ZuschlagProzent -5 becomes 5 with Abziehen true.
            if (_dokumentKopie.ZuschlagProzent < 0)
            {
                _dokumentKopie.ZuschlagProzent = _dokumentKopie.ZuschlagProzent*-1;
                _abziehen = true;
            }

            if (_dokumentKopie.ZuschlagNetto < 0)
            {
                _dokumentKopie.ZuschlagNetto = _dokumentKopie.ZuschlagNetto*-1;
                _abziehen = true;
            }

            // Percent mode is chosen only from a non-zero percentage; when only a net amount or
            // nothing is set, Prozent stays false.
            if (_dokumentKopie.ZuschlagProzent != 0)
            {
                _prozent = true;
            }

            if (string.IsNullOrWhiteSpace(_dokumentKopie.ZuschlagName)
                && _dokumentKopie.ZuschlagNetto == 0
                && _dokumentKopie.ZuschlagProzent == 0)
            {
                _dokumentKopie.ZuschlagName = Strings.ZUSCHLAG;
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

        public Dokument DokumentKopie
        {
            get { return _dokumentKopie; }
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
                OnPropertyChanged("Prozent");
            }
        }

        public bool Abziehen
        {
            get { return _abziehen; }
            set
            {
                if (value.Equals(_abziehen))
                {
                    return;
                }

                _abziehen = value;
                OnPropertyChanged("Abziehen");
            }
        }

        #endregion Properties

        #region Commands

        /// <summary>
        /// Speichert den ausgewählten Zuschlag im Body
        /// </summary>
        /// <param name="o"></param>
        private void Save(object o)
        {
            // Only the value that matches the chosen mode survives: in percent mode a leftover net
            // amount is dropped, otherwise the percentage is.
            if(Prozent)
            {
                _dokumentKopie.ZuschlagNetto = 0;
            } else
            {
                _dokumentKopie.ZuschlagProzent = 0;
            }

            // Re-applies the sign split off in the constructor, so Prozent with 5 and Abziehen
            // saves -5.
            if (Abziehen)
            {
                _dokumentKopie.ZuschlagProzent = _dokumentKopie.ZuschlagProzent*-1;
                _dokumentKopie.ZuschlagNetto = _dokumentKopie.ZuschlagNetto*-1;
            }

            // An untouched placeholder with no amount is saved as an empty name, so Delete also
            // ends with no name.
            if (_dokumentKopie.ZuschlagName == Strings.ZUSCHLAG
                 && _dokumentKopie.ZuschlagNetto == 0
                 && _dokumentKopie.ZuschlagProzent == 0)
            {
                _dokumentKopie.ZuschlagName = "";
            }

            _dokumentKopie.ZuschlagMwStProzent = -1;

            _viewModel.SetAbZuschlag(_dokumentKopie);
        }

        /// <summary>
        /// Löscht den ausgewählten Zuschlag im Body
        /// </summary>
        /// <param name="o"></param>
        private void Delete(object o)
        {
            _dokumentKopie.ZuschlagName       = Strings.ZUSCHLAG;
            _dokumentKopie.ZuschlagNetto      = 0;
            _dokumentKopie.ZuschlagProzent    = 0;
            _dokumentKopie.ZuschlagMwStProzent= -1;

            Save(null);
        }

        /// <summary>
        /// Wechsel zurück auf default View im Body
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
