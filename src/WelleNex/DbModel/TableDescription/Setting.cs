/*
 * Holds one settings row of Section, Key and Val strings, with setters that store and call
 * OnPropertyChanged only when the text differs. Refresh reloads the row by ID and copies writable,
 * database-typed properties back, and RefreshAll reloads the shared Settings cache.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Eine Einstellung (Section, Key, Val); Section "Networkcheck" hält je Tabelle die Ticks der letzten Änderung
    /// </summary>
    [Serializable]
    public class Setting : DbModelBase
    {
        #region Private Variables

        private string _key;
        private string _section;
        /// <summary>
        /// Kept as text whatever it encodes; any number stored here, such as ticks, reaches the
        /// caller as a string that must be parsed.
        /// </summary>
        private string _val;

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für Section
        /// </summary>
        [DisplayName("Section")]
        public string Section
        {
            get { return _section; }
            set
            {
                // The comparison is ordinal and case-sensitive, so changing only the case, e.g.
                // "net" to "Net", counts as a change and notifies.
                if (value == _section)
                    return;
                _section = value;
                OnPropertyChanged("Section");
            }
        }

        /// <summary>
        ///     GetSet für Key
        /// </summary>
        [DisplayName("Key")]
        public string Key
        {
            get { return _key; }
            set
            {
                if (value == _key)
                    return;
                _key = value;
                OnPropertyChanged("Key");
            }
        }

        /// <summary>
        ///     GetSet für Val
        /// </summary>
        [DisplayName("Val")]
        public string Val
        {
            get { return _val; }
            set
            {
                if (value == _val)
                    return;
                _val = value;
                OnPropertyChanged("Val");
            }
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            // No row with this ID returns false and leaves Section, Key and Val as they were.
            var setting = DAL.Setting.GetOne(ID);
            if (setting == null) return false;
            var properties =
                setting.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                propertyInfo.SetValue(this, propertyInfo.GetValue(setting));
            }
            return true;
        }

        public override bool RefreshAll()
        {
            // Reloads the shared Settings cache and passes on its result; this instance is not
            // touched.
            return StaticTables.Settings.Refresh();
        }

        #endregion
    }
}
