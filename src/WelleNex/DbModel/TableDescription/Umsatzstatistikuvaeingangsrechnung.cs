/*
 * Holds one row assigning an incoming-invoice line to a UVA entry, with a status number and
 * setters that write and call OnPropertyChanged only for differing values. Refresh reads the whole
 * table through the data access layer, picks the row with this ID in memory, then copies writable,
 * database-typed properties back. RefreshAll reports false without reloading anything.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Zuordnung einer Eingangsrechnungsposition (ID_EingangsrechnungPosition) zu einer UVA (ID_UmsatzstatistikUVA)
    /// </summary>
    [Serializable]
    public class Umsatzstatistikuvaeingangsrechnung : DbModelBase
    {
        #region Private Variables

        private int _idEingangsrechnungPosition;
        private int _idUmsatzstatistikUVA;
        /// <summary>
        /// Stored as a plain int; no status values are defined or checked in this class.
        /// </summary>
        private int _status;

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für ID_UmsatzstatistikUVA
        /// </summary>
        [DisplayName("ID_UmsatzstatistikUVA")]
        public int ID_UmsatzstatistikUVA
        {
            get { return _idUmsatzstatistikUVA; }
            set
            {
                if (value == _idUmsatzstatistikUVA)
                    return;
                _idUmsatzstatistikUVA = value;
                OnPropertyChanged("ID_UmsatzstatistikUVA");
            }
        }

        /// <summary>
        ///     GetSet für ID_EingangsrechnungPosition
        /// </summary>
        [DisplayName("ID_EingangsrechnungPosition")]
        public int ID_EingangsrechnungPosition
        {
            get { return _idEingangsrechnungPosition; }
            set
            {
                if (value == _idEingangsrechnungPosition)
                    return;
                _idEingangsrechnungPosition = value;
                OnPropertyChanged("ID_EingangsrechnungPosition");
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
            // Get() loads every row and filters in memory, so the cost grows with the table;
            // SingleOrDefault returns null when no row has this ID and throws
            // InvalidOperationException when two or more rows share it.
            var eintrag = DAL.Umsatzstatistikuvaeingangsrechnung.Get().SingleOrDefault(x => x.ID == ID);
            // With no matching row the method returns false and every property keeps its current
            // value.
            if (eintrag == null) return false;
            var properties =
                eintrag.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                // Writing through the setters means only columns whose values differ raise
                // notifications.
                propertyInfo.SetValue(this, propertyInfo.GetValue(eintrag));
            }
            return true;
        }

        /// <summary>
        ///     Diese Tabelle hat keinen Zwischenspeicher in StaticTables
        /// </summary>
        public override bool RefreshAll()
        {
            // Always false, so a caller that checks the result sees the reload as unsuccessful
            // even though nothing was attempted.
            return false;
        }

        #endregion
    }
}
