/*
 * Holds one line of an incoming invoice, tied to its invoice only through the integer
 * ID_Eingangsrechnung. New lines take the default VAT rate from Settings. Stored lines copy every
 * field from EingangsrechnungPositionDescription without notifications. GetDbObject writes the
 * same set of fields back to a new description. The manager hooks target
 * Managers.EingangsrechnungPosition, the line has no dependencies, and GetAllOwners returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelleNex.Einstellungen;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class EingangsrechnungPosition : DbModelBase
    {
        #region Constructor

        public EingangsrechnungPosition() : base(new EingangsrechnungPositionDescription())
        {
            // Assigned through the property, so a nonzero default raises a notification. A default
            // of 0 equals the field's start value and raises none.
            MwSt = Settings.Instance.MwStSatzStandardValue;
        }

        /// <summary>
        /// Backing fields are set directly, so loading a line raises no change notifications.
        /// </summary>
        public EingangsrechnungPosition(EingangsrechnungPositionDescription dbObject) : base(dbObject)
        {
            _beschreibung = dbObject.Beschreibung;
            _gruppe = dbObject.Gruppe;
            _idEingangsrechnungen = dbObject.ID_Eingangsrechnung;
            _leistungszeitraum = dbObject.Leistungszeitraum;
            _menge = dbObject.Menge;
            _mwSt = dbObject.MwSt;
            _netto = dbObject.Netto;
        }

        #endregion

        #region Members

        private string _beschreibung;
        private string _gruppe;
        private int _idEingangsrechnungen;
        private string _leistungszeitraum;
        private decimal _menge;
        private decimal _mwSt;
        private decimal _netto;

        private Eingangsrechnung _eingangsrechnung;

        #endregion

        #region Properties

        public string Leistungszeitraum
        {
            get { return _leistungszeitraum; }
            set
            {
                if (_leistungszeitraum == value)
                    return;
                _leistungszeitraum = value;
                OnPropertyChanged("Leistungszeitraum");
            }
        }

        /// <summary>
        /// Decimal rate with no range check in this class. Any value, including a negative one, is
        /// accepted.
        /// </summary>
        public decimal MwSt
        {
            get { return _mwSt; }
            set
            {
                if (_mwSt == value)
                    return;
                _mwSt = value;
                OnPropertyChanged("MwSt");
            }
        }

        public decimal Netto
        {
            get { return _netto; }
            set
            {
                if (_netto == value)
                    return;
                _netto = value;
                OnPropertyChanged("Netto");
            }
        }

        public decimal Menge
        {
            get { return _menge; }
            set
            {
                if (_menge == value)
                    return;
                _menge = value;
                OnPropertyChanged("Menge");
            }
        }

        /// <summary>
        /// Links the line to its invoice by ID only. Changing it moves the line to another invoice
        /// when it is next saved.
        /// </summary>
        public int ID_Eingangsrechnung
        {
            get { return _idEingangsrechnungen; }
            set
            {
                if (_idEingangsrechnungen == value)
                    return;
                _idEingangsrechnungen = value;
                OnPropertyChanged("ID_Eingangsrechnung");
            }
        }

        public string Beschreibung
        {
            get { return _beschreibung; }
            set
            {
                if (_beschreibung == value)
                    return;
                _beschreibung = value;
                OnPropertyChanged("Beschreibung");
            }
        }

        public string Gruppe
        {
            get { return _gruppe; }
            set
            {
                if (_gruppe == value)
                    return;
                _gruppe = value;
                OnPropertyChanged("Gruppe");
            }
        }

        #endregion

        #region Methods

        private void InitForeignKeys()
        {
        }

        #endregion

        /// <summary>
        /// Copies public writable properties from instance into this object through their setters.
        /// If instance is not an EingangsrechnungPosition, nothing is copied.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var clone = instance as EingangsrechnungPosition;
            if (clone == null)
                return;
            foreach (var propertyInfo in typeof(EingangsrechnungPosition).GetProperties().Where(p => p.CanWrite))
            {
                propertyInfo.SetValue(this, propertyInfo.GetValue(clone));
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new EingangsrechnungPosition();
        }

        /// <summary>
        /// No related records are saved with a line.
        /// </summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        /// <summary>
        /// No related records are deleted with a line.
        /// </summary>
        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        /// <summary>
        /// Builds a new description from the current values. Keep these fields in step with the
        /// description constructor when a column is added.
        /// </summary>
        protected override DbDescriptionBase GetDbObject()
        {
            return new EingangsrechnungPositionDescription
            {
                Beschreibung = Beschreibung,
                Gruppe = Gruppe,
                ID_Eingangsrechnung = ID_Eingangsrechnung,
                Leistungszeitraum = Leistungszeitraum,
                Menge = Menge,
                MwSt = MwSt,
                Netto = Netto
            };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            Managers.EingangsrechnungPosition.Remove((EingangsrechnungPosition) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.EingangsrechnungPosition.Add((EingangsrechnungPosition) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.EingangsrechnungPosition.Collection.Contains(element);
        }

        /// <summary>
        /// Names the description type this model converts to and from.
        /// </summary>
        public override Type GetDbDescriptionType()
        {
            return typeof(EingangsrechnungPositionDescription);
        }

        public override string GetTableName()
        {
            return Managers.EingangsrechnungPosition.TableName;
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
