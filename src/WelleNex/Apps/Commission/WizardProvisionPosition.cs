/*
 * Collects the commission entries for one invoice position. SetRechnung loads the position's
 * existing commissions from the static table, and Add appends an entry for the selected employee
 * whose amount comes from the position's net sum. Save writes every listed entry through the DAL,
 * adds new ones to the static table, and then closes. SetRechnung must run first, because the add
 * command stays disabled until a position is set.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Apps.Commission
{
    /// <summary>
    ///     Provisionen einer Rechnungsposition (ProvisionPositionWindow): Mitarbeiter und Prozent hinzufügen, speichern
    /// </summary>
    public class WizardProvisionPosition : ViewModelBase
    {
        #region Fields

        private DokumentRechnungPosition _position;
        private Employee _selectedEmployee;
        private decimal _prozent;

        #endregion Fields

        #region Constructor

        public WizardProvisionPosition()
        {
            Provisionen = new ObservableCollection<Provision>();
            // Add is enabled only when a position and an employee are present; Prozent is not
            // checked, so 0 is accepted.
            AddCommand = new RelayCommand(Add, o => _position != null && SelectedEmployee != null);
            SaveCommand = new RelayCommand(Save);
            Init();
        }

        #endregion Constructor

        #region Properties

        public ICommand AddCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public ObservableCollection<Provision> Provisionen { get; private set; }

        public ObservableCollection<Employee> Employees
        {
            get { return StaticTables.Employees.Collection; }
        }

        public Employee SelectedEmployee
        {
            get { return _selectedEmployee; }
            set
            {
                _selectedEmployee = value;
                OnPropertyChanged("SelectedEmployee");
            }
        }

        public decimal Prozent
        {
            get { return _prozent; }
            set
            {
                _prozent = value;
                OnPropertyChanged("Prozent");
            }
        }

        #endregion Properties

        #region Methods

        public void SetRechnung(DokumentRechnungPosition position)
        {
            _position = position;
            Provisionen.Clear();
            // Only commissions already held in the in-memory static table are shown, and the list
            // is cleared first so that switching positions does not mix entries.
            foreach (var provision in StaticTables.Provisionen.Collection.Where(p => p.ID_DokumentRechnungPosition == position.ID))
            {
                Provisionen.Add(provision);
            }
        }

        private void Add(object o)
        {
            // The amount is net sum times percent / 100, e.g. SummeNetto 250 with Prozent 4 gives
            // 10. It is computed once here and is not recalculated if Prozent changes afterwards.
            Provisionen.Add(new Provision
            {
                ID_Employee = SelectedEmployee.ID,
                ID_DokumentRechnung = _position.ID_DokumentRechnung,
                ID_DokumentRechnungPosition = _position.ID,
                Prozent = Prozent,
                Provisionsbetrag = _position.SummeNetto * Prozent / 100
            });
        }

        private void Save(object o)
        {
            foreach (var provision in Provisionen)
            {
                // Every entry, old or new, goes through UpdateInsertDelete; the Contains check
                // keeps entries that were loaded from the static table from being added to it
                // twice.
                DbModel.DAL.Provision.UpdateInsertDelete(provision);
                if (!StaticTables.Provisionen.Collection.Contains(provision))
                {
                    StaticTables.Provisionen.Collection.Add(provision);
                }
            }
            // The window closes only after all entries have been written.
            CloseCommand.Execute(null);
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
