/*
 * Models a cash-book register persisted through DbModelBase: name, opening balance, a next-number
 * value with its timestamp and a reset style, each raising PropertyChanged only on a real change.
 * Its entries are not stored with it; Kassenbucheintraege gathers them on first read from
 * Managers.KassenbuchEintrag by matching each entry's ID_KassenbuchKasse against this object's
 * database ID. GetDbObject converts the scalar properties back into a KassenbuchKasseDescription,
 * and the manager overrides route add, remove and lookup to Managers.KassenbuchKasse.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class KassenbuchKasse : DbModelBase
    {
        private decimal _anfangssaldo;
        /// <summary>
        /// Protected so derived types can reach the entry list; it stays null until
        /// Kassenbucheintraege is first read.
        /// </summary>
        protected ObservableCollection<KassenbuchEintrag> _kassenbuchEintrag;
        private int _naechsteNummer;
        private DateTime? _naechsteNummerTimeStamp;
        private string _name;
        private int _resetStyle;

        public KassenbuchKasse()
            : base(new KassenbuchKasseDescription())
        {
        }


        /// <summary>
        /// Fields are set directly, so loading raises no PropertyChanged, and the entry list is not
        /// filled here.
        /// </summary>
        public KassenbuchKasse(KassenbuchKasseDescription dbObject)
            : base(dbObject)
        {
            _anfangssaldo = dbObject.Anfangssaldo;
            _naechsteNummer = dbObject.NaechsteNummer;
            _naechsteNummerTimeStamp = dbObject.NaechsteNummerTimeStamp;
            _name = dbObject.Name;
            _resetStyle = dbObject.ResetStyle;
        }

        /// <summary>
        /// The scan runs only while the field is null, so entries added to the manager after the
        /// first read are not picked up by this getter.
        /// </summary>
        public ObservableCollection<KassenbuchEintrag> Kassenbucheintraege
        {
            get
            {
                if (_kassenbuchEintrag == null)
                {
                    InitKassenbuchEintrag();
                }
                return _kassenbuchEintrag;
            }
        }

        public int ResetStyle
        {
            get { return _resetStyle; }
            set
            {
                if (_resetStyle != value)
                {
                    _resetStyle = value;
                    OnPropertyChanged("ResetStyle");
                }
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public decimal Anfangssaldo
        {
            get { return _anfangssaldo; }
            set
            {
                if (_anfangssaldo != value)
                {
                    _anfangssaldo = value;
                    OnPropertyChanged("Anfangssaldo");
                }
            }
        }

        public DateTime? NaechsteNummerTimeStamp
        {
            get { return _naechsteNummerTimeStamp; }
            set
            {
                if (_naechsteNummerTimeStamp != value)
                {
                    _naechsteNummerTimeStamp = value;
                    OnPropertyChanged("NaechsteNummerTimeStamp");
                }
            }
        }

        public int NaechsteNummer
        {
            get { return _naechsteNummer; }
            set
            {
                if (_naechsteNummer != value)
                {
                    _naechsteNummer = value;
                    OnPropertyChanged("NaechsteNummer");
                }
            }
        }


        private void InitKassenbuchEintrag()
        {
            InitFk();
            // An ID of 0 or below means there is no stored row yet, so no entry can point to it
            // and the scan is skipped.
            if (DatenbankObjekt.ID > 0)
            {
                foreach (
                    KassenbuchEintrag ansprechpartner in
                        Managers.KassenbuchEintrag.Collection.Where(
                            ansprechpartner => ansprechpartner.ID_KassenbuchKasse == DatenbankObjekt.ID))
                {
                    // Each matching entry is registered in the base's ForeignKeys, from which
                    // GetForeignKey<KassenbuchEintrag> then builds the returned collection.
                    ForeignKeys.Add(ansprechpartner);
                }
            }
            _kassenbuchEintrag = GetForeignKey<KassenbuchEintrag>();
        }

        protected override void Clone(DbModelBase instance)
        {
            var model = instance as KassenbuchKasse;
            if (model != null)
            {
                // Copies all public writable properties, inherited ones included;
                // Kassenbucheintraege has no setter, so the entry list is not copied.
                foreach (PropertyInfo property in typeof (KassenbuchKasse).GetProperties().Where(p => p.CanWrite))
                {
                    property.SetValue(this, property.GetValue(model));
                }
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new KassenbuchKasse();
        }

        /// <summary>
        /// Returning empty lists here and in DeleteDependencies means the base gets no entries to
        /// save or delete together with a Kasse.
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
            // Entries are not part of the description; each entry carries the link in its own
            // ID_KassenbuchKasse.
            return new KassenbuchKasseDescription
                   {
                       Anfangssaldo = Anfangssaldo,
                       NaechsteNummer = NaechsteNummer,
                       NaechsteNummerTimeStamp = NaechsteNummerTimeStamp,
                       Name = Name,
                       ResetStyle = ResetStyle
                   };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The casts here and in AddToManager throw InvalidCastException for an element of
            // another type.
            Managers.KassenbuchKasse.Remove((KassenbuchKasse)element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.KassenbuchKasse.Add((KassenbuchKasse)element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.KassenbuchKasse.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof (KassenbuchKasseDescription);
        }

        public override string GetTableName()
        {
            return Managers.KassenbuchKasse.TableName;
        }

        public override List<DbModelBase> GetAllOwners()
        {
            return new List<DbModelBase>();
        }
    }
}
