/*
 * Represents one line of a delivery note, tied to its parent by ID_DokumentLieferschein. The
 * parent is looked up lazily in StaticTables.Lieferscheine and cached in the inherited _dokument
 * field. Changing the ID clears that cache, so the next read resolves the new parent. Refresh
 * reloads this row through the DAL and copies its database-typed properties back onto the
 * instance, while RefreshAll reloads the whole position table.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex._Resources.Languages;
using WelleNex.Einstellungen;
using WelleNex.Extensions;

namespace WelleNex.DbModel.TableDescription
{
    using System;
    using System.Reflection;

    [Serializable]
    public class DokumentLieferscheinPosition : DokumentPosition
    {
        private int _idDokumentLieferschein;
        public DokumentLieferscheinPosition() : this(false)
        {
        }

        public DokumentLieferscheinPosition(bool init)
            : base(init)
        {
        }

        /// <summary>
        /// base(false) skips the base initialisation, because CopyBaseToChild.DoCopy then takes
        /// over the values of oBASE.
        /// </summary>
        public DokumentLieferscheinPosition(DokumentPosition oBASE) : base(false)
        {
            CopyBaseToChild.DoCopy(oBASE, this);
        }

        [DisplayName("ID_DokumentLieferschein")]
        public int ID_DokumentLieferschein
        {
            get { return _idDokumentLieferschein; }
            set
            {
                if (_idDokumentLieferschein != value)
                {
                    _idDokumentLieferschein = value;
                    // Dropping the cached parent makes the Dokument getter look it up again for
                    // the new ID.
                    _dokument = null;
                    OnPropertyChanged("ID_DokumentLieferschein");
                }
            }
        }

        public override Dokument Dokument
        {
            // SingleOrDefault yields null when no delivery note has this ID and throws when
            // several do. A null result is not cached, so the lookup repeats on each read until a
            // match exists.
            get { return _dokument ?? (_dokument = StaticTables.Lieferscheine.Collection.SingleOrDefault(lieferschein => lieferschein.ID == ID_DokumentLieferschein)); }
            set { _dokument = value; }
        }

        public void SetDokumentLieferschein(int id)
        {
            // Writes the field directly, so no change notification is raised and a cached Dokument
            // stays in place.
            _idDokumentLieferschein = id;
        }

        #region Datenbankzugriffsmethoden
        public override bool Refresh()
        {
            // Returns false and leaves the instance as it is when the DAL finds no row. Values are
            // written through the setters, so a changed ID_DokumentLieferschein also resets the
            // cached parent.
            var oNewEntry = DAL.DokumentLieferscheinPosition.GetOne(this.ID);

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
            return StaticTables.LieferscheinePositionen.Refresh();
        }
        #endregion
    }
}
