/*
 * Holds a payment record that mirrors a PaymentDescription row: amount, discount, a combined fee
 * value, date, remarks and two integer keys. The linked KassenbuchEintrag is loaded lazily: the
 * first read or write of that property while ForeignKeys is still null runs InitFk and then looks
 * the entry up in the KassenbuchEintrag manager by ID_KassenbuchEintrag. From then on, that
 * property setter keeps the cached object, ForeignKeys and the key in step. Payment adds itself to
 * and removes itself from Managers.Payment, reports that manager's table name, and names the
 * invoice matched by ID_DokumentRechnung as its owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelleNex.NewDbModel.Collections;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;


namespace WelleNex.NewDbModel.DbModel
{
    public class Payment : DbModelBase
    {
        private string _bemerkungen;
        private decimal _betrag;
        private DateTime? _datum;
        private int _idDokumentRechnung;
        private int _idKassenbuchEintrag;
        /// <summary>
        /// Cached linked entry. It is null before lazy loading and when no entry matches, and it is
        /// held in ForeignKeys whenever it is non-null.
        /// </summary>
        private KassenbuchEintrag _kassenbucheintrag;
        private decimal _mahnspesenVerzugszinsen;
        private decimal _skonto;

        public decimal Betrag
        {
            get
            {
                return _betrag;
            }
            set
            {
                if (_betrag != value)
                {
                    _betrag = value;
                    OnPropertyChanged("Betrag");
                }
            }
        }

        public decimal Skonto
        {
            get
            {
                return _skonto;
            }
            set
            {
                if (_skonto != value)
                {
                    _skonto = value;
                    OnPropertyChanged("Skonto");
                }
            }
        }

        public int ID_KassenbuchEintrag
        {
            get
            {
                return _idKassenbuchEintrag;
            }
            // Setting the key directly does not reload or clear the cached KassenbuchEintrag; only
            // the KassenbuchEintrag setter keeps the two in step.
            set
            {
                if (_idKassenbuchEintrag != value)
                {
                    _idKassenbuchEintrag = value;
                    OnPropertyChanged("ID_KassenbuchEintrag");                    
                }
            }
        }

        public KassenbuchEintrag KassenbuchEintrag
        {
            get
            {
                // ForeignKeys is null until InitForeignKeys has run, so this check triggers the
                // lookup once, provided InitFk leaves ForeignKeys non-null.
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }

                return _kassenbucheintrag;
            }
            set
            {
                if (_kassenbucheintrag != value)
                {
                    // Running the lazy load first puts the entry from the database lookup into
                    // ForeignKeys before it is removed and replaced below.
                    if (ForeignKeys == null)
                    {
                        InitForeignKeys();
                    }
                    if (_kassenbucheintrag != null) ForeignKeys.Remove(_kassenbucheintrag);
                    _kassenbucheintrag = value;
                    if (_kassenbucheintrag != null)
                    {
                        ForeignKeys.Add(_kassenbucheintrag);
                        // Copies the entry's database ID into the key, so a later GetDbObject
                        // saves a row that points at the new entry. Assigning null writes 0
                        // instead, which GetKassenbuchEintrag treats as no entry.
                        ID_KassenbuchEintrag = _kassenbucheintrag.DatenbankObjekt.ID;
                    }
                    else
                    {
                        ID_KassenbuchEintrag = 0;
                    }
                    OnPropertyChanged("KassenbuchEintrag");
                }
            }
        }

        public DateTime? Datum
        {
            get
            {
                return _datum;
            }
            set
            {
                if (_datum != value)
                {
                    _datum = value;
                    OnPropertyChanged("Datum");
                }
            }
        }

        public decimal MahnspesenVerzugszinsen
        {
            get
            {
                return _mahnspesenVerzugszinsen;
            }
            set
            {
                if (_mahnspesenVerzugszinsen != value)
                {
                    _mahnspesenVerzugszinsen = value;
                    OnPropertyChanged("MahnspesenVerzugszinsen");
                }
            }
        }

        public int ID_DokumentRechnung
        {
            get
            {
                return _idDokumentRechnung;
            }
            set
            {
                if (_idDokumentRechnung != value)
                {
                    _idDokumentRechnung = value;
                    OnPropertyChanged("ID_DokumentRechnung");
                }
            }
        }

        [ColumnLength(4000)]
        public string Bemerkungen
        {
            get
            {
                return _bemerkungen;
            }
            set
            {
                if (_bemerkungen != value)
                {
                    _bemerkungen = value;
                    OnPropertyChanged("Bemerkungen");
                }
            }
        }

        public Payment()
            : base(new PaymentDescription())
        {
            // New payments start dated today with empty remarks; the amounts and both keys stay 0.
            _datum = new DateTime?(DateTime.Today);
            _bemerkungen = string.Empty;
        }

        public Payment(PaymentDescription dbObject)
            : base(dbObject)
        {
            // Fields are filled directly, so loading raises no notifications. The cached entry is
            // not looked up here but on first access to KassenbuchEintrag.
            _bemerkungen = dbObject.Bemerkungen;
            _betrag = dbObject.Betrag;
            _datum = dbObject.Datum;
            _idDokumentRechnung = dbObject.ID_DokumentRechnung;
            _idKassenbuchEintrag = dbObject.ID_KassenbuchEintrag;
            _mahnspesenVerzugszinsen = dbObject.MahnspesenVerzugszinsen;
            _skonto = dbObject.Skonto;
        }

        public KassenbuchEintrag GetKassenbuchEintrag()
        {

            // Keys of 0 or below mean no entry and skip the lookup. SingleOrDefault returns null
            // when nothing matches and throws InvalidOperationException if two entries in the
            // collection share the ID.
            if (ID_KassenbuchEintrag > 0)
            {
                return WelleNex.NewDbModel.Manager.Managers.KassenbuchEintrag.Collection.SingleOrDefault(kasse => kasse.DatenbankObjekt.ID == ID_KassenbuchEintrag);
            }

            return null;
        }

        private void InitForeignKeys()
        {
            InitFk();

            // Assigning through the setter adds the found entry to ForeignKeys and re-syncs the
            // key. If the lookup returns null while the cache is also null, the setter does
            // nothing, so a key such as 7 with no matching entry stays 7.
            KassenbuchEintrag = GetKassenbuchEintrag();
        }
        
        #region Datenbankfunktionen

        /// <summary>
        /// Same reflection copy as in Mahnung. Reading KassenbuchEintrag from the source triggers
        /// its lazy load, and writing it here updates this object's ForeignKeys and key.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var payment = instance as Payment;

            if (payment == null) return;

            foreach (var property in typeof(Payment).GetProperties().Where(p => p.CanWrite))
            {
                property.SetValue(this, property.GetValue(payment));
            }
        }


        protected override DbModelBase NewInstance()
        {
            return new Payment();
        }

        #region Manager methods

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
            return new PaymentDescription()
            {
                Bemerkungen = Bemerkungen,
                Betrag = Betrag,
                Datum = Datum,
                ID_DokumentRechnung = ID_DokumentRechnung,
                ID_KassenbuchEintrag = ID_KassenbuchEintrag,
                MahnspesenVerzugszinsen = MahnspesenVerzugszinsen,
                Skonto = Skonto
            };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if the element is not a Payment.
            Managers.Payment.Remove((Payment)element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.Payment.Add((Payment)element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.Payment.Collection.Contains(element);
        }

        #endregion

        #endregion



        #region GetMethods

        public override Type GetDbDescriptionType()
        {
            return typeof(PaymentDescription);
        }


        public override string GetTableName()
        {
            return Managers.Payment.TableName; 
        }

        public override List<DbModelBase> GetAllOwners()
        {

            // FirstOrDefault yields null when no invoice has that ID, so the list can hold a
            // single null element.
            return new List<DbModelBase>()
            {
                Managers.Rechnung.Collection.FirstOrDefault( rechnung =>  rechnung.DatenbankObjekt.ID == ID_DokumentRechnung )
            };
        }

        #endregion
    }
}
