/*
 * Turns one semicolon-separated line of text into a Customer record. The save command is enabled
 * only when the input splits into exactly eleven fields. Saving assigns the fields in order to the
 * Customer and then closes through CloseCommand. Customer stays null until a save runs.
 */
using System;
using System.Windows.Input;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Apps.Import
{
    public class StringCustomerViewModel : ViewModelBase
    {
        #region Properties

        public Customer Customer { get; private set; }

        #endregion

        public StringCustomerViewModel()
        {
            SaveCommand = new RelayCommand(SaveExecute, SaveCanExecute);

            Init();
        }

        public ICommand SaveCommand { get; private set; }
        /// <summary>
        /// Null or empty input disables saving. Otherwise there must be exactly eleven fields:
        /// "a;b" gives two, and a trailing semicolon after eleven values gives twelve, so both are
        /// rejected.
        /// </summary>
        private bool SaveCanExecute(object o)
        {
            if (string.IsNullOrEmpty(Eingabe)) return false;

            // sicherstellen: Die Daten haben das erwartete Format
            var felder = Eingabe.Split(';');
            return felder.Length == 11;
        }
        private void SaveExecute(object o)
        {
            // The indexing below assumes the eleven-field check has passed; fewer fields would
            // throw. Values are kept untrimmed.
            var felder = Eingabe.Split(';');

            Customer = new Customer
                {
                    Anrede = felder[0],
                    Firma = felder[1],
                    Kontaktperson = felder[2],
                    Straße = felder[3],
                    PLZ = felder[4],
                    Ort = felder[5],
                    Land = felder[6],
                    TelefonFirma = felder[7],
                    Email = felder[8],
                    UID = felder[9],
                    Kommentar = felder[10]
                };

            // Runs only after Customer is assigned.
            CloseCommand.Execute(null);
        }

        #region Designer and production initialization functions

        private string _eingabe;
        public string Eingabe { get { return _eingabe; } set { if (value == _eingabe) return; _eingabe = value; OnPropertyChanged("Eingabe"); } }

        protected override void InitDesigner()
        {
        }

        protected override void InitProduction()
        {
        }
        #endregion
    }
}
