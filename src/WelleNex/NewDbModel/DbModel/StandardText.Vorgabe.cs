/*
 * Completes the StandardText model of the new layer. It fetches a document type's default text
 * through the old table description and implements the DbModelBase members. Saving goes through
 * DbModelBase.InsertUpdate, which writes only the single StandardText row because this model has
 * no dependencies or owners. The manager hooks reload the old StaticTables.StandartTexts cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelleNex.DbModel;
using WelleNex.NewDbModel.DbDescription;

namespace WelleNex.NewDbModel.DbModel
{
    /// <summary>
    ///     Standardtext einer Dokumentart (Zahlungsbedingung, Extratext, Vortext, Schlusstext). Die neue Schicht hat
    ///     keinen Manager dafür: die Texte hält der Zwischenspeicher der alten (StaticTables.StandartTexts).
    /// </summary>
    public partial class StandardText
    {
        /// <summary>
        ///     Art des Standardtextes, steht als Name in der Spalte Key
        /// </summary>
        public enum StandardTextType
        {
            /// <summary>
            /// The member order must match StandardTextDescription.StandardTextType, because
            /// GetDefaultStandardText converts between the two enums by their numeric value.
            /// </summary>
            PayCondition,
            ExtraText,
            ShortText,
            EndText
        }

        /// <summary>
        ///     Der Text (Val)
        /// </summary>
        public string Value
        {
            get { return Val; }
        }

        /// <summary>
        ///     Liefert den Standardtext einer Dokumentart oder null, wenn es keinen gibt
        /// </summary>
        public static StandardText GetDefaultStandardText(Type documentType, StandardTextType type)
        {
            var text = StandardTextDescription.GetDefaultStandardText(documentType, (StandardTextDescription.StandardTextType) type);
            return text == null ? null : new StandardText(text);
        }

        #region Overrides of DbModelBase

        protected override void Clone(DbModelBase instance)
        {
            var standardText = instance as StandardText;
            // Instances of other types are ignored, and this model stays unchanged.
            if (standardText != null)
            {
                Category = standardText.Category;
                Key = standardText.Key;
                Val = standardText.Val;
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new StandardText();
        }

        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            // ID is not set here; InsertUpdate copies it from DatenbankObjekt before saving.
            return new StandardTextDescription { Category = Category, Key = Key, Val = Val };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            StaticTables.StandartTexts.Refresh();
        }

        /// <summary>
        /// Both adding and deleting reload the whole cache from the table instead of inserting or
        /// removing a single entry.
        /// </summary>
        protected override void AddToManager(DbModelBase element)
        {
            StaticTables.StandartTexts.Refresh();
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            // Compares by row ID against the cache as last loaded. If the row is not found,
            // InsertUpdate calls AddToManager, which reloads the cache.
            return StaticTables.StandartTexts.Collection.Any(text => text.ID == element.DatenbankObjekt.ID);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof(StandardTextDescription);
        }

        public override string GetTableName()
        {
            return "StandardText";
        }

        public override List<DbModelBase> GetAllOwners()
        {
            return new List<DbModelBase>();
        }

        #endregion
    }
}
