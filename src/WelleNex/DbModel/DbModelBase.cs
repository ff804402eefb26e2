using System;
using System.ComponentModel;
using WelleNex.NewDbModel.DbDescription;

namespace WelleNex.DbModel
{
    /// <summary>
    ///     Basis aller Tabellenmodelle: jede schreibbare Eigenschaft eines Datenbanktyps ist eine Spalte,
    ///     darum hält die Basis nur ID und das Löschkennzeichen.
    /// </summary>
    [Serializable]
    public abstract class DbModelBase : INotifyPropertyChanged, DbDescriptionBase
    {
        private int _id;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("ID")]
        public int ID
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged("ID");
            }
        }

        /// <summary>
        ///     Beim nächsten UpdateInsertDelete wird der Datensatz gelöscht
        /// </summary>
        public bool _DELETE { get; set; }

        public void SetIdWithoutPropertyChanging(int id)
        {
            _id = id;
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
        ///     Lädt den Datensatz neu aus der Datenbank, liefert bei Erfolg true
        /// </summary>
        public abstract bool Refresh();

        /// <summary>
        ///     Lädt die ganze Tabelle im Zwischenspeicher neu
        /// </summary>
        public abstract bool RefreshAll();
    }
}
