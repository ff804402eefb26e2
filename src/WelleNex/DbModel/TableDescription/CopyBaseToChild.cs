/*
 * Copies simple-typed property values from one object onto another by matching property names,
 * using reflection on the runtime types of both objects.
 */
using System;
using System.Linq;
using System.Reflection;

namespace WelleNex.DbModel.TableDescription
{
    public static class CopyBaseToChild
    {
        /// <summary>
        /// Types must match exactly, so DateTime? is copied but plain DateTime, int? and decimal?
        /// are not.
        /// </summary>
        public static bool IsDataBaseSupportedType(Type t)
        {
            var supportedTypes = new[]
                                     {
                                         typeof (string),
                                         typeof (DateTime?),
                                         typeof(TimeSpan),
                                         typeof (int),
                                         typeof (decimal),
                                         typeof (bool)
                                     };
            return supportedTypes.Contains(t);
        }

        public static void DoCopy(object oBase, object oChild)
        {
            PropertyInfo[] parentProps = oBase.GetType().GetProperties();
            PropertyInfo[] childProps = oChild.GetType().GetProperties();

            // Only writable source properties of a supported type are considered. A target with no
            // property of that name is skipped, SingleOrDefault throws if several target
            // properties share the name, and SetValue throws when the target property has no
            // setter or cannot take the value.
            foreach (var basePropInfo in parentProps.Where(prop => IsDataBaseSupportedType(prop.PropertyType) && prop.CanWrite))
            {
                var basePropInfo1 = basePropInfo;
                var propInfo = childProps.SingleOrDefault(prop => prop.Name == basePropInfo1.Name);
                if (propInfo != null)
                {
                    propInfo.SetValue(oChild, basePropInfo.GetValue(oBase));
                }
            }
        }
    }
}
