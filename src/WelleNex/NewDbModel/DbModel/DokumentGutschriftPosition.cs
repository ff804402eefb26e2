/*
 * Maps a document position linked to a Gutschrift between its database description and the model,
 * and directs manager bookkeeping to Managers.GutschriftPosition. Loading copies
 * ID_DokumentGutschrift into the inherited document id, and GetDbObject writes it back when a
 * description is built. The overrides supply the type-specific parts: a blank instance, the
 * description type, the table name, and add, remove and contains calls on that manager.
 */
using System.Linq;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

// ReSharper disable once CheckNamespace
namespace WelleNex.NewDbModel.DbModel
{
    public class DokumentGutschriftPosition : DokumentPosition
    {
        public DokumentGutschriftPosition(DokumentGutschriftPositionDescription dbObject)
            : base(dbObject)
        {
            // Only this constructor sets the document id; the parameterless one leaves it at
            // whatever the base assigns.
            _dokumentId = dbObject.ID_DokumentGutschrift;
        }

        public DokumentGutschriftPosition()
            : base(new DokumentGutschriftPositionDescription())
        {
        }

        protected override DbModelBase NewInstance()
        {
            return new DokumentGutschriftPosition();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            var desc = new DokumentGutschriftPositionDescription
            {
                ID_DokumentGutschrift = DokumentId,
            };
            SetDescription(desc);
            return desc;
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if element is not a DokumentGutschriftPosition.
            Managers.GutschriftPosition.Remove((DokumentGutschriftPosition) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.GutschriftPosition.Add((DokumentGutschriftPosition) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.GutschriftPosition.Collection.Contains(element);
        }

        public override System.Type GetDbDescriptionType()
        {
            return typeof (DokumentGutschriftPositionDescription);
        }

        public override string GetTableName()
        {
            return Managers.GutschriftPosition.TableName;
        }

        public override Dokument GetDocument()
        {
            // FirstOrDefault returns null when no Gutschrift has this ID; if several match, the
            // first in collection order is returned.
            return
                Managers.Gutschrift.Collection.FirstOrDefault(
                    dist => dist.DatenbankObjekt.ID == DokumentId);
        }
    }
}
