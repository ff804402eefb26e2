/*
 * Defines the Bestellung kind of Dokument. A new instance writes its defaults straight into the
 * base fields: date, Betreff, logo and gross flags, currency and the default texts. A loaded
 * instance gets its values from the base description constructor. Persistence hooks go to
 * Managers.Bestellung, and NewPosition creates DokumentBestellungPosition lines. Unlike the other
 * document constructors, this one does not set a template file.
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
    ///     Ein Bestell-Dokument
    /// </summary>
    public sealed class DokumentBestellung : Dokument
    {
        public DokumentBestellung()
            : base()
        {
            // Assigning the fields directly sets the values without going through the property
            // setters. CreateBetreff may refresh the shared numbers first.
            _betreff = CreateBetreff();
            _datum = DateTime.Today;

            bool res;
            // If Logo does not parse as a bool, _zeigeLogo keeps whatever the base constructor
            // left.
            if (bool.TryParse(Settings.Instance.Logo, out res))
            {
                _zeigeLogo = res;
            }

            // Gross prices are on only when Einzelpreise is exactly "1".
            _isBrutto = Settings.Instance.Einzelpreise == "1";
            _zeigeSumme = true;
            _curCode = Settings.Instance.Waehrung;

            // Default texts are looked up by the type DokumentBestellung; a missing entry returns
            // null and leaves the field unchanged.
            var zbStandardText =
                StandardText.GetDefaultStandardText(typeof (DokumentBestellung),
                    StandardText.StandardTextType.PayCondition);
            if (zbStandardText != null)
            {
                _zahlungsBedingungen = zbStandardText.Value;
            }

            var etStandardText = StandardText.GetDefaultStandardText(typeof (DokumentBestellung),
                StandardText.StandardTextType.ExtraText);
            if (etStandardText != null)
            {
                _extraText = etStandardText.Value;
            }

            var vtStandardText =
                StandardText.GetDefaultStandardText(typeof (DokumentBestellung),
                    StandardText.StandardTextType.ShortText);
            if (vtStandardText != null)
            {
                _vortext = vtStandardText.Value;
            }

            var smStandardText =
                StandardText.GetDefaultStandardText(typeof (DokumentBestellung),
                    StandardText.StandardTextType.EndText);
            if (smStandardText != null)
            {
                _schlusstext = smStandardText.Value;
            }
        }

        public DokumentBestellung(DokumentDescription description)
            : base(description)
        {
        }

        /// <summary>
        /// Reflection copy of every writable public property; CanWrite also counts properties whose
        /// setter is not public. Nothing happens if instance is not a DokumentBestellung.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var bestellung = instance as DokumentBestellung;
            if (bestellung != null)
            {
                foreach (var prop in typeof (DokumentBestellung).GetProperties().Where(p => p.CanWrite))
                {
                    prop.SetValue(this, prop.GetValue(bestellung));
                }
            }
        }

        protected override DbModelBase NewInstance()
        {
            // A fresh instance runs the full default setup, including a call to CreateBetreff.
            return new DokumentBestellung();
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
            // Throws InvalidCastException if element is not a DokumentBestellung.
            Managers.Bestellung.Remove((DokumentBestellung) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.Bestellung.Add((DokumentBestellung) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.Bestellung.Collection.Contains(element);
        }

        public override string GetTableName()
        {
            return Managers.Bestellung.TableName;
        }

        protected override void InitManyToOneForeignKeys()
        {
        }

        public override NumberString CreateBetreff()
        {
            // The refresh runs only when NetworkInUse is exactly "1"; otherwise the locally held
            // counter is used as is.
            if (Settings.Instance.NetworkInUse == "1")
            {
                Settings.Instance.RefreshNummern();
            }
            return new NumberString(Settings.Instance.BetreffBestellung + Settings.Instance.NummerBestellung);
        }

        public override DokumentPosition NewPosition()
        {
            return new DokumentBestellungPosition();
        }
    }
}
