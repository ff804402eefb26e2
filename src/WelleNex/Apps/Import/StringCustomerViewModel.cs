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
        private bool SaveCanExecute(object o)
        {
            if (string.IsNullOrEmpty(Eingabe)) return false;

            // sicherstellen: Die Daten haben das erwartete Format
            var temp = Eingabe.Split(';');
            return temp.Length == 11;
        }
        private void SaveExecute(object o)
        {
            var temp = Eingabe.Split(';');

            Customer = new Customer
                {
                    Anrede = temp[0],
                    Firma = temp[1],
                    Kontaktperson = temp[2],
                    Straße = temp[3],
                    PLZ = temp[4],
                    Ort = temp[5],
                    Land = temp[6],
                    TelefonFirma = temp[7],
                    Email = temp[8],
                    UID = temp[9],
                    Kommentar = temp[10]
                };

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
