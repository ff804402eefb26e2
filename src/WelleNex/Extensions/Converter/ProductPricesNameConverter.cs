/*
 * WPF converter that builds a display name for a ProductPrice from its linked customer or, failing
 * that, its distributor, with a fixed German fallback text when neither is set.
 */
using System;
using System.Windows.Data;
using WelleNex.DbModel.TableDescription;
using System.Windows;


namespace WelleNex.Extensions.Converter
{
    class ProductPricesNameConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            var doc = (ProductPrice)value;
            // A linked customer takes precedence, so a price with both a customer and a
            // distributor shows the customer.
            if (doc.Customers != null)
            {
                // Private customers are shown as first and last name, business customers by
                // company name only.
                if (doc.Customers.IsPrivat) return doc.Customers.Vorname + " " + doc.Customers.Nachname;
                else return doc.Customers.Firma;
            }
            else if (doc.Distributors != null)
            {
                return doc.Distributors.Name;
            }
            else
            {
                return "kein Name vorhanden";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
