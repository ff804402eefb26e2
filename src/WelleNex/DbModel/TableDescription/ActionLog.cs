/*
 * Holds one row of the action log: the kind of action in Task, its time, a product movement ID,
 * and a source and a target document ID for each of six document types. Every column property
 * ignores an equal value and otherwise raises PropertyChanged through the base class, so bound
 * views hear only of real changes. Refresh reloads this row through DAL.ActionLog.GetOne and
 * copies its values onto this instance by reflection. RefreshAll reloads the whole cached table
 * StaticTables.Actionlog instead.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Vorgänge eines Dokuments (Druck, Kopie, Wareneingang): Quelle und Ziel als Dokument-IDs je Dokumentart
    /// </summary>
    [Serializable]
    public class ActionLog : DbModelBase
    {
        #region Private Variables

        /// <summary>
        /// Nullable, so a row can carry no time at all; the constructor fills in the current local
        /// time.
        /// </summary>
        private DateTime? _actionTime;
        /// <summary>
        /// ID of a product movement row; it stays 0 unless set.
        /// </summary>
        private int _idProductMovement;
        /// <summary>
        /// One source ID per document type (Angebot, Auftrag, Bestellung, Gutschrift, Lieferschein,
        /// Rechnung), each starting at 0; the six target fields below mirror them.
        /// </summary>
        private int _sourceIdDokumentAngebot;
        private int _sourceIdDokumentAuftrag;
        private int _sourceIdDokumentBestellung;
        private int _sourceIdDokumentGutschrift;
        private int _sourceIdDokumentLieferschein;
        private int _sourceIdDokumentRechnung;
        private int _targetIdDokumentAngebot;
        private int _targetIdDokumentAuftrag;
        private int _targetIdDokumentBestellung;
        private int _targetIdDokumentGutschrift;
        private int _targetIdDokumentLieferschein;
        private int _targetIdDokumentRechnung;
        /// <summary>
        /// Holds an ActionLogTaskType value as a plain int. For example,
        /// (int)ActionLogTaskType.GoodsReceipt stores 3, and a number outside the enum is accepted
        /// unchecked.
        /// </summary>
        private int _task;

        #endregion

        #region Public Methods

        /// <summary>
        ///     Konstructor
        /// </summary>
        public ActionLog()
        {
            // _task already starts at 0, so this assignment returns early in the setter and raises
            // no PropertyChanged; Task stays NoTask.
            Task = (int)ActionLogTaskType.NoTask;
            // DateTime.Now is local time taken at construction, so a row built now and saved later
            // keeps the construction time unless ActionTime is set again.
            ActionTime = DateTime.Now;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für Task
        /// </summary>
        [DisplayName("Task")]
        public int Task
        {
            get { return _task; }
            set
            {
                // Equal values return before the event. For example, setting Task to 1 twice
                // raises PropertyChanged once.
                if (value == _task)
                    return;
                _task = value;
                OnPropertyChanged("Task");
            }
        }

        /// <summary>
        ///     GetSet für ActionTime
        /// </summary>
        [DisplayName("ActionTime")]
        public DateTime? ActionTime
        {
            get { return _actionTime; }
            set
            {
                // The comparison on DateTime? is lifted: two nulls count as equal, and a null
                // against a value counts as different, so clearing a set time does raise the
                // event.
                if (value == _actionTime)
                    return;
                _actionTime = value;
                OnPropertyChanged("ActionTime");
            }
        }

        /// <summary>
        ///     GetSet für ID_ProductMovement
        /// </summary>
        [DisplayName("ID_ProductMovement")]
        public int ID_ProductMovement
        {
            get { return _idProductMovement; }
            set
            {
                // Same guard as Task: assigning the current ID again is ignored without
                // notification.
                if (value == _idProductMovement)
                    return;
                _idProductMovement = value;
                OnPropertyChanged("ID_ProductMovement");
            }
        }

        /// <summary>
        ///     GetSet für Source_ID_DokumentAngebot
        /// </summary>
        [DisplayName("Source_ID_DokumentAngebot")]
        public int Source_ID_DokumentAngebot
        {
            // Each Source_ID property holds the ID of the source document of one document type.
            // The matching Target_ID property further down holds the target document of the same
            // type.
            get { return _sourceIdDokumentAngebot; }
            set
            {
                if (value == _sourceIdDokumentAngebot)
                    return;
                _sourceIdDokumentAngebot = value;
                OnPropertyChanged("Source_ID_DokumentAngebot");
            }
        }

        /// <summary>
        ///     GetSet für Source_ID_DokumentAuftrag
        /// </summary>
        [DisplayName("Source_ID_DokumentAuftrag")]
        public int Source_ID_DokumentAuftrag
        {
            get { return _sourceIdDokumentAuftrag; }
            set
            {
                if (value == _sourceIdDokumentAuftrag)
                    return;
                _sourceIdDokumentAuftrag = value;
                OnPropertyChanged("Source_ID_DokumentAuftrag");
            }
        }

        /// <summary>
        ///     GetSet für Source_ID_DokumentBestellung
        /// </summary>
        [DisplayName("Source_ID_DokumentBestellung")]
        public int Source_ID_DokumentBestellung
        {
            get { return _sourceIdDokumentBestellung; }
            set
            {
                if (value == _sourceIdDokumentBestellung)
                    return;
                _sourceIdDokumentBestellung = value;
                OnPropertyChanged("Source_ID_DokumentBestellung");
            }
        }

        /// <summary>
        ///     GetSet für Source_ID_DokumentGutschrift
        /// </summary>
        [DisplayName("Source_ID_DokumentGutschrift")]
        public int Source_ID_DokumentGutschrift
        {
            get { return _sourceIdDokumentGutschrift; }
            set
            {
                if (value == _sourceIdDokumentGutschrift)
                    return;
                _sourceIdDokumentGutschrift = value;
                OnPropertyChanged("Source_ID_DokumentGutschrift");
            }
        }

        /// <summary>
        ///     GetSet für Source_ID_DokumentLieferschein
        /// </summary>
        [DisplayName("Source_ID_DokumentLieferschein")]
        public int Source_ID_DokumentLieferschein
        {
            get { return _sourceIdDokumentLieferschein; }
            set
            {
                if (value == _sourceIdDokumentLieferschein)
                    return;
                _sourceIdDokumentLieferschein = value;
                OnPropertyChanged("Source_ID_DokumentLieferschein");
            }
        }

        /// <summary>
        ///     GetSet für Source_ID_DokumentRechnung
        /// </summary>
        [DisplayName("Source_ID_DokumentRechnung")]
        public int Source_ID_DokumentRechnung
        {
            get { return _sourceIdDokumentRechnung; }
            set
            {
                if (value == _sourceIdDokumentRechnung)
                    return;
                _sourceIdDokumentRechnung = value;
                OnPropertyChanged("Source_ID_DokumentRechnung");
            }
        }

        /// <summary>
        ///     GetSet für Target_ID_DokumentAngebot
        /// </summary>
        [DisplayName("Target_ID_DokumentAngebot")]
        public int Target_ID_DokumentAngebot
        {
            // Target counterpart of Source_ID_DokumentAngebot, guarded the same way.
            get { return _targetIdDokumentAngebot; }
            set
            {
                if (value == _targetIdDokumentAngebot)
                    return;
                _targetIdDokumentAngebot = value;
                OnPropertyChanged("Target_ID_DokumentAngebot");
            }
        }

        /// <summary>
        ///     GetSet für Target_ID_DokumentAuftrag
        /// </summary>
        [DisplayName("Target_ID_DokumentAuftrag")]
        public int Target_ID_DokumentAuftrag
        {
            get { return _targetIdDokumentAuftrag; }
            set
            {
                if (value == _targetIdDokumentAuftrag)
                    return;
                _targetIdDokumentAuftrag = value;
                OnPropertyChanged("Target_ID_DokumentAuftrag");
            }
        }

        /// <summary>
        ///     GetSet für Target_ID_DokumentBestellung
        /// </summary>
        [DisplayName("Target_ID_DokumentBestellung")]
        public int Target_ID_DokumentBestellung
        {
            get { return _targetIdDokumentBestellung; }
            set
            {
                if (value == _targetIdDokumentBestellung)
                    return;
                _targetIdDokumentBestellung = value;
                OnPropertyChanged("Target_ID_DokumentBestellung");
            }
        }

        /// <summary>
        ///     GetSet für Target_ID_DokumentGutschrift
        /// </summary>
        [DisplayName("Target_ID_DokumentGutschrift")]
        public int Target_ID_DokumentGutschrift
        {
            get { return _targetIdDokumentGutschrift; }
            set
            {
                if (value == _targetIdDokumentGutschrift)
                    return;
                _targetIdDokumentGutschrift = value;
                OnPropertyChanged("Target_ID_DokumentGutschrift");
            }
        }

        /// <summary>
        ///     GetSet für Target_ID_DokumentLieferschein
        /// </summary>
        [DisplayName("Target_ID_DokumentLieferschein")]
        public int Target_ID_DokumentLieferschein
        {
            get { return _targetIdDokumentLieferschein; }
            set
            {
                if (value == _targetIdDokumentLieferschein)
                    return;
                _targetIdDokumentLieferschein = value;
                OnPropertyChanged("Target_ID_DokumentLieferschein");
            }
        }

        /// <summary>
        ///     GetSet für Target_ID_DokumentRechnung
        /// </summary>
        [DisplayName("Target_ID_DokumentRechnung")]
        public int Target_ID_DokumentRechnung
        {
            get { return _targetIdDokumentRechnung; }
            set
            {
                if (value == _targetIdDokumentRechnung)
                    return;
                _targetIdDokumentRechnung = value;
                OnPropertyChanged("Target_ID_DokumentRechnung");
            }
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            // Loads the row with this instance's ID. A null result means no such row, so the
            // method returns false and changes nothing here.
            var actionLog = DAL.ActionLog.GetOne(ID);
            if (actionLog == null) return false;
            // The properties come from the loaded object's type. Only those with a getter, a
            // setter and a type that DalBase reports as database-supported are copied.
            var properties =
                actionLog.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            // Each setter shown here touches only its own field, so the order in which reflection
            // lists the properties does not affect the result.
            foreach (var propertyInfo in properties)
            {
                // Values go through the setters, so only columns that differ raise
                // PropertyChanged. If only Task changed in the database, one Task notification
                // follows.
                propertyInfo.SetValue(this, propertyInfo.GetValue(actionLog));
            }
            // true means the row was found and copied, not that any value changed.
            return true;
        }

        public override bool RefreshAll()
        {
            // Delegates to the table-wide cache and passes its success flag on unchanged.
            return StaticTables.Actionlog.Refresh();
        }

        #endregion
    }

    /// <summary>
    ///     Werte der Spalte ActionLog.Task
    /// </summary>
    public enum ActionLogTaskType
    {
        /// <summary>
        ///     Nicht definierter Vorgang
        /// </summary>
        NoTask = 0,

        /// <summary>
        ///     Das Dokument wurde gedruckt
        /// </summary>
        Print = 1,

        /// <summary>
        ///     Das Dokument wurde kopiert
        /// </summary>
        CopyDocument = 2,

        /// <summary>
        ///     Wareneingang aus einer Bestellung: Source_ID_DokumentBestellung und ID_ProductMovement
        ///     (so übernimmt SQLStatementListActionLogV12 die Zeilen mit Task = 3)
        /// </summary>
        GoodsReceipt = 3
    }
}
