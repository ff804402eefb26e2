/*
 * Ties the generic DokumentPosition base to Lieferschein positions: their description type, table
 * name and manager collections. The base calls these overrides to create instances, build a
 * description for saving, and add or remove elements in Managers.LieferscheinPosition, while
 * GetDocument finds the parent through DokumentId.
 */
using System.Linq;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class DokumentLieferscheinPosition : DokumentPosition
    {
        #region Constructor

        public DokumentLieferscheinPosition(DokumentLieferscheinPositionDescription dbObject)
            : base(dbObject)
        {
            // The parent key sits in a column that only this subclass knows, so it is copied into
            // the base field here; the parameterless constructor leaves it at its default.
            _dokumentId = dbObject.ID_DokumentLieferschein;
        }

        public DokumentLieferscheinPosition()
            : base(new DokumentLieferscheinPositionDescription())
        {
        }

        #endregion

        public override Dokument GetDocument()
        {
            // Linear scan of the loaded Lieferschein collection; yields null when no loaded
            // document has a matching ID, for example while DokumentId is still unset.
            return
                Managers.Lieferschein.Collection.FirstOrDefault(dist => dist.DatenbankObjekt.ID == DokumentId);
        }

        protected override DbModelBase NewInstance()
        {
            return new DokumentLieferscheinPosition();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            var dbObject = new DokumentLieferscheinPositionDescription
            {
                ID_DokumentLieferschein = DokumentId,
            };
            SetDescription(dbObject);
            return dbObject;
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if the base passes an element of another model
            // type.
            Managers.LieferscheinPosition.Remove((DokumentLieferscheinPosition) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.LieferscheinPosition.Add((DokumentLieferscheinPosition) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.LieferscheinPosition.Collection.Contains(element);
        }

        public override System.Type GetDbDescriptionType()
        {
            return typeof(DokumentLieferscheinPositionDescription);
        }

        public override string GetTableName()
        {
            return Managers.LieferscheinPosition.TableName;
        }
    }
}
