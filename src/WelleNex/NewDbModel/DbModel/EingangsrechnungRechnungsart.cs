/*
 * Holds an invoice-type lookup record with a Name and an integer Geldverkehr. Eingangsrechnung
 * stores the ID of such a record in ID_EingangsrechnungRechnungsart. Values load from
 * EingangsrechnungRechnungsartDescription without notifications and are written back by
 * GetDbObject. The manager hooks target Managers.EingangsrechnungRechnungsart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class EingangsrechnungRechnungsart : DbModelBase
    {
        #region Constructors

        public EingangsrechnungRechnungsart()
            : base(new EingangsrechnungRechnungsartDescription())
        {
        }

        /// <summary>
        /// Backing fields are set directly, so loading raises no change notifications.
        /// </summary>
        public EingangsrechnungRechnungsart(EingangsrechnungRechnungsartDescription dbObject) : base(dbObject)
        {
            _name = dbObject.Name;
            _geldverkehr = dbObject.Geldverkehr;
        }

        #endregion

        #region Members

        private string _name;
        private int _geldverkehr;

        #endregion

        #region Properties

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value)
                    return;
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Plain integer with no range check. Any value is stored and notified if it differs from
        /// the current one.
        /// </summary>
        public int Geldverkehr
        {
            get { return _geldverkehr; }
            set
            {
                if (_geldverkehr == value)
                    return;
                _geldverkehr = value;
                OnPropertyChanged("Geldverkehr");
            }
        }

        #endregion

        /// <summary>
        /// Copies public writable properties from instance into this object. If instance is not an
        /// EingangsrechnungRechnungsart, nothing is copied.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var clone = instance as EingangsrechnungRechnungsart;
            if (clone == null)
                return;
            foreach (var propertyInfo in typeof(EingangsrechnungRechnungsart).GetProperties().Where(p => p.CanWrite))
            {
                propertyInfo.SetValue(this, propertyInfo.GetValue(clone));
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new EingangsrechnungRechnungsart();
        }

        /// <summary>
        /// No related records are saved or deleted with this lookup record.
        /// </summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        /// <summary>
        /// Builds a new description holding only the two mapped fields.
        /// </summary>
        protected override DbDescriptionBase GetDbObject()
        {
            return new EingangsrechnungRechnungsartDescription
            {
                Geldverkehr = Geldverkehr,
                Name = Name
            };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            Managers.EingangsrechnungRechnungsart.Remove((EingangsrechnungRechnungsart) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.EingangsrechnungRechnungsart.Add((EingangsrechnungRechnungsart) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.EingangsrechnungRechnungsart.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof(EingangsrechnungRechnungsartDescription);
        }

        public override string GetTableName()
        {
            return Managers.EingangsrechnungRechnungsart.TableName;
        }

        /// <summary>
        /// Returns null, not an empty list, so callers must check for null before iterating the
        /// result.
        /// </summary>
        public override List<DbModelBase> GetAllOwners()
        {
            return null;
        }
    }
}
