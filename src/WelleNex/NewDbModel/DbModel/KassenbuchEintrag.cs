/*
 * Models one cash-book entry that DbModelBase persists: income, expense, VAT, booking text,
 * number, date, editor and the ID of the owning KassenbuchKasse. Setters raise PropertyChanged
 * only when the value really changes, and a nonzero value set through Einnahmen or Ausgaben zeroes
 * the other. The owning Kasse is resolved lazily by ID from Managers.KassenbuchKasse and kept in
 * the base's ForeignKeys, while ID_KassenbuchKasse and KassenbuchKasse keep each other in step.
 * GetDbObject turns the state back into a KassenbuchEintragDescription, and the manager overrides
 * route add, remove and lookup to Managers.KassenbuchEintrag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class KassenbuchEintrag : DbModelBase
    {
        private decimal _ausgaben;
        private string _bearbeiter;
        private string _buchungstext;
        private DateTime? _datum;
        private decimal _einnahmen;
        private int _idKassenbuchKasse;
        /// <summary>
        /// Cached owner object; read it through KassenbuchKasse so the lazy lookup runs before the
        /// value is used.
        /// </summary>
        private KassenbuchKasse _kassenbuchkasse;
        private int _nummer;
        private decimal _umsatzsteuer;

        /// <summary>
        /// A fresh entry gets the current local time as Datum; every other value keeps its default
        /// (0 or null) until set.
        /// </summary>
        public KassenbuchEintrag()
            : base(new KassenbuchEintragDescription())
        {
            Datum = DateTime.Now;
        }

        /// <summary>
        /// The ID is assigned before the object: the ID setter looks the Kasse up in the manager,
        /// then the KassenbuchKasse setter installs the passed instance, whose ID already matches,
        /// so the ID setter's equality check makes that write a no-op. A null kasse leaves the
        /// entry without an owner.
        /// </summary>
        public KassenbuchEintrag(KassenbuchKasse kasse)
            : this()
        {
            if (kasse != null)
            {
                ID_KassenbuchKasse = kasse.DatenbankObjekt.ID;
                KassenbuchKasse = kasse;
            }
        }

        /// <summary>
        /// Loads a stored row by writing the fields directly, so no PropertyChanged fires and the
        /// Einnahmen/Ausgaben zeroing does not run; the Kasse object is not looked up until
        /// KassenbuchKasse is first read.
        /// </summary>
        public KassenbuchEintrag(KassenbuchEintragDescription dbModel)
            : base(dbModel)
        {
            _bearbeiter = dbModel.Bearbeiter;
            _einnahmen = dbModel.Einnahmen;
            _buchungstext = dbModel.Buchungstext;
            _datum = dbModel.Datum;
            _idKassenbuchKasse = dbModel.ID_KassenbuchKasse;
            _nummer = dbModel.Nummer;
            _umsatzsteuer = dbModel.Umsatzsteuer;
            _ausgaben = dbModel.Ausgaben;
        }

        public int ID_KassenbuchKasse
        {
            get { return _idKassenbuchKasse; }

            set
            {
                // Only a real change re-resolves the Kasse; the KassenbuchKasse setter then writes
                // the same ID back, and this equality check ends that round trip.
                if (_idKassenbuchKasse != value)
                {
                    _idKassenbuchKasse = value;
                    KassenbuchKasse = GetKassenbuchKasse();
                    OnPropertyChanged("ID_KassenbuchKasse");
                }
            }
        }

        /// <summary>
        /// Reading or assigning first calls InitForeignKeys when ForeignKeys is null, which runs
        /// InitFk and loads the owner from the stored ID.
        /// </summary>
        public KassenbuchKasse KassenbuchKasse
        {
            get
            {
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _kassenbuchkasse;
            }
            set
            {
                if (_kassenbuchkasse != value)
                {
                    if (ForeignKeys == null)
                    {
                        InitForeignKeys();
                    }
                    // The old owner leaves ForeignKeys before the new one joins, so replacing the
                    // Kasse does not leave the previous one registered through this property.
                    if (_kassenbuchkasse != null)
                    {
                        ForeignKeys.Remove(_kassenbuchkasse);
                    }
                    _kassenbuchkasse = value;
                    if (_kassenbuchkasse != null)
                    {
                        ForeignKeys.Add(_kassenbuchkasse);
                        ID_KassenbuchKasse = _kassenbuchkasse.DatenbankObjekt.ID;
                    }
                    else
                    {
                        // Clearing the owner sets the ID to 0, which GetKassenbuchKasse treats as
                        // no Kasse.
                        ID_KassenbuchKasse = 0;
                    }
                    OnPropertyChanged("KassenbuchKasse");
                }
            }
        }

        public string Buchungstext
        {
            get { return _buchungstext; }
            set
            {
                if (_buchungstext != value)
                {
                    _buchungstext = value;
                    OnPropertyChanged("Buchungstext");
                }
            }
        }

        public int Nummer
        {
            get { return _nummer; }
            set
            {
                if (_nummer != value)
                {
                    _nummer = value;
                    OnPropertyChanged("Nummer");
                }
            }
        }

        public decimal Umsatzsteuer
        {
            get { return _umsatzsteuer; }
            set
            {
                if (_umsatzsteuer != value)
                {
                    _umsatzsteuer = value;
                    OnPropertyChanged("Umsatzsteuer");
                }
            }
        }

        public DateTime? Datum
        {
            get { return _datum; }
            set
            {
                if (_datum != value)
                {
                    _datum = value;
                    OnPropertyChanged("Datum");
                }
            }
        }

        public string Bearbeiter
        {
            get { return _bearbeiter; }
            set
            {
                if (_bearbeiter != value)
                {
                    _bearbeiter = value;
                    OnPropertyChanged("Bearbeiter");
                }
            }
        }

        public decimal Einnahmen
        {
            get { return _einnahmen; }
            set
            {
                if (_einnahmen != value)
                {
                    _einnahmen = value;
                    OnPropertyChanged("Einnahmen");
                    // A nonzero income clears the expense: with Ausgaben = 20, setting Einnahmen =
                    // 50 raises the Einnahmen event, then sets Ausgaben to 0, whose setter sees 0
                    // and leaves Einnahmen alone, so the pair cannot loop. Setting 0 leaves
                    // Ausgaben as it is.
                    if (value != 0)
                    {
                        Ausgaben = 0;
                    }
                }
            }
        }

        public decimal Ausgaben
        {
            get { return _ausgaben; }
            set
            {
                if (_ausgaben != value)
                {
                    _ausgaben = value;
                    OnPropertyChanged("Ausgaben");
                    // Mirror of Einnahmen: a nonzero expense zeroes the income, and the zero write
                    // stops there.
                    if (value != 0)
                    {
                        Einnahmen = 0;
                    }
                }
            }
        }


        /// <summary>
        /// Returns null for IDs of 0 or below without searching; otherwise the first Kasse in the
        /// manager's collection with that ID, or null when none is loaded.
        /// </summary>
        private KassenbuchKasse GetKassenbuchKasse()
        {
            if (ID_KassenbuchKasse > 0)
            {
                return Managers.KassenbuchKasse.Collection.FirstOrDefault(kassenbuchKasse => kassenbuchKasse.DatenbankObjekt.ID == ID_KassenbuchKasse);
            }
            return null;
        }

        private void InitForeignKeys()
        {
            InitFk();
            KassenbuchKasse = GetKassenbuchKasse();
        }

        protected override void Clone(DbModelBase instance)
        {
            var model = instance as KassenbuchEintrag;
            if (model != null)
            {
                // Copies every public writable property, inherited ones included, through their
                // setters, so change events, the Einnahmen/Ausgaben zeroing and the ID/Kasse
                // syncing all run in whatever order reflection returns. An argument of another
                // type copies nothing.
                foreach (PropertyInfo property in typeof (KassenbuchEintrag).GetProperties().Where(p => p.CanWrite))
                {
                    property.SetValue(this, property.GetValue(model));
                }
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new KassenbuchEintrag();
        }

        /// <summary>
        /// Empty lists here and in DeleteDependencies and GetAllOwners give the base no other
        /// models to save, delete or treat as owners for an entry.
        /// </summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            // Only the owner's ID goes into the description; the KassenbuchKasse object itself is
            // not part of what this method returns.
            return new KassenbuchEintragDescription
                   {
                       Bearbeiter = Bearbeiter,
                       Einnahmen = Einnahmen,
                       Buchungstext = Buchungstext,
                       Datum = Datum,
                       ID_KassenbuchKasse = ID_KassenbuchKasse,
                       Nummer = Nummer,
                       Umsatzsteuer = Umsatzsteuer,
                       Ausgaben = Ausgaben
                   };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The casts here and in AddToManager throw InvalidCastException for an element of
            // another type.
            Managers.KassenbuchEintrag.Remove((KassenbuchEintrag)element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.KassenbuchEintrag.Add((KassenbuchEintrag)element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.KassenbuchEintrag.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof (KassenbuchEintragDescription);
        }

        public override string GetTableName()
        {
            return Managers.KassenbuchEintrag.TableName;
        }

        public override List<DbModelBase> GetAllOwners()
        {
            return new List<DbModelBase>();
        }
    }
}
