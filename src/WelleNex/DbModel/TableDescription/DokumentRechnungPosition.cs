/*
 * Represents one line of an invoice, linked to its invoice by ID_DokumentRechnung. The invoice is
 * resolved lazily from StaticTables.Rechnungen and cached in the inherited _dokument field.
 * Changing the ID clears that cache and notifies bindings of both the ID and Dokument. Refresh
 * reloads this row through the DAL and copies its database-typed properties back by reflection.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;
using WelleNex.Extensions;

namespace WelleNex.DbModel.TableDescription
{
    using System;
    using System.Reflection;

    [Serializable]
    public class DokumentRechnungPosition : DokumentPosition
    {
        private int _idDokumentRechnung;

        public DokumentRechnungPosition() : this(false)
        {
        }

        public DokumentRechnungPosition(bool init)
            : base(init)
        {
        }

        /// <summary>
        /// base(false) skips base initialisation. The values of baseObject are then copied over,
        /// which CreateSammelrechnung uses to turn delivery note positions into invoice positions.
        /// </summary>
        public DokumentRechnungPosition(DokumentPosition baseObject) : base(false)
        {
            CopyBaseToChild.DoCopy(baseObject, this);
        }

        [DisplayName("ID_DokumentRechnung")]
        public int ID_DokumentRechnung
        {
            get { return _idDokumentRechnung; }
            set
            {
                if (value == _idDokumentRechnung)
                    return;
                _idDokumentRechnung = value;
                _dokument = null;
                OnPropertyChanged("ID_DokumentRechnung");
                // Dokument is announced too, because clearing the cache changes what its getter
                // will return.
                OnPropertyChanged("Dokument");
            }
        }


        public override Dokument Dokument
        {
            // SingleOrDefault returns null when no invoice has this ID and throws on duplicates. A
            // null result is not cached, so the search repeats on each read.
            get { return _dokument ?? (_dokument = StaticTables.Rechnungen.Collection.SingleOrDefault(rechnung => rechnung.ID == ID_DokumentRechnung)); }
            set
            {
                // Assigning the same object again raises no notification.
                if (Equals(value, _dokument))
                    return;
                _dokument = value;
                OnPropertyChanged("Dokument");
            }
        }

        public void SetIdDokumentRechnungFromBackground(int id)
        {
            // Writes the field directly, with no notification and no reset of a cached Dokument.
            _idDokumentRechnung = id;
        }

        #region Datenbankzugriffsmethoden
        public override bool Refresh()
        {
            // Returns false when the DAL has no row with this ID. Otherwise the database-typed
            // properties are copied through their setters, so a changed ID_DokumentRechnung also
            // clears the cached invoice.
            var oNewEntry = DAL.DokumentRechnungPosition.GetOne(this.ID);

            if (oNewEntry != null)
            {
                //copy values from new entry
                var oProperties = oNewEntry.GetType().GetProperties().Where(
                  x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

                foreach (PropertyInfo oProperty in oProperties)
                {
                    oProperty.SetValue(this, oProperty.GetValue(oNewEntry));
                }
                return true;
            }
            return false;
        }
        public override bool RefreshAll()
        {
            return StaticTables.RechnungenPositionen.Refresh();
        }
        #endregion
    }
}
