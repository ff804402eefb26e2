/*
 * Maps a document position linked to an Angebot between its database description and the model,
 * and directs manager bookkeeping to Managers.AngebotPosition. Loading copies ID_DokumentAngebot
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
    public class DokumentAngebotPosition : DokumentPosition
    {
        public DokumentAngebotPosition(DokumentAngebotPositionDescription dbObject)
            : base(dbObject)
        {
            // Only this constructor sets the document id; the parameterless one leaves it at
            // whatever the base assigns.
            _dokumentId = dbObject.ID_DokumentAngebot;
        }

        public DokumentAngebotPosition()
            : base(new DokumentAngebotPositionDescription())
        {
        }

        protected override DbModelBase NewInstance()
        {
            return new DokumentAngebotPosition();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            var desc = new DokumentAngebotPositionDescription
            {
                ID_DokumentAngebot = DokumentId,
            };
            SetDescription(desc);
            return desc;
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if element is not a DokumentAngebotPosition.
            Managers.AngebotPosition.Remove((DokumentAngebotPosition) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.AngebotPosition.Add((DokumentAngebotPosition) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.AngebotPosition.Collection.Contains(element);
        }

        public override System.Type GetDbDescriptionType()
        {
            return typeof (DokumentAngebotPositionDescription);
        }

        public override string GetTableName()
        {
            return Managers.AngebotPosition.TableName;
        }

        public override Dokument GetDocument()
        {
            // SingleOrDefault returns null when no Angebot has this ID and throws
            // InvalidOperationException when more than one does.
            return
                Managers.Angebot.Collection.SingleOrDefault(
                    angebot => angebot.DatenbankObjekt.ID == DokumentId);
        }
    }
}
