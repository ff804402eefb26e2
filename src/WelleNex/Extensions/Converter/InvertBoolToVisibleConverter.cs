/*
 * WPF converter that maps a bool to Visibility in inverted form: true collapses the element and
 * false shows it.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace WelleNex.Extensions.Converter
{
    class InvertBoolToVisibleConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            // The value must be a bool; null or another type makes the unboxing cast throw.
            if ((bool)value)
                return Visibility.Collapsed; else return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }

}
