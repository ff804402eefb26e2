/*
 * Represents an order document built on Dokument. The parameterless constructor sets only the type
 * label. Passing true also fills the subject, date, logo flag, gross/net mode, currency, template
 * and four default standard texts from Settings and StandardText. Action log entries and positions
 * are loaded lazily by filtering the shared StaticTables collections on this document's ID.
 * Assigning either collection makes its item changes raise a property-change notification. Refresh
 * overwrites this instance's simple properties with a freshly loaded copy.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using WelleNex._Resources.Languages;

namespace WelleNex.DbModel.TableDescription
{
   
   [Serializable]
   public sealed class DokumentAuftrag : Dokument
   {
      #region Konstruktor

      public DokumentAuftrag()
         : this(false)
      {
      }

      public DokumentAuftrag(bool ladeSettings)
      {
         // Runs on every path, including the copy constructor, which chains through this() first.
         typ = Strings.AUFTRAG;
         if (ladeSettings)
         {
            Betreff = CreateBetreff();
            Datum = DateTime.Today;
            bool logo;
            // If the setting does not parse as "true" or "false", ZeigeLogo keeps its default.
            bool success = bool.TryParse(Settings.Instance.Logo, out logo);
            if (success)
               ZeigeLogo = logo;
            // Only the exact string "1" selects gross prices; any other value, null included,
            // selects net.
            IsBrutto = Settings.Instance.Einzelpreise == "1";
            ZeigeSumme = true;
            CurCode = Settings.Instance.Waehrung;

            // Each default text is applied only when one exists for orders; otherwise that
            // property keeps its prior value.
            StandardText stx = StandardText.GetDefaultStandardText(typeof (DokumentAuftrag),
                                                                   StandardText.StandardTextType.PayCondition);
            if (stx != null)
               ZahlungsBedingungen = stx.Value;

            stx = StandardText.GetDefaultStandardText(typeof (DokumentAuftrag),
                                                      StandardText.StandardTextType.ExtraText);
            if (stx != null)
               ExtraText = stx.Value;

            stx = StandardText.GetDefaultStandardText(typeof (DokumentAuftrag),
                                                      StandardText.StandardTextType.ShortText);
            if (stx != null)
               Vortext = stx.Value;

            stx = StandardText.GetDefaultStandardText(typeof (DokumentAuftrag),
                                                      StandardText.StandardTextType.EndText);
            if (stx != null)
               Schlusstext = stx.Value;
            TemplateDatei = Settings.Instance.Standardvorlage;
         }
      }

      /// <summary>
      /// Chains to this(), so no settings defaults are loaded before CopyBaseToChild.DoCopy is
      /// given oBASE and this instance.
      /// </summary>
      public DokumentAuftrag(Dokument oBASE) : this()
      {
         CopyBaseToChild.DoCopy(oBASE, this);
      }

      #endregion

      [DisplayName("ActionLog")]
      public override TrulyObservableCollection<ActionLog> ActionLog
      {
         get
         {
            // The filtered list is cached after the first read, so later entries in
            // StaticTables.Actionlog appear only after the property is reassigned. There is no ID
            // check here, so a document with ID 0 matches entries whose source order ID is 0.
            if (ActionLogs == null)
               ActionLogs =
                  new TrulyObservableCollection<ActionLog>(
                     StaticTables.Actionlog.Collection.Where(
                        status =>
                           status.Source_ID_DokumentAuftrag == ID));
            return ActionLogs;
         }

         set
         {
            ActionLogs = value;
            // Forwards changes inside the collection as a change of ActionLog itself, so bindings
            // refresh on item edits.
            if (ActionLogs != null)
               ActionLogs.CollectionChanged += (sender, args) => OnPropertyChanged("ActionLog");
            OnPropertyChanged("ActionLog");
         }
      }

      [DisplayName("DokumentPositionen")]
      public override TrulyObservableCollection<DokumentPosition> Positionen
      {
         get
         {
            if (_dokumentPositionen == null)
            {
               // Documents not yet stored (ID 0 or less) start with an empty list instead of
               // matching stored positions.
               if (ID > 0)
                  _dokumentPositionen =
                     new TrulyObservableCollection<DokumentPosition>(
                        StaticTables.AuftragPositionen.Collection.Where(
                           status => status.ID_DokumentAuftrag == ID));
               else
                  _dokumentPositionen = new TrulyObservableCollection<DokumentPosition>();
            }
            return _dokumentPositionen;
         }
         set
         {
            _dokumentPositionen = value;
            if (_dokumentPositionen != null)
               _dokumentPositionen.CollectionChanged += (sender, args) => OnPropertyChanged("Positionen");
            OnPropertyChanged("Positionen");
         }
      }

      #region Methoden

      public override string GetPdfPfad()
      {
         return Settings.Instance.PdfAuftrag;
      }

      public override void SetPdfPfad(string path)
      {
         Settings.Instance.PdfAuftrag = path;
      }

      public override DokumentPosition NewPosition()
      {
         // Passing true gives the new position the default VAT rate and a quantity of 1.
         return new DokumentAuftragPosition(true);
      }

      public override object Clone()
      {
         // MemberwiseClone is shallow, so the clone shares the position and action-log collections
         // with this instance.
         return MemberwiseClone();
      }

      public override NumberString CreateBetreff()
      {
         // In network mode the numbers are refreshed before the subject is built.
         if (Settings.Instance.NetworkInUse == "1")
            Settings.Instance.RefreshNummern();
         // Prefix and number are concatenated as strings, e.g. "AU-" and "1005" give "AU-1005".
         return new NumberString(Settings.Instance.BetreffAuftrag + Settings.Instance.NummerAuftrag);
      }

      public bool CheckForDoubleNumber()
      {
         // Reloads the order table before comparing subjects. A document that is already stored
         // matches its own row and so reports true.
         StaticTables.Auftraege.Refresh();
         return StaticTables.Auftraege.Collection.Any(auftrag => auftrag.Betreff.Value == Betreff.Value);
      }

      #endregion

      #region interface IDbModel

      public override bool Refresh()
      {
         // When nothing is found under this ID, the method returns false and leaves this instance
         // unchanged.
         DokumentAuftrag refreshedObject = DAL.DokumentAuftrag.GetOne(ID);
         if (refreshedObject != null)
         {
            // Only properties that are readable, writable and of a type DalBase accepts are copied
            // onto this instance.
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
         return StaticTables.Auftraege.Refresh();
      }

      #endregion

   }
}
