using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     UVA (Umsatzsteuervoranmeldung) der Umsatzstatistik; weitere Spalten sind nicht bekannt
    /// </summary>
    [Serializable]
    public class Umsatzstatistikuva : DbModelBase
    {
        #region Public Methods

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            var eintrag = DAL.Umsatzstatistikuva.Get().SingleOrDefault(x => x.ID == ID);
            if (eintrag == null) return false;
            var properties =
                eintrag.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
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
