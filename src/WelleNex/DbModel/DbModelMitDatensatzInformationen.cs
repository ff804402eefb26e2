/*
 * Adds a Status value to the base model, a lazily built list of DatensatzInformation entries
 * belonging to the record, and an abstract Clone.
 */
using System;
using System.Linq;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions;

namespace WelleNex.DbModel
{
    /// <summary>
    ///     Modell mit Status und Status-/Kommentar-Einträgen (DatensatzInformation)
    /// </summary>
    [Serializable]
    public abstract class DbModelMitDatensatzInformationen : DbModelBase
    {
        private int _status;
        [NonSerialized] private TrulyObservableCollection<DatensatzInformation> _dokumentStatus;

        public virtual int Status
        {
            get { return _status; }
            set
            {
                if (_status == value)
                    return;
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        public TrulyObservableCollection<DatensatzInformation> DokumentStatus
        {
            get
            {
                // Built on first read and kept until the setter replaces it. With ID > 0 it holds
                // the entries of StaticTables.DatensatzInformationen whose foreign key for this
                // record equals ID; otherwise it starts empty. The field is not serialized, so a
                // deserialized copy builds it anew.
                return _dokumentStatus ?? (_dokumentStatus = ID > 0
                    ? new TrulyObservableCollection<DatensatzInformation>(StaticTables.DatensatzInformationen.Collection.Where(info => info.GetForeignKey(this) == ID))
                    : new TrulyObservableCollection<DatensatzInformation>());
            }
            set { _dokumentStatus = value; }
        }

        public abstract object Clone();
    }
}
