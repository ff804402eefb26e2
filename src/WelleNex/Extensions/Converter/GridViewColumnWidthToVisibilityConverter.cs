using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WelleNex.Extensions.Converter
{
    public class GridViewColumnWidthToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Konvertiert eine Spaltenbreite in eine Sichtbarkeit.
        /// </summary>
        /// <param name="value">Spaltenbreite</param>
        /// <param name="targetType">Typzielbindung</param>
        /// <param name="parameter">Verwendungsbestimmender Parameter</param>
        /// <param name="culture">Culture Bindung</param>
        /// <returns>Gibt Collapsed bei einer Breite von 0 zurück, sonst Visible.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var dwidth = (double)value;
            return Math.Abs(dwidth) < 0.01 ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Converter zurück. Nicht unterstützt.
        /// </summary>
        /// <param name="value">Eingabetyp</param>
        /// <param name="targetType">Konvertertyp</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">Culture Bindung</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
