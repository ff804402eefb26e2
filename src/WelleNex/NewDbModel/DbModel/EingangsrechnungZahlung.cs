/*
 * Represents one payment against an incoming invoice, linked by ID_Eingangsrechnung and
 * ID_KassenbuchEintrag, with an amount, a date and an account text. It converts to and from
 * EingangsrechnungZahlungDescription. The description constructor writes that object's values
 * straight into the fields, and GetDbObject reads the properties back into a fresh description, so
 * the two must stay in step. The DbModelBase overrides route storage through
 * Managers.EingangsrechnungZahlung, which holds instances and names the table. Copies are produced
 * by NewInstance plus the reflection-based Clone. The dependency lists are empty, so saving or
 * deleting a payment touches no other record.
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

    public class EingangsrechnungZahlung : DbModelBase
    {
        private decimal _betrag;

        private DateTime? _datum;

        private int _idEingangsrechnungen;

        private int _idKassenbuchEintrag;

        private string _konto;

        #region Public Constructors

        public EingangsrechnungZahlung()
            : base(new EingangsrechnungZahlungDescription())
        {
            // The setter is used here, so the new payment's date starts at the local current time
            // and a notification for Datum is raised.
            this.Datum = DateTime.Now;
        }

        public EingangsrechnungZahlung(EingangsrechnungZahlungDescription dbObject)
            : base(dbObject)
        {
            // Direct field writes skip OnPropertyChanged, so materialising a loaded row does not
            // look like a user edit.
            this._betrag = dbObject.Betrag;
            this._datum = dbObject.Datum;
            this._idEingangsrechnungen = dbObject.ID_Eingangsrechnung;
            this._idKassenbuchEintrag = dbObject.ID_KassenbuchEintrag;
            this._konto = dbObject.Konto;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Betrag.
        /// </summary>
        public decimal Betrag
        {
            get
            {
                return this._betrag;
            }

            set
            {
                // Decimal comparison ignores trailing zeros. Assigning 10.50m when 10.5m is stored
                // is not a change and keeps the old scale.
                if (this._betrag != value)
                {
                    this._betrag = value;
                    this.OnPropertyChanged("Betrag");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Konto.
        /// </summary>
        public string Konto
        {
            get
            {
                return this._konto;
            }

            set
            {
                // The string operator compares values ordinally. Replacing null with an empty
                // string counts as a change, while assigning an equal string with a different
                // reference does not.
                if (this._konto != value)
                {
                    this._konto = value;
                    this.OnPropertyChanged("Konto");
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

        /// <summary>
        /// Gets or sets the ID_KassenbuchEintrag.
        /// </summary>
        public int ID_KassenbuchEintrag
        {
            get
            {
                return this._idKassenbuchEintrag;
            }

            set
            {
                // An int ID has no null state, so a payment with no cash-book entry carries
                // whatever default value is written here, 0 for a new instance.
                if (this._idKassenbuchEintrag != value)
                {
                    this._idKassenbuchEintrag = value;
                    this.OnPropertyChanged("ID_KassenbuchEintrag");
                }
            }
        }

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
                // Nullable DateTime equality treats null as equal only to null and compares ticks
                // otherwise, ignoring Kind.
                if (this._datum != value)
                {
                    this._datum = value;
                    this.OnPropertyChanged("Datum");
                }
            }
        }

        #endregion

        #region Protected Methods

        protected override void Clone(DbModelBase instance)
        {
            EingangsrechnungZahlung item = instance as EingangsrechnungZahlung;
            if (item != null)
            {
                // Each writable public property is read from item and written through its own
                // setter, so only differing values raise notifications. A null or foreign-typed
                // instance leaves this object unchanged.
                foreach (PropertyInfo property in typeof(EingangsrechnungZahlung).GetProperties().Where(p => p.CanWrite))
                {
                    property.SetValue(this, property.GetValue(item));
                }
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new EingangsrechnungZahlung();
        }

        #region Insert Update Dependencies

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
            // Each field read by the description constructor must appear here too, or that column
            // is dropped on save.
            return new EingangsrechnungZahlungDescription { Betrag = this.Betrag, Datum = this.Datum, ID_Eingangsrechnung = this.ID_Eingangsrechnung, ID_KassenbuchEintrag = this.ID_KassenbuchEintrag, Konto = this.Konto };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The explicit cast throws if a different model type is passed. AddToManager behaves
            // the same way.
            Managers.EingangsrechnungZahlung.Remove((EingangsrechnungZahlung)element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.EingangsrechnungZahlung.Add((EingangsrechnungZahlung)element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            // The lookup uses the manager collection's Contains, so the result depends on that
            // collection's equality rules for DbModelBase elements.
            return Managers.EingangsrechnungZahlung.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof(EingangsrechnungZahlungDescription);
        }

        public override string GetTableName()
        {
            return Managers.EingangsrechnungZahlung.TableName;
        }

        public override List<DbModelBase> GetAllOwners()
        {
            // This returns null, not an empty list like the dependency methods, so callers need a
            // null check.
            return null;
        }

        #endregion
    }
}
