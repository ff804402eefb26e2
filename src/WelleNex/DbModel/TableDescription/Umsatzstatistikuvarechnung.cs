/*
 * Holds one row that links a UmsatzstatistikUva entry to a document invoice position, plus a
 * status, as a model that reports its changes. Each setter stores a new value and raises
 * OnPropertyChanged only when the value differs. Refresh looks up the row with the same ID through
 * the DAL and copies its database-typed properties back through those setters.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Zuordnung einer Rechnungsposition (ID_DokumentRechnungPosition) zu einer UVA (ID_UmsatzstatistikUva)
    /// </summary>
    [Serializable]
    public class Umsatzstatistikuvarechnung : DbModelBase
    {
        #region Private Variables

        private int _idDokumentRechnungPosition;
        private int _idUmsatzstatistikUva;
        private int _status;

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für ID_UmsatzstatistikUva
        /// </summary>
        [DisplayName("ID_UmsatzstatistikUva")]
        public int ID_UmsatzstatistikUva
        {
            get { return _idUmsatzstatistikUva; }
            set
            {
                // Assigning the current value returns here, so no PropertyChanged is raised and
                // listeners see no spurious change.
                if (value == _idUmsatzstatistikUva)
                    return;
                _idUmsatzstatistikUva = value;
                OnPropertyChanged("ID_UmsatzstatistikUva");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentRechnungPosition
        /// </summary>
        [DisplayName("ID_DokumentRechnungPosition")]
        public int ID_DokumentRechnungPosition
        {
            get { return _idDokumentRechnungPosition; }
            set
            {
                if (value == _idDokumentRechnungPosition)
                    return;
                _idDokumentRechnungPosition = value;
                OnPropertyChanged("ID_DokumentRechnungPosition");
            }
        }

        /// <summary>
        ///     GetSet für Status
        /// </summary>
        [DisplayName("Status")]
        public int Status
        {
            get { return _status; }
            set
            {
                if (value == _status)
                    return;
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            // SingleOrDefault yields null when no row has this ID, which makes Refresh return
            // false; it throws if several rows share the ID.
            var eintrag = DAL.Umsatzstatistikuvarechnung.Get().SingleOrDefault(x => x.ID == ID);
            if (eintrag == null) return false;
            // Only properties that are both readable and writable, and whose type the DAL can
            // store, are copied; every other property keeps its current value.
            var properties =
                eintrag.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                // Because values go through the public setters, only properties whose value
                // actually changed raise PropertyChanged.
                propertyInfo.SetValue(this, propertyInfo.GetValue(eintrag));
            }
            return true;
        }

        /// <summary>
        ///     Diese Tabelle hat keinen Zwischenspeicher in StaticTables
        /// </summary>
        public override bool RefreshAll()
        {
            return false;
        }

        #endregion
    }
}
