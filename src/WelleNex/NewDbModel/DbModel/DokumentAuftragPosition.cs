/*
 * Maps a document position linked to an Auftrag between its database description and the model,
 * and directs manager bookkeeping to Managers.AuftragPosition. Loading copies ID_DokumentAuftrag
 * into the inherited document id, and GetDbObject writes it back when a description is built. The
 * overrides supply the type-specific parts: a blank instance, the description type, the table
 * name, and add, remove and contains calls on that manager.
 */
using System.Linq;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

// ReSharper disable once CheckNamespace
namespace WelleNex.NewDbModel.DbModel
{
    public class DokumentAuftragPosition : DokumentPosition
    {
        public DokumentAuftragPosition(DokumentAuftragPositionDescription dbObject)
            : base(dbObject)
        {
            // Only this constructor sets the document id; the parameterless one leaves it at
            // whatever the base assigns.
            _dokumentId = dbObject.ID_DokumentAuftrag;
        }

        public DokumentAuftragPosition()
            : base(new DokumentAuftragPositionDescription())
        {
        }

        protected override DbModelBase NewInstance()
        {
            return new DokumentAuftragPosition();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            var desc = new DokumentAuftragPositionDescription
            {
                ID_DokumentAuftrag = DokumentId,
            };
            SetDescription(desc);
            return desc;
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if element is not a DokumentAuftragPosition.
            Managers.AuftragPosition.Remove((DokumentAuftragPosition) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.AuftragPosition.Add((DokumentAuftragPosition) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.AuftragPosition.Collection.Contains(element);
        }

        public override System.Type GetDbDescriptionType()
        {
            return typeof (DokumentAuftragPositionDescription);
        }

        public override string GetTableName()
        {
            return Managers.AuftragPosition.TableName;
        }

        public override Dokument GetDocument()
        {
            // FirstOrDefault returns null when no Auftrag has this ID; if several match, the first
            // in collection order is returned.
            return
                Managers.Auftrag.Collection.FirstOrDefault(
                    dist => dist.DatenbankObjekt.ID == DokumentId);
        }
    }
}
