/*
 * Represents one discount entry that belongs to an incoming invoice through ID_Eingangsrechnung,
 * with a date, a percentage and a value, and maps it to and from
 * EingangsrechnungSkontoDescription. The description constructor copies that object's values into
 * the fields, and GetDbObject builds a new description from the properties, so the two form a
 * round trip. The overrides connect the entity to DbModelBase. NewInstance and Clone produce
 * copies, and the Managers.EingangsrechnungSkonto manager holds the instances and supplies the
 * table name. No dependent records are inserted or deleted along with it.
 */
namespace WelleNex.NewDbModel.DbModel
{
    using WelleNex.NewDbModel.DbDescription;
    using WelleNex.NewDbModel.Manager;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public class EingangsrechnungSkonto : DbModelBase
    {
        private DateTime? _datum;

        private Eingangsrechnung _eingangsrechnung;

        private int _idEingangsrechnungen;

        private decimal _prozentsatz;

        private decimal _wert;

        #region Public Constructors

        public EingangsrechnungSkonto()
            : base(new EingangsrechnungSkontoDescription())
        {
            // Datum is assigned through the property, so a new entry starts at the local current
            // time and a change notification is raised, because null differs from the new value.
            this.Datum = DateTime.Now;
        }

        public EingangsrechnungSkonto(EingangsrechnungSkontoDescription dbObject)
            : base(dbObject)
        {
            // The fields are filled directly, so loading from a description raises no
            // property-change notifications.
            this._datum = dbObject.Datum;
            this._idEingangsrechnungen = dbObject.ID_Eingangsrechnung;
            this._prozentsatz = dbObject.Prozentsatz;
            this._wert = dbObject.Wert;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Datum.
        /// </summary>
        public DateTime? Datum
        {
            get
            {
                return this._datum;
            }

            set
            {
                // The notification fires only on a real change. Two DateTime values compare by
                // ticks and ignore Kind, so a UTC and a local value with equal ticks count as the
                // same.
                if (this._datum != value)
                {
                    this._datum = value;
                    this.OnPropertyChanged("Datum");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Wert.
        /// </summary>
        public decimal Wert
        {
            get
            {
                return this._wert;
            }

            set
            {
                // Decimal equality ignores scale. Setting 2.00m over 2.0m counts as no change, so
                // the stored value keeps its old scale and no notification is raised.
                if (this._wert != value)
                {
                    this._wert = value;
                    this.OnPropertyChanged("Wert");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Prozentsatz.
        /// </summary>
        public decimal Prozentsatz
        {
            get
            {
                return this._prozentsatz;
            }

            set
            {
                if (this._prozentsatz != value)
                {
                    this._prozentsatz = value;
                    this.OnPropertyChanged("Prozentsatz");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ID_Eingangsrechnung.
        /// </summary>
        public int ID_Eingangsrechnung
        {
            get
            {
                return this._idEingangsrechnungen;
            }

            set
            {
                if (this._idEingangsrechnungen != value)
                {
                    this._idEingangsrechnungen = value;
                    this.OnPropertyChanged("ID_Eingangsrechnung");
                }
            }
        }

        #endregion

        #region Protected Methods

        protected override void Clone(DbModelBase instance)
        {
            EingangsrechnungSkonto item = instance as EingangsrechnungSkonto;
            if (item != null)
            {
                // Reflection copies every public writable property, inherited ones included,
                // through its setter, so each property that differs raises its notification. If
                // instance is not an EingangsrechnungSkonto, nothing is copied.
                foreach (PropertyInfo property in typeof(EingangsrechnungSkonto).GetProperties().Where(p => p.CanWrite))
                {
                    property.SetValue(this, property.GetValue(item));
                }
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new EingangsrechnungSkonto();
        }

        #region Insert Update Dependencies

        /// <summary>
        /// An empty list means no related records are saved together with this one.
        /// </summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        #endregion

        #region Delete Dependencies

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        #endregion

        protected override DbDescriptionBase GetDbObject()
        {
            // This must list the same columns the description constructor reads. A column added in
            // one place but not the other would be lost on save or on load.
            return new EingangsrechnungSkontoDescription { Datum = this.Datum, ID_Eingangsrechnung = this.ID_Eingangsrechnung, Prozentsatz = this.Prozentsatz, Wert = this.Wert };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if element is another model type. This applies
            // to AddToManager as well.
            Managers.EingangsrechnungSkonto.Remove((EingangsrechnungSkonto)element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.EingangsrechnungSkonto.Add((EingangsrechnungSkonto)element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.EingangsrechnungSkonto.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof(EingangsrechnungSkontoDescription);
        }

        public override string GetTableName()
        {
            return Managers.EingangsrechnungSkonto.TableName;
        }

        public override List<DbModelBase> GetAllOwners()
        {
            // This returns null rather than an empty list, so callers must check for null before
            // iterating.
            return null;
        }

        #endregion
    }
}
