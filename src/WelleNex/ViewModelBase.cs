using System;
using System.ComponentModel;
using System.Windows.Input;

namespace WelleNex
{
    /// <summary>
    ///     Basis der ViewModels: PropertyChanged, getrennte Initialisierung für Designer und Programm,
    ///     und ein CloseCommand, das die View über RequestClose schließen lässt
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        #region Fields

        private ICommand _closeCommand;

        #endregion Fields

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler RequestClose;

        #endregion Events

        #region Properties

        public ICommand CloseCommand
        {
            get { return _closeCommand ?? (_closeCommand = new RelayCommand(o => OnRequestClose())); }
        }

        #endregion Properties

        #region Methods

        protected void Init()
        {
            if (CommonCode.IsDesignerMode())
            {
                InitDesigner();
            }
            else
            {
                InitProduction();
            }
        }

        protected abstract void InitDesigner();

        protected abstract void InitProduction();

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void OnRequestClose()
        {
            var handler = RequestClose;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion Methods
    }
}
