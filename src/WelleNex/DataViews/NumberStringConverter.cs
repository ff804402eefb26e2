using System;
using System.Globalization;
using System.Windows.Data;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Zeigt eine NumberString (Kunden-, Artikel-, Spediteurs- und Lieferantennummer) als Text und macht aus dem Text eine neue
    /// </summary>
    [ValueConversion(typeof(NumberString), typeof(string))]
    public class NumberStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? "" : value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new NumberString((string)value ?? "");
        }
    }
}
