/*
 * Represents one line of an offer, tied to its parent through ID_DokumentAngebot. The parent
 * document is looked up on first read from the cached offer table and kept until the ID changes
 * through the property setter. Refresh reloads this position by ID and copies its database-backed
 * properties, and RefreshAll reloads the whole cached position table.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;

namespace WelleNex.DbModel.TableDescription
{
   
   [Serializable]
   public class DokumentAngebotPosition : DokumentPosition
   {
      #region Konstruktor

      public DokumentAngebotPosition() : this(false)
      {
      }

      public DokumentAngebotPosition(bool init) : base(init)
      {
      }

      public DokumentAngebotPosition(DokumentPosition position)
         : base(false)
      {
         // Base initialisation is skipped, and the values come from the given position instead.
         CopyBaseToChild.DoCopy(position, this);
      }

      #endregion

      #region private members

      private int _idDokumentAngebot;

      #endregion

      #region Properties

      [DisplayName("ID_DokumentAngebot")]
      public int ID_DokumentAngebot
      {
         get { return _idDokumentAngebot; }
         set
         {
            if (_idDokumentAngebot != value)
            {
               _idDokumentAngebot = value;
               // Dropping the cached parent makes the next Dokument read look it up again for the
               // new ID.
               _dokument = null;
               OnPropertyChanged("ID_DokumentAngebot");
            }
         }
      }

      public override Dokument Dokument
      {
         get
         {
            if (_dokument == null)
               _dokument =
                  StaticTables.Angebote.Collection.SingleOrDefault(angebot => angebot.ID == ID_DokumentAngebot);
            return _dokument;
         }
         set { _dokument = value; }
      }

      #endregion

      #region Methoden

      /// <summary>
      /// Only the field is set: no change notification is raised and the cached parent isn't
      /// cleared, so a Dokument resolved earlier stays in place.
      /// </summary>
      public void SetDokumentAngebotWithoutPropertyChanging(int id)
      {
         _idDokumentAngebot = id;
      }

      #endregion

      #region interface IDbModel

      public override bool Refresh()
      {
         // Returns false and leaves this object unchanged if the ID isn't found; otherwise it
         // copies the readable, writable, database-supported properties.
         DokumentAngebotPosition refreshedObject = DAL.DokumentAngebotPosition.GetOne(ID);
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
         // Reloads every cached offer position, not just this one.
         return StaticTables.AngebotsPositionen.Refresh();
      }

      #endregion
   }
}
