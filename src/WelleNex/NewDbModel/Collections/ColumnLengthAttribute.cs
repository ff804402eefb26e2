using System;

namespace WelleNex.NewDbModel.Collections
{
    /// <summary>
    ///     Die Länge der Textspalte, in die eine Eigenschaft gespeichert wird
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnLengthAttribute : Attribute
    {
        public ColumnLengthAttribute(int length)
        {
            Length = length;
        }

        public int Length { get; private set; }
    }
}
