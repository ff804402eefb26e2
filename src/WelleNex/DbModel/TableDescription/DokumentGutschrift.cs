/*
 * Defines a second document type and its position type, both loaded from StaticTables and the DAL.
 * With ladeSettings true, the constructor builds the subject from the prefix and counter settings,
 * fills the date, the display options, the currency and any default texts, and also sets the
 * template file. Positions, product movements and action log entries are collected on first read
 * by matching this document's ID in the global tables, and are cached. Refresh copies the
 * database-typed properties of a freshly loaded row onto this object. Positions find their parent
 * through ID_DokumentGutschrift and rebuild that link when the ID changes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using WelleNex._Resources.Languages;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;
using WelleNex.Extensions;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public sealed class DokumentGutschrift : Dokument
    {
        #region KonstruktorMethoden
        /// <summary>
        /// Chains with false, so only the type string is assigned.
        /// </summary>
        public DokumentGutschrift()
            : this(false)
        {
        }
        public DokumentGutschrift(bool ladeSettings)
        {
            typ = Strings.GUTSCHRIFT;
            #region init()
            if (ladeSettings)
            {
                Betreff = CreateBetreff();
                Datum = DateTime.Today;

                bool zeigelogo;
                // A Logo setting that does not parse as a boolean leaves ZeigeLogo as it was.
                if (Boolean.TryParse(Settings.Instance.Logo, out zeigelogo))
                {
                    ZeigeLogo = zeigelogo;
                }
                // Only the exact string "1" turns on gross unit prices.
                IsBrutto = Settings.Instance.Einzelpreise == "1";

                ZeigeSumme = true;
                CurCode = Settings.Instance.Waehrung;

                // A missing default text leaves the matching property unchanged; the four lookups
                // are independent.
                var standardText = StandardText.GetDefaultStandardText(typeof(DokumentGutschrift), StandardText.StandardTextType.PayCondition);
                if (standardText != null)
                {
                    ZahlungsBedingungen = standardText.Value;
                }
                standardText = StandardText.GetDefaultStandardText(typeof(DokumentGutschrift), StandardText.StandardTextType.ExtraText);
                if (standardText != null)
                {
                    ExtraText = standardText.Value;
                }
                standardText = StandardText.GetDefaultStandardText(typeof(DokumentGutschrift), StandardText.StandardTextType.ShortText);
                if (standardText != null)
                {
                    Vortext = standardText.Value;
                }
                standardText = StandardText.GetDefaultStandardText(typeof(DokumentGutschrift), StandardText.StandardTextType.EndText);
                if (standardText != null)
                {
                    Schlusstext = standardText.Value;
                }
                // Unlike the other default values, the template file is taken from the
                // Standardvorlage setting here.
                TemplateDatei = Settings.Instance.Standardvorlage;
            }
            #endregion
        }
        /// <summary>
        /// The settings are never loaded on this path; all values come from the copy out of oBASE.
        /// </summary>
        public DokumentGutschrift(Dokument oBASE)
            : this()
        {
            CopyBaseToChild.DoCopy(oBASE, this);
        }
        #endregion

        #region Felder

        private TrulyObservableCollection<ProductMovement> _productmovements;

        #endregion

        #region Properties


        [DisplayName("ProductMovements")]
        public TrulyObservableCollection<ProductMovement> ProductMovements
        {
            get
            {
                // Built once from the rows whose ID_DokumentGutschrift equals the current ID;
                // assigning null makes the next read filter again.
                return _productmovements ?? (_productmovements = new TrulyObservableCollection<ProductMovement>(StaticTables.ProductMovements.Collection.Where(productmovements => productmovements.ID_DokumentGutschrift == ID)));
            }
            set
            {
                _productmovements = value;
                OnPropertyChanged("ProductMovements");
            }
        }

       

        [DisplayName("ActionLog")]
        public override TrulyObservableCollection<ActionLog> ActionLog {
            get
            {
                // A collection created here has no CollectionChanged handler; only one assigned
                // through the setter forwards item changes as an ActionLog notification.
                if (ActionLogs == null)
                    ActionLogs = new TrulyObservableCollection<ActionLog>(StaticTables.Actionlog.Collection.Where(status => status.Source_ID_DokumentGutschrift == ID));

                return ActionLogs;
            }
            set
            {
                ActionLogs = value;
                if (ActionLogs != null)
                    ActionLogs.CollectionChanged += (sender, args) =>
                    {
                        OnPropertyChanged("ActionLog");
                    };
                OnPropertyChanged("ActionLog");
            }
        }

    
        [DisplayName("DokumentPositionen")]
        public override TrulyObservableCollection<DokumentPosition> Positionen
        {
            get
            {
                if (_dokumentPositionen == null)
                {
                    // When the ID is not positive, no lookup is done and an empty list is cached.
                    if (ID > 0)
                        _dokumentPositionen =
                            new TrulyObservableCollection<DokumentPosition>(
                                StaticTables.GutschriftenPositionen.Collection.Where(
                                    status => status.ID_DokumentGutschrift == ID));
                    else
                        _dokumentPositionen = new TrulyObservableCollection<DokumentPosition>();
                }
                return _dokumentPositionen;
            }
            set
            {
                _dokumentPositionen = value;
                if (_dokumentPositionen != null)
                    _dokumentPositionen.CollectionChanged += (sender, args) => { OnPropertyChanged("Positionen"); };
                OnPropertyChanged("Positionen");
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Stored in the shared Settings, so it applies to all documents of this type.
        /// </summary>
        public override string GetPdfPfad()
        {
            return Settings.Instance.PdfGutschrift;
        }
        public override void SetPdfPfad(string path)
        {
            Settings.Instance.PdfGutschrift = path;
        }

        public override DokumentPosition NewPosition()
        {
            return new DokumentGutschriftPosition(true);
        }

        public override object Clone()
        {
            // Shallow copy, so cached collections are shared with the clone.
            return MemberwiseClone();
        }

        public override NumberString CreateBetreff()
        {
            // With NetworkInUse equal to "1", the counters are refreshed before the subject is
            // built.
            if (WelleNex.Einstellungen.Settings.Instance.NetworkInUse == "1")
            {
                WelleNex.Einstellungen.Settings.Instance.RefreshNummern();
            }
            // Prefix and counter are joined with no separator, so "G" and "5" give "G5".
            return new NumberString(Settings.Instance.BetreffGutschrift + Settings.Instance.NummerGutschrift);
        }

        /// <summary>
        /// Compares against every stored record after a reload; an already stored document finds
        /// itself and returns true.
        /// </summary>
        public bool CheckForDoubleNumber()
        {
            StaticTables.Gutschriften.Refresh();
            return StaticTables.Gutschriften.Collection.Any(gutschrift => gutschrift.Betreff.Value == Betreff.Value);
        }

        public override bool Refresh()
        {
            // Returns false without changing anything when the row is not found.
            var ein = DAL.DokumentGutschrift.GetOne(ID);
            if (ein == null)
                return false;
            // Copies only readable and writable properties of database-supported types; cached
            // collections stay as they were.
            var props = ein.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
            foreach (var f in props)
            {
                f.SetValue(this, f.GetValue(ein));
            }
            return true;
        }
        public override bool RefreshAll()
        {
            // Reloads the whole table through StaticTables.
            return StaticTables.Gutschriften.Refresh();
        }
        #endregion
    }

    #region GutschriftenPosition


    [Serializable]
    public class DokumentGutschriftPosition : DokumentPosition
    {
        #region KonstruktorMethoden

        public DokumentGutschriftPosition()
            : this(false)
        {
        }

        /// <summary>
        /// The init flag is handed to the base constructor unchanged.
        /// </summary>
        public DokumentGutschriftPosition(bool init)
            : base(init)
        {
        }

        /// <summary>
        /// Base is created with false, then every value is copied from oBASE.
        /// </summary>
        public DokumentGutschriftPosition(DokumentPosition oBASE)
            : base(false)
        {
            CopyBaseToChild.DoCopy(oBASE, this);
        }

        #endregion

        #region Felder

        private int _idDokumentGutschrift;

        #endregion

        #region Properties

        [DisplayName("ID_DokumentGutschrift")]
        public int ID_DokumentGutschrift
        {
            get { return _idDokumentGutschrift; }
            set
            {
                // Assigning the same ID again keeps the cached parent and raises no notification.
                if (_idDokumentGutschrift != value)
                {
                    _idDokumentGutschrift = value;
                    _dokument = null;
                    OnPropertyChanged("ID_DokumentGutschrift");
                }
            }
        }

        public override Dokument Dokument
        {
            get
            {
                if (_dokument == null)
                {
                    // A missing parent gives null, which is not cached, so the search runs again
                    // on the next read; more than one match makes SingleOrDefault throw.
                    _dokument = StaticTables.Gutschriften.Collection.SingleOrDefault(gutschrift => gutschrift.ID == ID_DokumentGutschrift);
                }
                return _dokument;
            }
            set { _dokument = value; }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Bypasses the property, so no PropertyChanged is raised and the cached Dokument is kept.
        /// </summary>
        public void SetIdDokumentGutschrift(int id)
        {
            _idDokumentGutschrift = id;
        }

        public override bool Refresh()
        {
            // No row for this ID gives false; otherwise the supported properties are copied over.
            var ein = DAL.DokumentGutschriftPosition.GetOne(ID);
            if (ein == null)
                return false;
            var props = ein.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
            foreach (var f in props)
            {
                f.SetValue(this, f.GetValue(ein));
            }
            return true;
        }

        public override bool RefreshAll()
        {
            // Reloads every position, not only this one.
            return StaticTables.GutschriftenPositionen.Refresh();
        }

        #endregion
    }

    #endregion
}
