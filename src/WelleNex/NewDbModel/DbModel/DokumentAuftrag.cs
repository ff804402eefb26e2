/*
 * Defines the Auftrag kind of Dokument. The parameterless constructor fills a new document from
 * Settings and from the default StandardText entries for this type. The description constructor
 * leaves loading of a stored record to the base class. The other overrides connect the base
 * class's persistence logic to Managers.Auftrag, report no insert or delete dependencies, and make
 * NewPosition create DokumentAuftragPosition lines.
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
    ///     Ein Auftrags-Dokument
    /// </summary>
    public sealed class DokumentAuftrag : Dokument
    {
        public DokumentAuftrag()
            : base()
        {
            // CreateBetreff may call Settings.RefreshNummern first, so creating a document can
            // change shared number state.
            Betreff = CreateBetreff();
            Datum = DateTime.Today;

            bool res;
            // A Logo setting that is not a bool literal such as "True" or "false" (for example "1"
            // or an empty value) leaves ZeigeLogo at the base default.
            if (bool.TryParse(Settings.Instance.Logo, out res))
            {
                ZeigeLogo = res;
            }

            // Only the exact string "1" turns on gross prices; any other value, null included,
            // gives net.
            IsBrutto = Settings.Instance.Einzelpreise == "1";
            ZeigeSumme = true;
            CurCode = Settings.Instance.Waehrung;

            // Each of the four text slots is filled only when a default text exists for this type;
            // a null result leaves the base value.
            var zbStandardText =
                StandardText.GetDefaultStandardText(typeof (DokumentAuftrag),
                    StandardText.StandardTextType.PayCondition);
            if (zbStandardText != null)
            {
                ZahlungsBedingungen = zbStandardText.Value;
            }

            var etStandardText = StandardText.GetDefaultStandardText(typeof (DokumentAuftrag),
                StandardText.StandardTextType.ExtraText);
            if (etStandardText != null)
            {
                ExtraText = etStandardText.Value;
            }

            var vtStandardText =
                StandardText.GetDefaultStandardText(typeof (DokumentAuftrag),
                    StandardText.StandardTextType.ShortText);
            if (vtStandardText != null)
            {
                Vortext = vtStandardText.Value;
            }

            var smStandardText =
                StandardText.GetDefaultStandardText(typeof (DokumentAuftrag),
                    StandardText.StandardTextType.EndText);
            if (smStandardText != null)
            {
                Schlusstext = smStandardText.Value;
            }

            TemplateDatei = Settings.Instance.Standardvorlage;
        }

        public DokumentAuftrag(DokumentDescription description)
            : base(description)
        {
        }

        /// <summary>
        /// Copies every public property of DokumentAuftrag that has a setter from instance onto
        /// this object by reflection; an instance of another type is ignored without error.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var auftrag = instance as DokumentAuftrag;
            if (auftrag != null)
            {
                foreach (var prop in typeof (DokumentAuftrag).GetProperties().Where(p => p.CanWrite))
                {
                    prop.SetValue(this, prop.GetValue(auftrag));
                }
            }
        }

        /// <summary>
        /// Uses the parameterless constructor, so the copy target starts with today's date, a fresh
        /// Betreff and the default texts.
        /// </summary>
        protected override DbModelBase NewInstance()
        {
            return new DokumentAuftrag();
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
            // The cast throws InvalidCastException when element is not a DokumentAuftrag.
            Managers.Auftrag.Remove((DokumentAuftrag) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.Auftrag.Add((DokumentAuftrag) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.Auftrag.Collection.Contains(element);
        }

        public override string GetTableName()
        {
            return Managers.Auftrag.TableName;
        }

        protected override void InitManyToOneForeignKeys()
        {
        }

        public override NumberString CreateBetreff()
        {
            // In network use the numbers are reloaded before they are read, so the counter
            // reflects the shared state. The method only reads NummerAuftrag and never advances
            // it.
            if (Settings.Instance.NetworkInUse == "1")
            {
                Settings.Instance.RefreshNummern();
            }
            return new NumberString(Settings.Instance.BetreffAuftrag + Settings.Instance.NummerAuftrag);
        }

        public override DokumentPosition NewPosition()
        {
            return new DokumentAuftragPosition();
        }
    }
}
