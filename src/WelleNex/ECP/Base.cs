/*
 * Converts an ECP class to and from XML by reflection. Only public properties that carry an
 * XMLNameAttribute take part, each as a child element named by that attribute, under an element
 * named by the class's own attribute. FromXML creates a new T and fills each property whose child
 * element exists; properties without a matching child keep their defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace WelleNex.ECP
{
    /// <summary>
    ///     XML eines ECP-Objekts: das Element heißt wie der XMLName der Klasse, seine Kinder wie die XMLNames der Eigenschaften
    /// </summary>
    public abstract class Base<T> where T : Base<T>, new()
    {
        public XElement ToXML()
        {
            return new XElement(typeof(T).GetCustomAttribute<XMLNameAttribute>().Name,
                                Eigenschaften().Select(p => new XElement(p.GetCustomAttribute<XMLNameAttribute>().Name, p.GetValue(this))));
        }

        public static T FromXML(XElement element)
        {
            var ergebnis = new T();
            foreach (var eigenschaft in Eigenschaften())
            {
                var kind = element.Element(eigenschaft.GetCustomAttribute<XMLNameAttribute>().Name);
                if (kind != null)
                {
                    // Enums are parsed by name, case-sensitively. Other types go through
                    // Convert.ChangeType with the invariant culture, which throws on text it
                    // cannot convert.
                    eigenschaft.SetValue(ergebnis, eigenschaft.PropertyType.IsEnum
                        ? Enum.Parse(eigenschaft.PropertyType, kind.Value)
                        : Convert.ChangeType(kind.Value, eigenschaft.PropertyType, CultureInfo.InvariantCulture));
                }
            }
            return ergebnis;
        }

        private static IEnumerable<PropertyInfo> Eigenschaften()
        {
            return typeof(T).GetProperties().Where(p => p.GetCustomAttribute<XMLNameAttribute>() != null);
        }
    }
}
