/*
 * WPF converter that labels a ProductPrice as a customer price ("Kunde") or a supplier price
 * ("Lieferant") based only on its customer ID.
 */
using System;
using System.Windows.Data;
using WelleNex.DbModel.TableDescription;
using System.Windows;


namespace WelleNex.Extensions.Converter
{
    class ProductPricesTypeConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            var doc = (ProductPrice)value;
            // Any nonzero ID_Customer, including a negative one, counts as a customer. Every other
            // price is labelled as supplier, even one without any distributor.
            if (doc.ID_Customer != 0)
            {
                return "Kunde";
            }
            else
            {
                return "Lieferant";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
