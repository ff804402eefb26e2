/*
 * Holds a record that links up to nine other records by integer key, along with a comment, a
 * creation time and a reminder flag with its date. Every property setter stores a value and raises
 * change notification only when the value actually differs. GetForeignKey and SetForeignKey use
 * the runtime type of a passed entity to pick which key field to read or write. Refresh reloads
 * this instance's values from the data layer by its ID, and Check fills date fields that were left
 * null.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class DatensatzInformation : DbModelBase, ICloneable
    {
        #region Private Variables

        private string _comment;
        private DateTime? _createTime;
        /// <summary>
        /// Each key field stays 0 until assigned, and 0 is also what GetForeignKey returns when the
        /// passed entity matches none of the known types.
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
        private bool _showErinnerung;
        private DateTime? _showErinnerungDate;

        #endregion

        #region Public Methods

        /// <summary>
        ///     Konstructor
        /// </summary>
        public DatensatzInformation()
        {
            // ShowErinnerung is already false by default, so its guarded setter raises no event
            // here; the two dates change from null to today's date at midnight and do raise
            // PropertyChanged.
            ShowErinnerung = false;
            ShowErinnerungDate = DateTime.Today;
            CreateTime = DateTime.Today;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für ID_Carrier
        /// </summary>
        [DisplayName("ID_Carrier")]
        public int ID_Carrier
        {
            get { return _idCarrier; }
            set
            {
                // Returning early on an equal value keeps bound listeners from being told about a
                // change that did not happen, and every setter in this class follows the same
                // pattern.
                if (value == _idCarrier)
                    return;
                _idCarrier = value;
                OnPropertyChanged("ID_Carrier");
            }
        }

        /// <summary>
        ///     GetSet für ID_Distributor
        /// </summary>
        [DisplayName("ID_Distributor")]
        public int ID_Distributor
        {
            get { return _idDistributor; }
            set
            {
                if (value == _idDistributor)
                    return;
                _idDistributor = value;
                OnPropertyChanged("ID_Distributor");
            }
        }

        /// <summary>
        ///     GetSet für ID_Customer
        /// </summary>
        [DisplayName("ID_Customer")]
        public int ID_Customer
        {
            get { return _idCustomer; }
            set
            {
                if (value == _idCustomer)
                    return;
                _idCustomer = value;
                OnPropertyChanged("ID_Customer");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentLieferschein
        /// </summary>
        [DisplayName("ID_DokumentLieferschein")]
        public int ID_DokumentLieferschein
        {
            get { return _idDokumentLieferschein; }
            set
            {
                if (_idDokumentLieferschein == value)
                    return;
                _idDokumentLieferschein = value;
                OnPropertyChanged("ID_DokumentLieferschein");
            }
        }

        /// <summary>
        ///     GetSet für CreateTime
        /// </summary>
        [DisplayName("CreateTime")]
        public DateTime? CreateTime
        {
            get { return _createTime; }
            set
            {
                // Lifted comparison of nullable dates treats two nulls as equal, so assigning null
                // to a time that is already null raises no event.
                if (_createTime == value)
                    return;
                _createTime = value;
                OnPropertyChanged("CreateTime");
            }
        }

        /// <summary>
        ///     GetSet für ShowErinnerung
        /// </summary>
        [DisplayName("ShowErinnerung")]
        public bool ShowErinnerung
        {
            get { return _showErinnerung; }
            set
            {
                if (_showErinnerung == value)
                    return;
                _showErinnerung = value;
                OnPropertyChanged("ShowErinnerung");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentGutschrift
        /// </summary>
        [DisplayName("ID_DokumentGutschrift")]
        public int ID_DokumentGutschrift
        {
            get { return _idDokumentGutschrift; }
            set
            {
                if (_idDokumentGutschrift == value)
                    return;
                _idDokumentGutschrift = value;
                OnPropertyChanged("ID_DokumentGutschrift");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentAngebot
        /// </summary>
        [DisplayName("ID_DokumentAngebot")]
        public int ID_DokumentAngebot
        {
            get { return _idDokumentAngebot; }
            set
            {
                if (_idDokumentAngebot == value)
                    return;
                _idDokumentAngebot = value;
                OnPropertyChanged("ID_DokumentAngebot");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentAuftrag
        /// </summary>
        [DisplayName("ID_DokumentAuftrag")]
        public int ID_DokumentAuftrag
        {
            get { return _idDokumentAuftrag; }
            set
            {
                if (_idDokumentAuftrag == value)
                    return;
                _idDokumentAuftrag = value;
                OnPropertyChanged("ID_DokumentAuftrag");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentBestellung
        /// </summary>
        [DisplayName("ID_DokumentBestellung")]
        public int ID_DokumentBestellung
        {
            get { return _idDokumentBestellung; }
            set
            {
                if (_idDokumentBestellung == value)
                    return;
                _idDokumentBestellung = value;
                OnPropertyChanged("ID_DokumentBestellung");
            }
        }

        /// <summary>
        ///     GetSet für Comment
        /// </summary>
        [DisplayName("Comment")]
        public string Comment
        {
            get { return _comment; }
            set
            {
                // String == compares text, not references, so assigning an equal string held in a
                // different instance raises no event.
                if (_comment == value)
                    return;
                _comment = value;
                OnPropertyChanged("Comment");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentRechnung
        /// </summary>
        [DisplayName("ID_DokumentRechnung")]
        public int ID_DokumentRechnung
        {
            get { return _idDokumentRechnung; }
            set
            {
                if (_idDokumentRechnung == value)
                    return;
                _idDokumentRechnung = value;
                OnPropertyChanged("ID_DokumentRechnung");
            }
        }

        /// <summary>
        ///     GetSet für ShowErinnerungDate
        /// </summary>
        [DisplayName("ShowErinnerungDate")]
        public DateTime? ShowErinnerungDate
        {
            get { return _showErinnerungDate; }
            set
            {
                if (_showErinnerungDate == value)
                    return;
                _showErinnerungDate = value;
                OnPropertyChanged("ShowErinnerungDate");
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the fields declared here are value types and a
        /// string, so the copy holds the same keys, dates and comment, while any reference-typed
        /// state in the base class is shared rather than duplicated.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Maps the runtime type of entity to the key field that points at it; for example, a
        /// Distributor argument returns ID_Distributor.
        /// </summary>
        public int GetForeignKey(DbModelMitDatensatzInformationen entity)
        {
            // The checks run in order and return at the first type test that succeeds.
            if (entity is DokumentAngebot) return ID_DokumentAngebot;
            if (entity is DokumentAuftrag) return ID_DokumentAuftrag;
            if (entity is DokumentBestellung) return ID_DokumentBestellung;
            if (entity is Carrier) return ID_Carrier;
            if (entity is Customer) return ID_Customer;
            if (entity is Distributor) return ID_Distributor;
            if (entity is DokumentGutschrift) return ID_DokumentGutschrift;
            if (entity is DokumentLieferschein) return ID_DokumentLieferschein;
            if (entity is DokumentRechnung) return ID_DokumentRechnung;
            // A null entity fails every is test, so it also reaches this line and yields 0 rather
            // than throwing.
            return 0;
        }

        /// <summary>
        /// Writes entity.ID into the key field that matches the entity's runtime type; for a
        /// Customer with ID 42, ID_Customer becomes 42 and PropertyChanged fires if the key was
        /// different before.
        /// </summary>
        public void SetForeignKey(DbModelMitDatensatzInformationen entity)
        {
            // These are separate if statements, not an else chain, so every test runs; an entity
            // of no listed type, or null, leaves all keys untouched and never dereferences entity.
            if (entity is DokumentAngebot) ID_DokumentAngebot = entity.ID;
            if (entity is DokumentAuftrag) ID_DokumentAuftrag = entity.ID;
            if (entity is DokumentBestellung) ID_DokumentBestellung = entity.ID;
            if (entity is Carrier) ID_Carrier = entity.ID;
            if (entity is Customer) ID_Customer = entity.ID;
            if (entity is Distributor) ID_Distributor = entity.ID;
            if (entity is DokumentGutschrift) ID_DokumentGutschrift = entity.ID;
            if (entity is DokumentLieferschein) ID_DokumentLieferschein = entity.ID;
            if (entity is DokumentRechnung) ID_DokumentRechnung = entity.ID;
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Errfolg true
        /// </summary>
        public override bool Refresh()
        {
            // Reads the stored record with the same ID through the data-access class of the same
            // name, which is a separate type from this one.
            var datensatzInformation = DAL.DatensatzInformation.GetOne(ID);
            // If no stored row exists for this ID, every property of this instance stays unchanged
            // and the method reports false.
            if (datensatzInformation == null) return false;
            // Properties come from the loaded object's runtime type and are kept only when they
            // can be both read and written and DalBase accepts their type for storage, so computed
            // or get-only members are not copied.
            var properties =
                datensatzInformation.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                // Each value goes through this instance's setter, so only properties whose value
                // actually differs raise PropertyChanged.
                propertyInfo.SetValue(this, propertyInfo.GetValue(datensatzInformation));
            }
            return true;
        }

        public override bool RefreshAll()
        {
            // Reloads the whole shared DatensatzInformationen table rather than this one instance,
            // and passes on its result.
            return StaticTables.DatensatzInformationen.Refresh();
        }

        /// <summary>
        ///     Prüfung ob ShowErinnerungDate und CreateTime Felder nicht null sind, wenn null dann mit der aktuellen Zeit ausfüllen
        /// </summary>
        public void Check()
        {
            // Unlike the constructor, which uses today's date at midnight, this fills a missing
            // time with the current date and time; values that are already set are left alone.
            if (CreateTime == null)
            {
                CreateTime = DateTime.Now;
            }
            if (ShowErinnerungDate == null)
            {
                ShowErinnerungDate = DateTime.Now;
            }
        }

        #endregion
    }
}
