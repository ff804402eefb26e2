/*
 * Holds one record-information entry: IDs of a carrier, a customer, a distributor and six document
 * kinds, plus a comment, a creation time and a reminder flag with its date. Unlike the contact
 * model, every ID here is a plain number; no setter looks an object up or touches ForeignKeys.
 * Each setter stores its value and raises PropertyChanged only when the value differs. The
 * DbModelBase overrides convert to and from DatensatzInformationDescription, report no
 * dependencies and no owners, and pass add, remove and lookup to the DatensatzInformation manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class DatensatzInformation : DbModelBase
    {
        private string _comment;
        /// <summary>
        /// Nullable, so an unset creation time stays distinct from any real date.
        /// </summary>
        private DateTime? _createTime;
        /// <summary>
        /// These are IDs of related records. Nothing in this class checks that they exist, and a
        /// new instance starts with all of them at 0.
        /// </summary>
        private int _idCarrier;
        private int _idCustomer;
        private int _idDistributor;
        private int _idDokumentAngebot;
        private int _idDokumentAuftrag;
        private int _idDokumentBestellung;
        private int _idDokumentGutschrift;
        private int _idDokumentLieferschein;
        private int _idDokumentRechnung;
        /// <summary>
        /// The flag and the reminder date are stored independently; nothing here keeps the date in
        /// step with the flag.
        /// </summary>
        private bool _showErinnerung;
        private DateTime? _showErinnerungDate;

        /// <summary>
        /// Leaves every field at its default: IDs 0, the comment null, the flag false and both
        /// dates null.
        /// </summary>
        public DatensatzInformation()
            : base(new DatensatzInformationDescription())
        {
        }

        public DatensatzInformation(DatensatzInformationDescription dbObject)
            : base(dbObject)
        {
            // Copies straight into the fields, so loading raises no change events.
            _comment = dbObject.Comment;
            _createTime = dbObject.CreateTime;
            _idCarrier = dbObject.ID_Carrier;
            _idCustomer = dbObject.ID_Customer;
            _idDistributor = dbObject.ID_Distributor;
            _idDokumentAngebot = dbObject.ID_DokumentAngebot;
            _idDokumentAuftrag = dbObject.ID_DokumentAuftrag;
            _idDokumentBestellung = dbObject.ID_DokumentBestellung;
            _idDokumentGutschrift = dbObject.ID_DokumentGutschrift;
            _idDokumentLieferschein = dbObject.ID_DokumentLieferschein;
            _idDokumentRechnung = dbObject.ID_DokumentRechnung;
            _showErinnerung = dbObject.ShowErinnerung;
            _showErinnerungDate = dbObject.ShowErinnerungDate;
        }

        public int ID_Carrier
        {
            get { return _idCarrier; }
            set
            {
                // This is a guard-clause form of the same rule as the other setters: an equal
                // value returns early and raises no event.
                if (value == _idCarrier)
                    return;
                _idCarrier = value;
                OnPropertyChanged("ID_Carrier");
            }
        }

        public int ID_Distributor
        {
            get { return _idDistributor; }
            set
            {
                // Like ID_Carrier, only a change in the number is stored; no distributor is looked
                // up.
                if (value == _idDistributor)
                    return;
                _idDistributor = value;
                OnPropertyChanged("ID_Distributor");
            }
        }

        public int ID_Customer
        {
            get { return _idCustomer; }
            set
            {
                // Like ID_Carrier, only a change in the number is stored; no customer is looked
                // up.
                if (value == _idCustomer)
                    return;
                _idCustomer = value;
                OnPropertyChanged("ID_Customer");
            }
        }

        public int ID_DokumentLieferschein
        {
            get { return _idDokumentLieferschein; }
            set
            {
                // Document IDs follow the same rule: the number is stored, and an event is raised
                // only when it changes.
                if (_idDokumentLieferschein != value)
                {
                    _idDokumentLieferschein = value;
                    OnPropertyChanged("ID_DokumentLieferschein");
                }
            }
        }

        public DateTime? CreateTime
        {
            get { return _createTime; }
            set
            {
                // The nullable comparison treats two nulls as equal and null against a date as
                // different. Setting a date from null, or clearing it, therefore raises one event.
                if (_createTime != value)
                {
                    _createTime = value;
                    OnPropertyChanged("CreateTime");
                }
            }
        }

        public bool ShowErinnerung
        {
            get { return _showErinnerung; }
            set
            {
                // The flag changes only the stored value and its event; nothing here reacts to it.
                if (_showErinnerung != value)
                {
                    _showErinnerung = value;
                    OnPropertyChanged("ShowErinnerung");
                }
            }
        }

        public int ID_DokumentGutschrift
        {
            get { return _idDokumentGutschrift; }
            set
            {
                if (_idDokumentGutschrift != value)
                {
                    _idDokumentGutschrift = value;
                    OnPropertyChanged("ID_DokumentGutschrift");
                }
            }
        }

        public int ID_DokumentAngebot
        {
            get { return _idDokumentAngebot; }
            set
            {
                if (_idDokumentAngebot != value)
                {
                    _idDokumentAngebot = value;
                    OnPropertyChanged("ID_DokumentAngebot");
                }
            }
        }

        public int ID_DokumentAuftrag
        {
            get { return _idDokumentAuftrag; }
            set
            {
                if (_idDokumentAuftrag != value)
                {
                    _idDokumentAuftrag = value;
                    OnPropertyChanged("ID_DokumentAuftrag");
                }
            }
        }

        public int ID_DokumentBestellung
        {
            get { return _idDokumentBestellung; }
            set
            {
                if (_idDokumentBestellung != value)
                {
                    _idDokumentBestellung = value;
                    OnPropertyChanged("ID_DokumentBestellung");
                }
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                // String comparison is by value, so assigning an equal text raises no event. A
                // change between null and an empty string counts as a change.
                if (_comment != value)
                {
                    _comment = value;
                    OnPropertyChanged("Comment");
                }
            }
        }

        public int ID_DokumentRechnung
        {
            get { return _idDokumentRechnung; }
            set
            {
                if (_idDokumentRechnung != value)
                {
                    _idDokumentRechnung = value;
                    OnPropertyChanged("ID_DokumentRechnung");
                }
            }
        }

        public DateTime? ShowErinnerungDate
        {
            get { return _showErinnerungDate; }
            set
            {
                // Uses the same nullable comparison as CreateTime: null to null is no change, and
                // null to a date, or the reverse, raises one event.
                if (_showErinnerungDate != value)
                {
                    _showErinnerungDate = value;
                    OnPropertyChanged("ShowErinnerungDate");
                }
            }
        }

        #region Overrides of DbModelBase

        /// <summary> Kopiert alle Werte eines anderen DatensatzInformation-Objektes auf diese Instanz </summary>
        /// <param name="instance">Die Instanz die kopiert werden soll</param>
        protected override void Clone(DbModelBase instance)
        {
            // Copies every public writable property by reflection, inherited ones included. The
            // setters in this class only store the value and raise the event, so only values that
            // differ fire events. An argument of another type is ignored.
            var datensatzInfo = instance as DatensatzInformation;
            if (datensatzInfo != null)
                foreach (var prop in typeof (DatensatzInformation).GetProperties().Where(p => p.CanWrite))
                    prop.SetValue(this, prop.GetValue(datensatzInfo));
        }

        /// <summary> Erzeugt eine neue Instance für DatensatzInformation </summary>
        /// <returns> Liefert eine neue DatensatzInformation Instanz </returns>
        protected override DbModelBase NewInstance()
        {
            return new DatensatzInformation();
        }

        /// <summary>Liefert alle Abhängigkeiten die gespeichert werden müssen bevor gespeichert wird</summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            // Both dependency lists are new and empty on every call.
            return new List<DbModelBase>();
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            // Builds a fresh description from the current values. The record's own ID is not set
            // in this initializer.
            return new DatensatzInformationDescription
            {
                Comment = Comment,
                CreateTime = CreateTime,
                ID_Carrier = ID_Carrier,
                ID_Customer = ID_Customer,
                ID_Distributor = ID_Distributor,
                ID_DokumentAngebot = ID_DokumentAngebot,
                ID_DokumentAuftrag = ID_DokumentAuftrag,
                ID_DokumentBestellung = ID_DokumentBestellung,
                ID_DokumentGutschrift = ID_DokumentGutschrift,
                ID_DokumentLieferschein = ID_DokumentLieferschein,
                ID_DokumentRechnung = ID_DokumentRechnung,
                ShowErinnerung = ShowErinnerung,
                ShowErinnerungDate = ShowErinnerungDate
            };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException when element is not a DatensatzInformation. The
            // same holds for AddToManager.
            Manager.Managers.DatensatzInformation.Remove((DatensatzInformation) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Manager.Managers.DatensatzInformation.Add((DatensatzInformation) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Manager.Managers.DatensatzInformation.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof (DatensatzInformationDescription);
        }

        public override string GetTableName()
        {
            // The table name comes from the DatensatzInformation manager rather than being fixed
            // here.
            return Manager.Managers.DatensatzInformation.TableName;
        }

        public override List<DbModelBase> GetAllOwners()
        {
            // Returns null rather than an empty list, unlike Ansprechpartner and Distributor, so
            // callers have to handle null.
            return null;
        }

        #endregion
    }
}
