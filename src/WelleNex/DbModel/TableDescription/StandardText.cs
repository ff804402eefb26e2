using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Standardtext (Zahlungsbedingung, Extratext, Vortext, Schlusstext) einer Dokumentart
    /// </summary>
    [Serializable]
    public class StandardText : DbModelBase
    {
        /// <summary>
        ///     Art des Standardtextes, steht als Name in der Spalte Key
        /// </summary>
        public enum StandardTextType
        {
            PayCondition,
            ExtraText,
            ShortText,
            EndText
        }

        #region Private Variables

        private string _category;
        private string _key;
        private string _val;

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für Category
        /// </summary>
        [DisplayName("Category")]
        public string Category
        {
            get { return _category; }
            set
            {
                if (value == _category)
                    return;
                _category = value;
                OnPropertyChanged("Category");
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
        ///     Der Text (Val)
        /// </summary>
        [DisplayName("Value")]
        public string Value
        {
            get { return Val; }
        }

        /// <summary>
        ///     Liefert den Standardtext einer Dokumentart: Category ist der Name des Dokumenttyps
        ///     (z.B. "DokumentRechnung", auch ohne "Dokument"), Key der Name der Textart (z.B. "PayCondition").
        ///     Liefert null, wenn es keinen gibt.
        /// </summary>
        public static StandardText GetDefaultStandardText(Type dokumentType, StandardTextType type)
        {
            if (dokumentType == null)
                return null;
            var category = dokumentType.Name;
            var categoryOhneDokument = category.StartsWith("Dokument", StringComparison.Ordinal)
                ? category.Substring("Dokument".Length)
                : category;
            var key = type.ToString();
            return StaticTables.StandartTexts.Collection.FirstOrDefault(text =>
                text != null &&
                string.Equals(text.Key, key, StringComparison.OrdinalIgnoreCase) &&
                (string.Equals(text.Category, category, StringComparison.OrdinalIgnoreCase) ||
                 string.Equals(text.Category, categoryOhneDokument, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            var standardText = DAL.StandardText.GetOne(ID);
            if (standardText == null) return false;
            var properties =
                standardText.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                propertyInfo.SetValue(this, propertyInfo.GetValue(standardText));
            }
            return true;
        }

        public override bool RefreshAll()
        {
            return StaticTables.StandartTexts.Refresh();
        }

        #endregion
    }
}
