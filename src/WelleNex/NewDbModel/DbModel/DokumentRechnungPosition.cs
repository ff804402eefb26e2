/*
 * Ties the generic DokumentPosition base to Rechnung positions: their description type, table name
 * and manager collections. The base uses these overrides to make instances, build a description
 * for saving, and keep Managers.RechnungPosition in step, and GetDocument finds the owning
 * Rechnung by DokumentId.
 */
using System;
using System.Linq;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class DokumentRechnungPosition : DokumentPosition
    {
        #region Constructor

        public DokumentRechnungPosition(DokumentRechnungPositionDescription dbObject)
            : base(dbObject)
        {
            // ID_DokumentRechnung is the subclass-specific foreign key, so it is copied into the
            // shared _dokumentId that GetDocument and GetDbObject read.
            _dokumentId = dbObject.ID_DokumentRechnung;
        }

        public DokumentRechnungPosition()
            : base(new DokumentRechnungPositionDescription())
        {
        }

        #endregion

        protected override DbModelBase NewInstance()
        {
            return new DokumentRechnungPosition();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            var dbObject = new DokumentRechnungPositionDescription
            {
                ID_DokumentRechnung = DokumentId,
            };
            SetDescription(dbObject);
            return dbObject;
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // Both manager hooks cast to DokumentRechnungPosition, so an element of any other
            // model type throws InvalidCastException.
            Managers.RechnungPosition.Remove((DokumentRechnungPosition) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.RechnungPosition.Add((DokumentRechnungPosition) element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.RechnungPosition.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof(DokumentRechnungPositionDescription);
        }

        public override string GetTableName()
        {
            return Managers.RechnungPosition.TableName;
        }

        public override Dokument GetDocument()
        {
            // Searches only documents already held in Managers.Rechnung.Collection; if none has ID
            // equal to DokumentId, the result is null.
            return
                Managers.Rechnung.Collection.FirstOrDefault(dist => dist.DatenbankObjekt.ID == DokumentId);
        }
    }
}
