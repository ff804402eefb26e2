using System.ComponentModel;

namespace WelleNex.NewDbModel.Manager
{
    /// <summary>
    ///     Basis eines Fremdschlüssels: die Id des fremden Datensatzes, dessen Modell im ForeignKeyManager steht
    /// </summary>
    public abstract class ForeignKey : INotifyPropertyChanged
    {
        private int _id;

        protected ForeignKey(ForeignKeyManager manager)
        {
            Manager = manager;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ForeignKeyManager Manager { get; private set; }

        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        ///     Holt das fremde Modell (oder die fremden Modelle) zur Id
        /// </summary>
        protected abstract void Init();
    }
}
