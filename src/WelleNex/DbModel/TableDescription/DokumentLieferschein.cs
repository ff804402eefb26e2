/*
 * Models a Dokument subtype that can prefill itself from Settings and StandardText defaults, and
 * lazily loads its positions, product movements and action log from StaticTables by matching its
 * own ID. The copy constructor runs the parameterless constructor, which reads no settings, and
 * then copies the base document's values in. Refresh reloads one record through the DAL and copies
 * its database-typed properties onto this instance. RefreshAll and CheckForDoubleNumber both
 * reload the shared Lieferscheine table.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using System.Linq;
using WelleNex._Resources.Languages;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public sealed class DokumentLieferschein : Dokument
    {
        #region KonstruktorMethoden
        /// <summary>
        /// Passes false, so no settings, texts or numbers are read; the copy constructor relies on
        /// this so that copied values are not mixed with defaults.
        /// </summary>
        public DokumentLieferschein()
            : this(false)
        {
        }

        public DokumentLieferschein(bool ladeSettings)
        {
            typ = Strings.LIEFERSCHEIN;
            #region init()
            if (ladeSettings)
            {
                Betreff = CreateBetreff();
                FuerSammelrechnungAusgewaehlt = false;
                CreateBetreff();
                Datum = DateTime.Today;

                bool zeigelogo;
                // If the Logo setting is not a valid boolean string, ZeigeLogo keeps its default
                // value.
                if (Boolean.TryParse(Settings.Instance.Logo, out zeigelogo))
                {
                    ZeigeLogo = zeigelogo;
                }
                // Only the exact string "1" turns on gross prices; any other value, including
                // null, gives false.
                IsBrutto = Settings.Instance.Einzelpreise == "1";

                ZeigeSumme = true;
                CurCode = Settings.Instance.Waehrung;

                // Each of the four default text kinds overwrites its field only when a default
                // exists for this type, so a missing default leaves that field unchanged.
                var standardText = StandardText.GetDefaultStandardText(typeof(DokumentLieferschein), StandardText.StandardTextType.PayCondition);
                if (standardText != null)
                {
                    ZahlungsBedingungen = standardText.Value;
                }
                standardText = StandardText.GetDefaultStandardText(typeof(DokumentLieferschein), StandardText.StandardTextType.ExtraText);
                if (standardText != null)
                {
                    ExtraText = standardText.Value;
                }
                standardText = StandardText.GetDefaultStandardText(typeof(DokumentLieferschein), StandardText.StandardTextType.ShortText);
                if (standardText != null)
                {
                    Vortext = standardText.Value;
                }
                standardText = StandardText.GetDefaultStandardText(typeof(DokumentLieferschein), StandardText.StandardTextType.EndText);
                if (standardText != null)
                {
                    Schlusstext = standardText.Value;
                }
                TemplateDatei = Settings.Instance.Standardvorlage;
            }
            #endregion
        }

        public DokumentLieferschein(Dokument oBase)
            : this()
        {
            CopyBaseToChild.DoCopy(oBase, this);
        }
        #endregion

        #region Felder

        private bool? _fuerSammelrechnungAusgewaehlt;

        private TrulyObservableCollection<ProductMovement> _productmovements;

        #endregion

        #region Properties


        [DisplayName("ProductMovements")]
        public TrulyObservableCollection<ProductMovement> ProductMovements
        {
            get
            {
                // The collection is built once, on the first read, from the movements whose
                // ID_DokumentLieferschein equals this ID. Setting it to null makes the next read
                // build it again.
                return _productmovements ?? (_productmovements = new TrulyObservableCollection<ProductMovement>(StaticTables.ProductMovements.Collection.Where(productmovements => productmovements.ID_DokumentLieferschein == ID)));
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
                // Assigns through the setter rather than the backing field, so the change handler
                // is also attached to the lazily loaded collection.
                if (ActionLogs == null)
                    ActionLog = new TrulyObservableCollection<ActionLog>(StaticTables.Actionlog.Collection.Where(status => status.Source_ID_DokumentLieferschein == ID));

                return ActionLogs;
            }
            set
            {
                // Detaches the previous collection first, so a replaced log no longer raises
                // notifications for this document. The setter raises no PropertyChanged itself;
                // only later collection changes do.
                if (ActionLogs != null)
                    ActionLogs.CollectionChanged -= OnActionLogsOnCollectionChanged;
                ActionLogs = value;
                if (ActionLogs != null)
                    ActionLogs.CollectionChanged += OnActionLogsOnCollectionChanged;
            }
        }

      

        [DisplayName("DokumentPositionen")]
        public override TrulyObservableCollection<DokumentPosition> Positionen
        {
            get
            {
                if (_dokumentPositionen == null)
                {
                    // An ID of zero or below is treated as not yet stored, so such a document gets
                    // an empty list instead of a filtered lookup.
                    if (ID > 0)
                        _dokumentPositionen =
                            new TrulyObservableCollection<DokumentPosition>(
                                StaticTables.LieferscheinePositionen.Collection.Where(
                                    status => status.ID_DokumentLieferschein == ID));
                    else
                        _dokumentPositionen = new TrulyObservableCollection<DokumentPosition>();
                }
                return _dokumentPositionen;
            }
            set
            {
                _dokumentPositionen = value;
                OnPropertyChanged("Positionen");
            }
        }


        public bool? FuerSammelrechnungAusgewaehlt
        {
            get { return _fuerSammelrechnungAusgewaehlt; }
            set
            {
                _fuerSammelrechnungAusgewaehlt = value;
                OnPropertyChanged("FuerSammelrechnungAusgewaehlt");
            }
        }
        #endregion

        #region Methoden

        private void OnActionLogsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            OnPropertyChanged("OnActionLogsOnCollectionChanged");
        }
        public override string GetPdfPfad()
        {
            return Settings.Instance.PdfLieferschein;
        }
        public override void SetPdfPfad(string path)
        {
            Settings.Instance.PdfLieferschein = path;
        }
        public override object Clone()
        {
            // MemberwiseClone is shallow, so the clone shares the same collection instances and
            // Betreff object.
            return MemberwiseClone();
        }

        public override NumberString CreateBetreff()
        {
            // When the network setting is "1", the numbers are reloaded first. The subject is the
            // prefix string followed by the current number string, so "LS-" and "1005" give
            // "LS-1005".
            if (WelleNex.Einstellungen.Settings.Instance.NetworkInUse == "1")
            {
                WelleNex.Einstellungen.Settings.Instance.RefreshNummern();
            }
            return new NumberString(Settings.Instance.BetreffLieferschein+Settings.Instance.NummerLieferschein);
        }

        public override DokumentPosition NewPosition()
        {
            return new DokumentLieferscheinPosition(true);
        }

        public bool CheckForDoubleNumber()
        {
            StaticTables.Lieferscheine.Refresh();
            // Reloads the table and then compares subject values. This also returns true when this
            // same document has already been stored under that subject.
            return StaticTables.Lieferscheine.Collection.Any(lieferschein => lieferschein.Betreff.Value == Betreff.Value);
        }

        public override bool Refresh()
        {
            var ein = DAL.DokumentLieferschein.GetOne(ID);
            if (ein == null)
                return false;
            // Copies only the properties of the loaded object that are readable, writable and of a
            // database-supported type, so collections are left untouched. When no record is found,
            // the method returns false and nothing changes.
            var props = ein.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
            foreach (var f in props)
            {
                f.SetValue(this, f.GetValue(ein));
            }
            return true;
        }

        public override bool RefreshAll()
        {
            return StaticTables.Lieferscheine.Refresh();
        }
        #endregion
    }
}
