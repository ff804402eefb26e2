/*
 * Defines the Gutschrift kind of Dokument. The parameterless constructor sets the base fields from
 * Settings and from the default StandardText entries for this type, including the template file.
 * The description constructor leaves loading a stored record to the base class. The remaining
 * overrides send add, remove and lookup calls to Managers.Gutschrift, declare no dependent
 * records, and make NewPosition create DokumentGutschriftPosition lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

// ReSharper disable once CheckNamespace
namespace WelleNex.NewDbModel.DbModel
{
    /// <summary>
    ///     Ein Gutschrifts-Dokument
    /// </summary>
    public sealed class DokumentGutschrift : Dokument
    {
        public DokumentGutschrift()
            : base()
        {
            // The subject is built before the other fields; it may trigger Settings.RefreshNummern
            // when networked.
            _betreff = CreateBetreff();
            _datum = DateTime.Today;

            bool res;
            // bool.TryParse accepts only "True" or "False" in any case, with surrounding spaces
            // allowed; anything else leaves _zeigeLogo unchanged.
            if (bool.TryParse(Settings.Instance.Logo, out res))
            {
                _zeigeLogo = res;
            }

            // Only "1" selects gross prices; the flag later decides which price is held fixed when
            // a position's MwSt rate changes.
            _isBrutto = Settings.Instance.Einzelpreise == "1";
            _zeigeSumme = true;
            _curCode = Settings.Instance.Waehrung;

            // The four lookups are independent; each fills its field only when a default exists.
            var zbStandardText =
                StandardText.GetDefaultStandardText(typeof (DokumentGutschrift),
                    StandardText.StandardTextType.PayCondition);
            if (zbStandardText != null)
            {
                _zahlungsBedingungen = zbStandardText.Value;
            }

            var etStandardText = StandardText.GetDefaultStandardText(typeof (DokumentGutschrift),
                StandardText.StandardTextType.ExtraText);
            if (etStandardText != null)
            {
                _extraText = etStandardText.Value;
            }

            var vtStandardText =
                StandardText.GetDefaultStandardText(typeof (DokumentGutschrift),
                    StandardText.StandardTextType.ShortText);
            if (vtStandardText != null)
            {
                _vortext = vtStandardText.Value;
            }
            var smStandardText =
                StandardText.GetDefaultStandardText(typeof (DokumentGutschrift),
                    StandardText.StandardTextType.EndText);
            if (smStandardText != null)
            {
                _schlusstext = smStandardText.Value;
            }
 
            // The template comes from Standardvorlage, which may be null or empty if that setting
            // is unset.
            _templateDatei = Settings.Instance.Standardvorlage;
        }

        public DokumentGutschrift(DokumentDescription description)
            : base(description)
        {
        }

        /// <summary>
        /// Copies all public writable properties of DokumentGutschrift through reflection; any
        /// other instance type leaves this object unchanged.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var gutschrift = instance as DokumentGutschrift;
            if (gutschrift != null)
            {
                foreach (var prop in typeof (DokumentGutschrift).GetProperties().Where(p => p.CanWrite))
                {
                    prop.SetValue(this, prop.GetValue(gutschrift));
                }
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new DokumentGutschrift();
        }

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
            // The cast fails with InvalidCastException for any other element type.
            Managers.Gutschrift.Remove((DokumentGutschrift) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.Gutschrift.Add((DokumentGutschrift) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.Gutschrift.Collection.Contains(element);
        }

        public override string GetTableName()
        {
            return Managers.Gutschrift.TableName;
        }

        protected override void InitManyToOneForeignKeys()
        {
        }

        public override NumberString CreateBetreff()
        {
            // A refresh happens only in network use; the counter is read but never increased here.
            if (Settings.Instance.NetworkInUse == "1")
            {
                Settings.Instance.RefreshNummern();
            }
            return new NumberString(Settings.Instance.BetreffGutschrift + Settings.Instance.NummerGutschrift);
        }

        public override DokumentPosition NewPosition()
        {
            return new DokumentGutschriftPosition();
        }
    }
}
