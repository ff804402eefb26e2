/*
 * Maps StatusFlag values to localized display strings from the Strings resources for WPF bindings,
 * and maps those strings back to flags. Both directions accept only the four flags Closed, Done,
 * Nothing and Open, and throw ArgumentException for anything else.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using WelleNex._Resources.Languages;
using WelleNex.Dokumente;
namespace WelleNex.Extensions.Converter
{
    public class DokumentStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureBindingHelper)
        {
            // A null value, or one that is not a boxed StatusFlag, fails here with
            // NullReferenceException or InvalidCastException before the switch is reached.
            var eBoxType = (StatusFlag)value;
            switch (eBoxType)
            {
                case StatusFlag.Closed:
                    return Strings.STORNIERT;
                case StatusFlag.Done:
                    return Strings.ABGESCHLOSSEN;
                case StatusFlag.Nothing:
                    return Strings.NICHTS;
                case StatusFlag.Open:
                    return Strings.OFFEN;
                // Reached by any StatusFlag value without a case above, such as a number cast to
                // the enum that names no member.
                default:
                    throw new ArgumentException("Not a StatusFlag");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureBindingHelper)
        {
            // A non-string value becomes null here. The checks below use exact ordinal string
            // equality, so text that differs in case from the current resource strings is
            // rejected.
            var eValue = value as string;

            if (Equals(eValue, Strings.STORNIERT))
            {
                return StatusFlag.Closed;
            }
            if (Equals(eValue, Strings.ABGESCHLOSSEN))
            {
                return StatusFlag.Done;
            }
            if (Equals(eValue, Strings.NICHTS))
            {
                return StatusFlag.Nothing;
            }
            if (Equals(eValue, Strings.OFFEN))
            {
                return StatusFlag.Open;
            }

            throw new ArgumentException("Not a StatusFlag");
        }
    }
}
