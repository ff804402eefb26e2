/*
 * Holds a Lieferschein document on top of Dokument. The parameterless constructor builds a new
 * document: it draws a fresh Betreff, sets today's date, reads display and currency defaults from
 * Settings and loads the default standard texts for this document type. The description
 * constructor leaves all loading to the base class. The manager hooks send add, remove and
 * contains calls to Managers.Lieferschein. The document has no dependent records to save or delete
 * with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public sealed class DokumentLieferschein : Dokument
    {
        #region Members

        /// <summary>
        /// Tri-state selection flag with no database mapping in this class. Its setter always
        /// raises a change notification, even when the value does not change.
        /// </summary>
        private bool? _fuerSammelrechnungAusgewaehlt;
        private System.Collections.ObjectModel.ObservableCollection<ProductMovement> _productmovements;

        #endregion

        #region Constructor

        public DokumentLieferschein()
        {
            // CreateBetreff runs first, so in network mode the number settings are refreshed
            // before this document takes its number.
            _betreff = CreateBetreff();
            _datum = DateTime.Today;

            bool zeigeLogo;
            // If the Logo setting does not parse as a boolean, _zeigeLogo keeps the value it
            // already had.
            var isLogo = bool.TryParse(Settings.Instance.Logo, out zeigeLogo);
            if (isLogo)
                _zeigeLogo = zeigeLogo;
            // Only the exact string "1" turns on gross prices. Any other value, including null,
            // leaves net prices.
            _isBrutto = Settings.Instance.Einzelpreise == "1";
            _zeigeSumme = true;

            _curCode = Settings.Instance.Waehrung;

            // Each of the four standard-text lookups is optional: a null result leaves the
            // matching text field as it was.
            var standardText = StandardText.GetDefaultStandardText(typeof (DokumentLieferschein),
                                                                   StandardText.StandardTextType.PayCondition);
            if (standardText != null)
            {
                _zahlungsBedingungen = standardText.Value;
            }

            standardText = StandardText.GetDefaultStandardText(typeof (DokumentLieferschein),
                                                               StandardText.StandardTextType.ExtraText);
            if (standardText != null)
            {
                _extraText = standardText.Value;
            }

            standardText = StandardText.GetDefaultStandardText(typeof (DokumentLieferschein),
                                                               StandardText.StandardTextType.ShortText);
            if (standardText != null)
            {
                _vortext = standardText.Value;
            }

            standardText = StandardText.GetDefaultStandardText(typeof (DokumentLieferschein),
                                                               StandardText.StandardTextType.EndText);
            if (standardText != null)
            {
                _schlusstext = standardText.Value;
            }

            _templateDatei = Settings.Instance.Standardvorlage;
        }

        #endregion

        /// <summary>
        /// Used to load a stored document. None of the Settings defaults above are applied here.
        /// </summary>
        public DokumentLieferschein(DokumentDescription description) : base(description)
        {
        }

        #region Properties

        public bool? FuerSammelrechnungAusgewaehlt
        {
            get { return _fuerSammelrechnungAusgewaehlt; }
            set
            {
                _fuerSammelrechnungAusgewaehlt = value;
                OnPropertyChanged(nameof(FuerSammelrechnungAusgewaehlt));
            }
        }

        #endregion

        /// <summary>
        /// Copies every public writable property, inherited ones included, from instance into this
        /// object by reflection, so values flow from the argument to the receiver. If instance is
        /// not a DokumentLieferschein, nothing is copied.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var clone = instance as DokumentLieferschein;
            if (clone == null)
                return;
            foreach (var propertyInfo in typeof(DokumentLieferschein).GetProperties().Where(p => p.CanWrite))
            {
                propertyInfo.SetValue(this, propertyInfo.GetValue(clone));
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new DokumentLieferschein();
        }

        /// <summary>
        /// An empty list means no other records are inserted or updated along with this document.
        /// </summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if element is not a DokumentLieferschein.
            Managers.Lieferschein.Remove((DokumentLieferschein) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.Lieferschein.Add((DokumentLieferschein) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.Lieferschein.Collection.Contains(element);
        }

        public override string GetTableName()
        {
            return Managers.Lieferschein.TableName;
        }

        protected override void InitManyToOneForeignKeys()
        {
        }

        /// <summary>
        /// In network mode the number settings are reloaded first. The Betreff is then built from
        /// the Lieferschein prefix and number settings. This method does not advance the number, so
        /// two calls with no change in between produce the same Betreff.
        /// </summary>
        public override NumberString CreateBetreff()
        {
            if (Settings.Instance.NetworkInUse == "1")
                Settings.Instance.RefreshNummern();
            return new NumberString(Settings.Instance.BetreffLieferschein + Settings.Instance.NummerLieferschein);
        }

        /// <summary>
        /// Gives callers a position of the type that matches this document, so shared Dokument code
        /// can add lines without knowing the concrete class.
        /// </summary>
        public override DokumentPosition NewPosition()
        {
            return new DokumentLieferscheinPosition();
        }
    }
}
