/*
 * Defines one document type and its position type, both backed by rows held in StaticTables. With
 * ladeSettings true, the document constructor fills in a new subject number, today's date, the
 * display options, the currency and the default texts from the global Settings. Its positions,
 * product movements and action log are each built on first read by filtering the matching
 * StaticTables collection on this document's ID, and are then cached. Refresh reloads one row
 * through the DAL and copies its data-type properties onto this instance by reflection. Each
 * position keeps the parent's ID, finds the parent document lazily and drops that cached parent
 * when the ID changes.
 */
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using WelleNex._Resources.Languages;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public sealed class DokumentBestellung : Dokument
    {
        #region KonstruktorMethoden

        /// <summary>
        /// Passes false, so only the type string is set; no settings or default texts are read.
        /// </summary>
        public DokumentBestellung()
            : this(false)
        {
        }

        public DokumentBestellung(bool ladeSettings)
        {
            // Set on every construction path, whether or not ladeSettings is true.
            typ = Strings.BESTELLUNG;
            #region init()
            if (ladeSettings)
            {
                Betreff = CreateBetreff();
                Datum = DateTime.Today;

                bool zeigelogo;
                // ZeigeLogo changes only when the Logo setting parses as a boolean; any other text
                // leaves its previous value.
                if (Boolean.TryParse(Settings.Instance.Logo, out zeigelogo))
                {
                    ZeigeLogo = zeigelogo;
                }
                // IsBrutto is true only when the setting is exactly "1"; values such as "true"
                // give false.
                IsBrutto = Settings.Instance.Einzelpreise == "1";

                ZeigeSumme = true;
                CurCode = Settings.Instance.Waehrung;

                // Each of the four default texts is applied only when one exists for this type;
                // otherwise the property keeps its value.
                var standardText = StandardText.GetDefaultStandardText(typeof(DokumentBestellung),
                                                                       StandardText.StandardTextType.PayCondition);
                if (standardText != null)
                {
                    ZahlungsBedingungen = standardText.Value;
                }
                standardText = StandardText.GetDefaultStandardText(typeof(DokumentBestellung),
                                                                       StandardText.StandardTextType.ExtraText);
                if (standardText != null)
                {
                    ExtraText = standardText.Value;
                }
                standardText = StandardText.GetDefaultStandardText(typeof(DokumentBestellung),
                                                                       StandardText.StandardTextType.ShortText);
                if (standardText != null)
                {
                    Vortext = standardText.Value;
                }
                standardText = StandardText.GetDefaultStandardText(typeof(DokumentBestellung),
                                                                       StandardText.StandardTextType.EndText);
                if (standardText != null)
                {
                    Schlusstext = standardText.Value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs the parameterless constructor first, so no settings are read, then copies the
        /// values from oBASE onto this instance.
        /// </summary>
        public DokumentBestellung(Dokument oBASE)
            : this()
        {
            CopyBaseToChild.DoCopy(oBASE, this);
        }

        #endregion

        #region Felder

        /// <summary>
        /// Null until the first read of ProductMovements; the setter can replace it, or reset it to
        /// null so the next read filters again.
        /// </summary>
        private TrulyObservableCollection<ProductMovement> _productmovements;

        #endregion

        #region Properties


        [DisplayName("ProductMovements")]
        public TrulyObservableCollection<ProductMovement> ProductMovements
        {
            get
            {
                // Filters once against the current ID and caches the result, so later changes to
                // the ID or to the global collection show only after the setter clears the cache.
                return _productmovements ??
                       (_productmovements =
                        new TrulyObservableCollection<ProductMovement>(
                            StaticTables.ProductMovements.Collection.Where(productmovements => productmovements.ID_DokumentBestellung == ID)));
            }
            set
            {
                _productmovements = value;
                OnPropertyChanged("ProductMovements");
            }
        }


        [DisplayName("ActionLog")]
        public override TrulyObservableCollection<ActionLog> ActionLog
        {
            get
            {
                // Only a collection assigned through the setter gets the CollectionChanged
                // handler; the one built here on first read raises no ActionLog notification when
                // items change.
                if (ActionLogs == null)
                    ActionLogs =
                        new
                            TrulyObservableCollection
                            <ActionLog>(
                            StaticTables.Actionlog.Collection.Where(
                                status => status.Source_ID_DokumentBestellung == ID));

                return ActionLogs;
            }
            set
            {
                ActionLogs = value;
                if (ActionLogs != null)
                    ActionLogs.CollectionChanged += (sender, args) => { OnPropertyChanged("ActionLog"); };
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
                    // An ID of zero or less yields an empty list instead of a filtered one.
                    if (ID > 0)
                        _dokumentPositionen =
                            new TrulyObservableCollection<DokumentPosition>(
                                StaticTables.BestellungenPositionen.Collection.Where(
                                    status => status.ID_DokumentBestellung == ID));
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
        /// The path lives in the global Settings, so every instance of this type reads and writes
        /// the same value.
        /// </summary>
        public override string GetPdfPfad()
        {
            return Settings.Instance.PdfBestellung;
        }

        public override void SetPdfPfad(string path)
        {
            Settings.Instance.PdfBestellung = path;
        }

        public override DokumentPosition NewPosition()
        {
            return new DokumentBestellungPosition(true);
        }

        public override object Clone()
        {
            // Shallow copy: the cached collections and the Betreff object are shared between
            // original and clone.
            return MemberwiseClone();
        }

        public override NumberString CreateBetreff()
        {
            // When NetworkInUse is "1", the numbers are reloaded first so the subject is built
            // from the current counter.
            if (WelleNex.Einstellungen.Settings.Instance.NetworkInUse == "1")
            {
                WelleNex.Einstellungen.Settings.Instance.RefreshNummern();
            }
            // The subject is the prefix setting followed by the number setting, for example "B"
            // and "17" give "B17".
            return new NumberString(Settings.Instance.BetreffBestellung + Settings.Instance.NummerBestellung);
        }

      /// <summary>
      /// Reloads the whole table before comparing; a record that is already stored matches its own
      /// subject and returns true.
      /// </summary>
      public bool CheckForDoubleNumber()
        {
            StaticTables.Bestellungen.Refresh();
            return StaticTables.Bestellungen.Collection.Any(bestellung => bestellung.Betreff.Value == Betreff.Value);
        }

        public override bool Refresh()
        {
            // Returns false and leaves this instance untouched when no row with this ID is loaded.
            var ein = DAL.DokumentBestellung.GetOne(ID);
            if (ein == null)
                return false;
            // Only properties that are both readable and writable and whose type the database
            // supports are copied; the cached collection fields are not reset.
            var props = ein.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
            foreach (var f in props)
            {
                f.SetValue(this, f.GetValue(ein));
            }
            return true;
        }
        public override bool RefreshAll()
        {
            return StaticTables.Bestellungen.Refresh();
        }

        #endregion
    }

    #region BestellPosition


    [Serializable]
    public class DokumentBestellungPosition : DokumentPosition
    {
        #region KonstruktorMethoden

        public DokumentBestellungPosition()
            : this(false)
        {
        }

        /// <summary>
        /// The flag is passed straight to the base constructor.
        /// </summary>
        public DokumentBestellungPosition(bool init)
            : base(init)
        {
        }

        /// <summary>
        /// Base is built with false before the values of oBASE are copied in.
        /// </summary>
        public DokumentBestellungPosition(DokumentPosition oBASE)
            : base(false)
        {
            CopyBaseToChild.DoCopy(oBASE, this);
        }

        #endregion

        #region Felder

        private int _idDokumentBestellung;

        #endregion

        #region Properties

        [DisplayName("ID_DokumentBestellung")]
        public int ID_DokumentBestellung
        {
            get { return _idDokumentBestellung; }
            set
            {
                // Clearing _dokument on a real change makes the next read of Dokument look up the
                // new parent.
                if (_idDokumentBestellung != value)
                {
                    _idDokumentBestellung = value;
                    _dokument = null;
                    OnPropertyChanged("ID_DokumentBestellung");
                }
            }
        }

        public override Dokument Dokument
        {
            get
            {
                if (_dokument == null)
                {
                    // Returns null when no document has this ID, and null is not cached, so the
                    // lookup repeats on every read until a match exists; SingleOrDefault throws if
                    // several documents share the ID.
                    _dokument = StaticTables.Bestellungen.Collection.SingleOrDefault(bestellung => bestellung.ID == ID_DokumentBestellung);
                }
                return _dokument;
            }
            set{_dokument = value;}
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Writes the field directly, so unlike the property it raises no notification and keeps
        /// any cached Dokument.
        /// </summary>
        public void SetDokumentBestellung(int id)
        {
            _idDokumentBestellung = id;
        }

        public override bool Refresh()
        {
            // Returns false when no row exists; otherwise it copies the supported properties as
            // the document's Refresh does.
            var ein = DAL.DokumentBestellungPosition.GetOne(ID);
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
            // Reloads the whole positions table, not just this row.
            return StaticTables.BestellungenPositionen.Refresh();
        }
        #endregion
    }

    #endregion
}
