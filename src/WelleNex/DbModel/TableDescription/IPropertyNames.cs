using System.Collections.Generic;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Modelle, die für ihre Eigenschaften lesbare Spaltennamen liefern (z.B. für den Export)
    /// </summary>
    public interface IPropertyNames
    {
        /// <summary>
        ///     Liefert je Eigenschaftsname den angezeigten Namen
        /// </summary>
        Dictionary<string, string> GetPropertyDisplayNames();
    }
}
