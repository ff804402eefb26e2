/*
 * Holds one action-log row as a change-notifying model over an ActionLogDescription record: a
 * time, a task code, a product-movement id, and source and target ids for six document kinds. The
 * description constructor copies a stored record into fields, and GetDbObject packs the current
 * property values back into a new description, so the two must list the same columns. Each id has
 * a matching read-only property that looks up the live object in the matching Managers collection
 * on every read. The remaining overrides hook the row into its ActionLog manager, and GetAllOwners
 * gathers the twelve linked documents.
 */
namespace WelleNex.NewDbModel.DbModel
{
    public class ActionLog : DbModelBase
    {
        /// <summary>
        /// Nullable, so a row can exist without a recorded time; the setter compares with lifted !=
        /// so changing between null and a value also raises a notification.
        /// </summary>
        private System.Nullable<System.DateTime> _actionTime;
        
        /// <summary>
        /// Every int id below starts at 0, and the lookup properties treat any id of 0 or less as
        /// "no link" and return null.
        /// </summary>
        private int _idProductMovement;
        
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
        
        private int _task;

        /// <summary>
        /// Gives the base class a new, empty description, so every id field starts at 0 and
        /// ActionTime at null until set.
        /// </summary>
        public ActionLog() : 
                base(new WelleNex.NewDbModel.DbDescription.ActionLogDescription())
        {
        }

        /// <summary>
        /// Assigns the backing fields directly rather than through the setters, so loading a stored
        /// record raises no OnPropertyChanged calls.
        /// </summary>
        public ActionLog(WelleNex.NewDbModel.DbDescription.ActionLogDescription dbObject) : 
                base(dbObject)
        {
            this._actionTime = dbObject.ActionTime;
            this._idProductMovement = dbObject.ID_ProductMovement;
            this._sourceIdDokumentAngebot = dbObject.Source_ID_DokumentAngebot;
            this._sourceIdDokumentAuftrag = dbObject.Source_ID_DokumentAuftrag;
            this._sourceIdDokumentBestellung = dbObject.Source_ID_DokumentBestellung;
            this._sourceIdDokumentGutschrift = dbObject.Source_ID_DokumentGutschrift;
            this._sourceIdDokumentLieferschein = dbObject.Source_ID_DokumentLieferschein;
            this._sourceIdDokumentRechnung = dbObject.Source_ID_DokumentRechnung;
            this._targetIdDokumentAngebot = dbObject.Target_ID_DokumentAngebot;
            this._targetIdDokumentAuftrag = dbObject.Target_ID_DokumentAuftrag;
            this._targetIdDokumentBestellung = dbObject.Target_ID_DokumentBestellung;
            this._targetIdDokumentGutschrift = dbObject.Target_ID_DokumentGutschrift;
            this._targetIdDokumentLieferschein = dbObject.Target_ID_DokumentLieferschein;
            this._targetIdDokumentRechnung = dbObject.Target_ID_DokumentRechnung;
            this._task = dbObject.Task;
        }

        /// <summary>
        /// Every id setter follows the same pattern: it writes the field and raises
        /// OnPropertyChanged with the property's own name only when the value differs, so assigning
        /// the current value again is silent.
        /// </summary>
        public int Source_ID_DokumentGutschrift
        {
            get
            {
                return this._sourceIdDokumentGutschrift;
            }
            set
            {
                if ((this._sourceIdDokumentGutschrift != value))
                {
                    this._sourceIdDokumentGutschrift = value;
                    this.OnPropertyChanged("Source_ID_DokumentGutschrift");
                }
            }
        }

        /// <summary>
        /// Rescans Managers.Gutschrift.Collection on each read and returns the first entry whose
        /// DatenbankObjekt.ID matches, or null if none does. Because the id &gt; 0 test sits inside
        /// the predicate, an id of 0 or less matches nothing and gives null after a full scan. For
        /// example, id 7 returns the first credit-note object with ID 7, and id 0 returns null even
        /// if an entry with ID 0 exists.
        /// </summary>
        public WelleNex.NewDbModel.DbModel.DokumentGutschrift Source_DokumentGutschrift
        {
            get
            {
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Gutschrift.Collection, (x => ((this.Source_ID_DokumentGutschrift > 0) 
                                && (x.DatenbankObjekt.ID == this.Source_ID_DokumentGutschrift))));
            }
        }

        /// <summary>
        /// ActionTime is the only nullable value in the row; the description carries it through
        /// unchanged in both directions.
        /// </summary>
        public System.Nullable<System.DateTime> ActionTime
        {
            get
            {
                return this._actionTime;
            }
            set
            {
                if ((this._actionTime != value))
                {
                    this._actionTime = value;
                    this.OnPropertyChanged("ActionTime");
                }
            }
        }

        public int Target_ID_DokumentRechnung
        {
            get
            {
                return this._targetIdDokumentRechnung;
            }
            set
            {
                if ((this._targetIdDokumentRechnung != value))
                {
                    this._targetIdDokumentRechnung = value;
                    this.OnPropertyChanged("Target_ID_DokumentRechnung");
                }
            }
        }

        /// <summary>
        /// Same lookup rule as Source_DokumentGutschrift, but against Managers.Rechnung.Collection
        /// and the target id. The result is not cached, so changing Target_ID_DokumentRechnung
        /// takes effect on the next read.
        /// </summary>
        public WelleNex.NewDbModel.DbModel.DokumentRechnung Target_DokumentRechnung
        {
            get
            {
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Rechnung.Collection, (x => ((this.Target_ID_DokumentRechnung > 0) 
                                && (x.DatenbankObjekt.ID == this.Target_ID_DokumentRechnung))));
            }
        }

        /// <summary>
        /// Stored and compared as a plain int; nothing in this class checks or interprets its
        /// value.
        /// </summary>
        public int Task
        {
            get
            {
                return this._task;
            }
            set
            {
                if ((this._task != value))
                {
                    this._task = value;
                    this.OnPropertyChanged("Task");
                }
            }
        }

        public int Target_ID_DokumentLieferschein
        {
            get
            {
                return this._targetIdDokumentLieferschein;
            }
            set
            {
                if ((this._targetIdDokumentLieferschein != value))
                {
                    this._targetIdDokumentLieferschein = value;
                    this.OnPropertyChanged("Target_ID_DokumentLieferschein");
                }
            }
        }

        /// <summary>
        /// Reads the Lieferschein manager collection; the source delivery-note lookup further down
        /// uses the same collection with the source id.
        /// </summary>
        public WelleNex.NewDbModel.DbModel.DokumentLieferschein Target_DokumentLieferschein
        {
            get
            {
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Lieferschein.Collection, (x => ((this.Target_ID_DokumentLieferschein > 0) 
                                && (x.DatenbankObjekt.ID == this.Target_ID_DokumentLieferschein))));
            }
        }

        public int Source_ID_DokumentAuftrag
        {
            get
            {
                return this._sourceIdDokumentAuftrag;
            }
            set
            {
                if ((this._sourceIdDokumentAuftrag != value))
                {
                    this._sourceIdDokumentAuftrag = value;
                    this.OnPropertyChanged("Source_ID_DokumentAuftrag");
                }
            }
        }

        /// <summary>
        /// Returns null for ids of 0 or less, and also when no loaded Auftrag entry carries the id.
        /// </summary>
        public WelleNex.NewDbModel.DbModel.DokumentAuftrag Source_DokumentAuftrag
        {
            get
            {
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Auftrag.Collection, (x => ((this.Source_ID_DokumentAuftrag > 0) 
                                && (x.DatenbankObjekt.ID == this.Source_ID_DokumentAuftrag))));
            }
        }

        public int Target_ID_DokumentBestellung
        {
            get
            {
                return this._targetIdDokumentBestellung;
            }
            set
            {
                if ((this._targetIdDokumentBestellung != value))
                {
                    this._targetIdDokumentBestellung = value;
                    this.OnPropertyChanged("Target_ID_DokumentBestellung");
                }
            }
        }

        /// <summary>
        /// Resolved against Managers.Bestellung.Collection on each access, so a Bestellung added to
        /// that collection later becomes visible here without any change to this row.
        /// </summary>
        public WelleNex.NewDbModel.DbModel.DokumentBestellung Target_DokumentBestellung
        {
            get
            {
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Bestellung.Collection, (x => ((this.Target_ID_DokumentBestellung > 0) 
                                && (x.DatenbankObjekt.ID == this.Target_ID_DokumentBestellung))));
            }
        }

        public int Source_ID_DokumentLieferschein
        {
            get
            {
                return this._sourceIdDokumentLieferschein;
            }
            set
            {
                if ((this._sourceIdDokumentLieferschein != value))
                {
                    this._sourceIdDokumentLieferschein = value;
                    this.OnPropertyChanged("Source_ID_DokumentLieferschein");
                }
            }
        }

        public WelleNex.NewDbModel.DbModel.DokumentLieferschein Source_DokumentLieferschein
        {
            get
            {
                // Uses the same collection as Target_DokumentLieferschein. A row whose source and
                // target ids are equal resolves both properties to the same object.
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Lieferschein.Collection, (x => ((this.Source_ID_DokumentLieferschein > 0) 
                                && (x.DatenbankObjekt.ID == this.Source_ID_DokumentLieferschein))));
            }
        }

        public int Source_ID_DokumentRechnung
        {
            get
            {
                return this._sourceIdDokumentRechnung;
            }
            set
            {
                if ((this._sourceIdDokumentRechnung != value))
                {
                    this._sourceIdDokumentRechnung = value;
                    this.OnPropertyChanged("Source_ID_DokumentRechnung");
                }
            }
        }

        public WelleNex.NewDbModel.DbModel.DokumentRechnung Source_DokumentRechnung
        {
            get
            {
                // Uses the same Rechnung collection as Target_DokumentRechnung, so the two differ
                // only in which id they compare.
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Rechnung.Collection, (x => ((this.Source_ID_DokumentRechnung > 0) 
                                && (x.DatenbankObjekt.ID == this.Source_ID_DokumentRechnung))));
            }
        }

        public int Source_ID_DokumentAngebot
        {
            get
            {
                return this._sourceIdDokumentAngebot;
            }
            set
            {
                if ((this._sourceIdDokumentAngebot != value))
                {
                    this._sourceIdDokumentAngebot = value;
                    this.OnPropertyChanged("Source_ID_DokumentAngebot");
                }
            }
        }

        public WelleNex.NewDbModel.DbModel.DokumentAngebot Source_DokumentAngebot
        {
            get
            {
                // Uses the same Angebot collection as Target_DokumentAngebot below.
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Angebot.Collection, (x => ((this.Source_ID_DokumentAngebot > 0) 
                                && (x.DatenbankObjekt.ID == this.Source_ID_DokumentAngebot))));
            }
        }

        public int Target_ID_DokumentAngebot
        {
            get
            {
                return this._targetIdDokumentAngebot;
            }
            set
            {
                if ((this._targetIdDokumentAngebot != value))
                {
                    this._targetIdDokumentAngebot = value;
                    this.OnPropertyChanged("Target_ID_DokumentAngebot");
                }
            }
        }

        public WelleNex.NewDbModel.DbModel.DokumentAngebot Target_DokumentAngebot
        {
            get
            {
                // Returns the first match, so if the collection holds two entries with the same
                // ID, only the earlier one is ever seen.
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Angebot.Collection, (x => ((this.Target_ID_DokumentAngebot > 0) 
                                && (x.DatenbankObjekt.ID == this.Target_ID_DokumentAngebot))));
            }
        }

        public int ID_ProductMovement
        {
            get
            {
                return this._idProductMovement;
            }
            set
            {
                if ((this._idProductMovement != value))
                {
                    this._idProductMovement = value;
                    this.OnPropertyChanged("ID_ProductMovement");
                }
            }
        }

        /// <summary>
        /// Despite the plural name, it returns a single ProductMovement, the first with a matching
        /// ID, or null for ids of 0 or less. GetAllOwners does not include it.
        /// </summary>
        public WelleNex.NewDbModel.DbModel.ProductMovement ProductMovements
        {
            get
            {
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.ProductMovement.Collection, (x => ((this.ID_ProductMovement > 0) 
                                && (x.DatenbankObjekt.ID == this.ID_ProductMovement))));
            }
        }

        public int Target_ID_DokumentAuftrag
        {
            get
            {
                return this._targetIdDokumentAuftrag;
            }
            set
            {
                if ((this._targetIdDokumentAuftrag != value))
                {
                    this._targetIdDokumentAuftrag = value;
                    this.OnPropertyChanged("Target_ID_DokumentAuftrag");
                }
            }
        }

        public WelleNex.NewDbModel.DbModel.DokumentAuftrag Target_DokumentAuftrag
        {
            get
            {
                // Same lookup as Source_DokumentAuftrag, keyed by the target id.
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Auftrag.Collection, (x => ((this.Target_ID_DokumentAuftrag > 0) 
                                && (x.DatenbankObjekt.ID == this.Target_ID_DokumentAuftrag))));
            }
        }

        public int Source_ID_DokumentBestellung
        {
            get
            {
                return this._sourceIdDokumentBestellung;
            }
            set
            {
                if ((this._sourceIdDokumentBestellung != value))
                {
                    this._sourceIdDokumentBestellung = value;
                    this.OnPropertyChanged("Source_ID_DokumentBestellung");
                }
            }
        }

        public WelleNex.NewDbModel.DbModel.DokumentBestellung Source_DokumentBestellung
        {
            get
            {
                // Same lookup as Target_DokumentBestellung, keyed by the source id.
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Bestellung.Collection, (x => ((this.Source_ID_DokumentBestellung > 0) 
                                && (x.DatenbankObjekt.ID == this.Source_ID_DokumentBestellung))));
            }
        }

        public int Target_ID_DokumentGutschrift
        {
            get
            {
                return this._targetIdDokumentGutschrift;
            }
            set
            {
                if ((this._targetIdDokumentGutschrift != value))
                {
                    this._targetIdDokumentGutschrift = value;
                    this.OnPropertyChanged("Target_ID_DokumentGutschrift");
                }
            }
        }

        public WelleNex.NewDbModel.DbModel.DokumentGutschrift Target_DokumentGutschrift
        {
            get
            {
                // Finishes the symmetric source and target pairs: six document kinds, each with
                // one id and one lookup property per direction.
                return System.Linq.Enumerable.FirstOrDefault(WelleNex.NewDbModel.Manager.Managers.Gutschrift.Collection, (x => ((this.Target_ID_DokumentGutschrift > 0) 
                                && (x.DatenbankObjekt.ID == this.Target_ID_DokumentGutschrift))));
            }
        }

        /// <summary>
        /// Copies state from another ActionLog into this one by reflection, doing nothing if the
        /// argument is null or a different type. GetProperties returns public properties, including
        /// inherited ones, and only those with a setter are copied. The read-only lookup properties
        /// are skipped, and they re-resolve from the copied ids on their next read. Values go
        /// through the setters, so each changed property raises its own notification.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            WelleNex.NewDbModel.DbModel.ActionLog actionLogInstance = (instance as WelleNex.NewDbModel.DbModel.ActionLog);
            if ((actionLogInstance != null))
            {
                // The copy order follows the order GetProperties returns, which is not guaranteed.
                // Keep any setter here free of side effects that depend on another property being
                // copied first.
                foreach (System.Reflection.PropertyInfo pi in typeof(ActionLog).GetProperties())
                {
                    if (pi.CanWrite)
                    {
                        pi.SetValue(this, pi.GetValue(actionLogInstance));
                    }
                }
            }
        }

        /// <summary>
        /// Returns a blank row built by the parameterless constructor, with all ids 0 and no time.
        /// </summary>
        protected override WelleNex.NewDbModel.DbModel.DbModelBase NewInstance()
        {
            return new WelleNex.NewDbModel.DbModel.ActionLog();
        }

        /// <summary>
        /// The list is empty, so inserting or updating an action-log row carries no other model
        /// objects along with it, not even the documents it points to.
        /// </summary>
        protected override System.Collections.Generic.List<WelleNex.NewDbModel.DbModel.DbModelBase> InsertUpdateDependencies()
        {
            return new System.Collections.Generic.List<WelleNex.NewDbModel.DbModel.DbModelBase>();
        }

        /// <summary>
        /// Also empty: deleting an action-log row never cascades to the referenced documents or the
        /// product movement.
        /// </summary>
        protected override System.Collections.Generic.List<WelleNex.NewDbModel.DbModel.DbModelBase> DeleteDependencies()
        {
            return new System.Collections.Generic.List<WelleNex.NewDbModel.DbModel.DbModelBase>();
        }

        /// <summary>
        /// Builds a new description from the public properties, the reverse of the description
        /// constructor. Each new column must be added both here and there, or it will be lost on
        /// save or on load.
        /// </summary>
        protected override WelleNex.NewDbModel.DbDescription.DbDescriptionBase GetDbObject()
        {
            return new WelleNex.NewDbModel.DbDescription.ActionLogDescription {
                    ActionTime = this.ActionTime,
                    ID_ProductMovement = this.ID_ProductMovement,
                    Source_ID_DokumentAngebot = this.Source_ID_DokumentAngebot,
                    Source_ID_DokumentAuftrag = this.Source_ID_DokumentAuftrag,
                    Source_ID_DokumentBestellung = this.Source_ID_DokumentBestellung,
                    Source_ID_DokumentGutschrift = this.Source_ID_DokumentGutschrift,
                    Source_ID_DokumentLieferschein = this.Source_ID_DokumentLieferschein,
                    Source_ID_DokumentRechnung = this.Source_ID_DokumentRechnung,
                    Target_ID_DokumentAngebot = this.Target_ID_DokumentAngebot,
                    Target_ID_DokumentAuftrag = this.Target_ID_DokumentAuftrag,
                    Target_ID_DokumentBestellung = this.Target_ID_DokumentBestellung,
                    Target_ID_DokumentGutschrift = this.Target_ID_DokumentGutschrift,
                    Target_ID_DokumentLieferschein = this.Target_ID_DokumentLieferschein,
                    Target_ID_DokumentRechnung = this.Target_ID_DokumentRechnung,
                    Task = this.Task};
        }

        /// <summary>
        /// The 'as' cast turns an element of any other type into null before it reaches Remove.
        /// </summary>
        protected override void DeleteFromManager(WelleNex.NewDbModel.DbModel.DbModelBase element)
        {
            WelleNex.NewDbModel.Manager.Managers.ActionLog.Remove((element as WelleNex.NewDbModel.DbModel.ActionLog));
        }

        /// <summary>
        /// Registers the element in the ActionLog manager. The manager collection is the same one
        /// ManagerContains searches.
        /// </summary>
        protected override void AddToManager(WelleNex.NewDbModel.DbModel.DbModelBase element)
        {
            WelleNex.NewDbModel.Manager.Managers.ActionLog.Add((element as WelleNex.NewDbModel.DbModel.ActionLog));
        }

        /// <summary>
        /// Searches the ActionLog manager's collection linearly with the default equality comparer
        /// for DbModelBase, so the result depends on how that type defines equality.
        /// </summary>
        protected override bool ManagerContains(WelleNex.NewDbModel.DbModel.DbModelBase element)
        {
            return System.Linq.Enumerable.Contains<WelleNex.NewDbModel.DbModel.DbModelBase>(WelleNex.NewDbModel.Manager.Managers.ActionLog.Collection, element);
        }

        /// <summary>
        /// Names the description type that this model reads from in its constructor and produces in
        /// GetDbObject.
        /// </summary>
        public override System.Type GetDbDescriptionType()
        {
            return typeof(WelleNex.NewDbModel.DbDescription.ActionLogDescription);
        }

        /// <summary>
        /// The table name comes from the ActionLog manager rather than from this class.
        /// </summary>
        public override string GetTableName()
        {
            return WelleNex.NewDbModel.Manager.Managers.ActionLog.TableName;
        }

        /// <summary>
        /// Always returns exactly twelve entries in a fixed order: the six source documents, then
        /// the six targets, each as Angebot, Auftrag, Bestellung, Gutschrift, Lieferschein,
        /// Rechnung. Every id that is 0 or less, or has no loaded match, puts a null in its slot,
        /// so callers must expect nulls. A row that links only Source_ID_DokumentAuftrag = 12 gives
        /// eleven nulls and one order. Each call scans all the manager collections again.
        /// </summary>
        public override System.Collections.Generic.List<WelleNex.NewDbModel.DbModel.DbModelBase> GetAllOwners()
        {
            System.Collections.Generic.List<WelleNex.NewDbModel.DbModel.DbModelBase> list = new System.Collections.Generic.List<WelleNex.NewDbModel.DbModel.DbModelBase>();
            list.Add(this.Source_DokumentAngebot);
            list.Add(this.Source_DokumentAuftrag);
            list.Add(this.Source_DokumentBestellung);
            list.Add(this.Source_DokumentGutschrift);
            list.Add(this.Source_DokumentLieferschein);
            list.Add(this.Source_DokumentRechnung);
            list.Add(this.Target_DokumentAngebot);
            list.Add(this.Target_DokumentAuftrag);
            list.Add(this.Target_DokumentBestellung);
            list.Add(this.Target_DokumentGutschrift);
            list.Add(this.Target_DokumentLieferschein);
            list.Add(this.Target_DokumentRechnung);
            return list;
        }
    }
}
