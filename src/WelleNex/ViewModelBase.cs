/*
 * Base class for the view models. Subclass setters raise PropertyChanged through it. A close
 * command, created on first use, raises RequestClose for the owning window to act on. Init, called
 * by a subclass, runs InitDesigner in the designer and InitProduction at run time.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace WelleNex
{
    /// <summary>
    ///     Basis der ViewModels: Änderungsmeldungen, Schließen-Befehl mit RequestClose für das Fenster,
    ///     und die Initialisierung getrennt für Designer und Programm
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private ICommand _closeCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Das Fenster des ViewModels soll geschlossen werden
        /// </summary>
        public event EventHandler RequestClose;

        public ICommand CloseCommand
        {
            // The command is created on first access and then reused, so every binding gets the
            // same instance.
            get { return _closeCommand ?? (_closeCommand = new RelayCommand(o => OnRequestClose())); }
        }

        protected void Init()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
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
            // Copying the delegate first means a handler that unsubscribes between the null check
            // and the call cannot cause a null reference.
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
    }
}
