using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    /// <summary>
    ///     Basis der Modelle der neuen Schicht: hält die Zeile, aus der das Modell geladen wurde (DatenbankObjekt),
    ///     und seine Fremdschlüssel; jedes Modell beschreibt seine Tabelle, seine Zeile und seine Abhängigen.
    /// </summary>
    public abstract class DbModelBase : INotifyPropertyChanged
    {
        private ForeignKeyManager _foreignKeyManager;

        protected DbModelBase(DbDescriptionBase datenbankObjekt)
        {
            DatenbankObjekt = datenbankObjekt;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Die zuletzt geladene oder gespeicherte Zeile; ihre ID ist die des Modells
        /// </summary>
        public DbDescriptionBase DatenbankObjekt { get; private set; }

        /// <summary>
        ///     Die verknüpften Modelle, null bis InitFk gerufen wurde
        /// </summary>
        protected ObservableCollection<DbModelBase> ForeignKeys
        {
            get { return _foreignKeyManager == null ? null : _foreignKeyManager.ForeignKeys; }
        }

        /// <summary>
        ///     Speichert die Zeile des Modells (GetDbObject) in seine Tabelle, dann seine Abhängigen,
        ///     und nimmt es in seinen Manager auf
        /// </summary>
        public void InsertUpdate()
        {
            var zeile = GetDbObject();
            zeile.ID = DatenbankObjekt.ID;
            DalBase.UpdateInsertDelete(GetTableName(), (dynamic) zeile);
            DatenbankObjekt = zeile;
            foreach (var abhaengig in InsertUpdateDependencies().Where(abhaengig => abhaengig != null))
            {
                abhaengig.InsertUpdate();
            }
            if (!ManagerContains(this))
            {
                AddToManager(this);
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
        ///     Beginnt die Fremdschlüssel neu (leer)
        /// </summary>
        protected void InitFk()
        {
            _foreignKeyManager = new ForeignKeyManager();
        }

        /// <summary>
        ///     Die Fremdschlüssel vom Typ T
        /// </summary>
        protected ObservableCollection<T> GetForeignKey<T>() where T : DbModelBase
        {
            return new ObservableCollection<T>(ForeignKeys.OfType<T>());
        }

        #region Von jedem Modell

        protected abstract void Clone(DbModelBase instance);

        protected abstract DbModelBase NewInstance();

        protected abstract List<DbModelBase> InsertUpdateDependencies();

        protected abstract List<DbModelBase> DeleteDependencies();

        protected abstract DbDescriptionBase GetDbObject();

        protected abstract void DeleteFromManager(DbModelBase element);

        protected abstract void AddToManager(DbModelBase element);

        protected abstract bool ManagerContains(DbModelBase element);

        public abstract Type GetDbDescriptionType();

        public abstract string GetTableName();

        public abstract List<DbModelBase> GetAllOwners();

        #endregion
    }
}
