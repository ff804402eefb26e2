/*
 * Represents one line of an order, linked to its order through ID_DokumentAuftrag. The parent
 * order is resolved on first read from the cached order table and cached until the ID changes
 * through its setter. Refresh copies database-backed property values from a freshly loaded record
 * of the same ID, and RefreshAll reloads the whole cached order position table.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;

namespace WelleNex.DbModel.TableDescription
{
   
   [Serializable]
   public class DokumentAuftragPosition : DokumentPosition
   {
      #region Konstruktor

      public DokumentAuftragPosition() : this(false)
      {
      }

      public DokumentAuftragPosition(bool init) : base(init)
      {
      }

      /// <summary>
      /// Passes false to the base so no initialisation runs before the source position's values are
      /// copied in.
      /// </summary>
      public DokumentAuftragPosition(DokumentPosition oBASE) : base(false)
      {
         CopyBaseToChild.DoCopy(oBASE, this);
      }

      #endregion

      #region private members

      private int _idDokumentAuftrag;

      #endregion

      #region Properties

      [DisplayName("ID_DokumentAuftrag")]
      public int ID_DokumentAuftrag
      {
         get { return _idDokumentAuftrag; }
         set
         {
            if (_idDokumentAuftrag != value)
            {
               _idDokumentAuftrag = value;
               // Clearing the cached order forces the next Dokument read to resolve the new ID.
               _dokument = null;
               OnPropertyChanged("ID_DokumentAuftrag");
            }
         }
      }

      public override Dokument Dokument
      {
         get
         {
            // If no cached order matches, the field stays null and the lookup repeats on each
            // read; more than one match makes SingleOrDefault throw.
            if (_dokument == null)
               _dokument =
                  StaticTables.Auftraege.Collection.SingleOrDefault(
                     auftrag => auftrag.ID == ID_DokumentAuftrag);
            return _dokument;
         }
         set
         {
            _dokument = value;
         }
      }

      #endregion

      #region Methoden

      public void SetDokumentAuftrag(int id)
      {
         // Sets the ID silently: no notification is raised and any cached Dokument for the old ID
         // is kept.
         _idDokumentAuftrag = id;
      }

      #endregion

      #region interface IDbModel

      public override bool Refresh()
      {
         // The fresh copy is loaded by ID; when none exists, false is returned and nothing
         // changes, and otherwise each readable, writable, database-supported property is copied.
         DokumentAuftragPosition refreshedObject = DAL.DokumentAuftragPosition.GetOne(ID);
         if (refreshedObject != null)
         {
            var properties =
               refreshedObject.GetType()
                              .GetProperties()
                              .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
            foreach (var propertyInfo in properties)
            {
               propertyInfo.SetValue(this, propertyInfo.GetValue(refreshedObject));
            }
            return true;
         }
         return false;
      }

      public override bool RefreshAll()
      {
         // Reloads the cached order position table as a whole.
         return StaticTables.AuftragPositionen.Refresh();
      }

      #endregion
   }
}
