/*
 * Keeps one observable collection of model objects, created empty by the constructor and exposed
 * through a read-only property whose contents callers change directly.
 */
using System.Collections.ObjectModel;
using WelleNex.NewDbModel.DbModel;

namespace WelleNex.NewDbModel.Manager
{
    public class ForeignKeyManager
    {
        private ObservableCollection<DbModelBase> _foreignKeys;

        public ForeignKeyManager()
        {
            InitFk();
        }

        // Helpers
        public ObservableCollection<DbModelBase> ForeignKeys
        {
            get { return _foreignKeys; }
        }

        /// <summary>
        ///     Initialisiert die ObservableCollections mit den Fremdschlüsseln.
        /// </summary>
        private void InitFk()
        {
            // Clearing an existing collection instead of replacing it keeps observers bound to the
            // same instance.
            if (_foreignKeys == null)
            {
                _foreignKeys = new ObservableCollection<DbModelBase>();
            }
            else
            {
                _foreignKeys.Clear();
            }
        }
    }
}
