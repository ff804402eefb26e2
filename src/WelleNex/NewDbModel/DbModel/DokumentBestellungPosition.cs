/*
 * Maps a document position linked to a Bestellung between its database description and the model,
 * and directs manager bookkeeping to Managers.BestellungPosition. Loading copies
 * ID_DokumentBestellung into the inherited document id, and GetDbObject writes it back when a
 * description is built. The overrides supply the type-specific parts: a blank instance, the
 * description type, the table name, and add, remove and contains calls on that manager.
 */
using System.Linq;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

// ReSharper disable once CheckNamespace
namespace WelleNex.NewDbModel.DbModel
{
    public class DokumentBestellungPosition : DokumentPosition
    {
        public DokumentBestellungPosition(DokumentBestellungPositionDescription dbObject)
            : base(dbObject)
        {
            // Only this constructor sets the document id; the parameterless one leaves it at
            // whatever the base assigns.
            _dokumentId = dbObject.ID_DokumentBestellung;
        }

        public DokumentBestellungPosition()
            : base(new DokumentBestellungPositionDescription())
        {
        }

        protected override DbModelBase NewInstance()
        {
            return new DokumentBestellungPosition();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            var desc = new DokumentBestellungPositionDescription
            {
                ID_DokumentBestellung = DokumentId,
            };
            SetDescription(desc);
            return desc;
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if element is not a DokumentBestellungPosition.
            Managers.BestellungPosition.Remove((DokumentBestellungPosition) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.BestellungPosition.Add((DokumentBestellungPosition) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.BestellungPosition.Collection.Contains(element);
        }

        public override System.Type GetDbDescriptionType()
        {
            return typeof(DokumentBestellungPositionDescription);
        }

        public override string GetTableName()
        {
            return Managers.BestellungPosition.TableName;
        }

        public override Dokument GetDocument()
        {
            // FirstOrDefault returns null when no Bestellung has this ID; if several match, the
            // first in collection order is returned.
            return
                Managers.Bestellung.Collection.FirstOrDefault(
                    dist => dist.DatenbankObjekt.ID == DokumentId);
        }
    }
}
