using System;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using WelleNex.Properties;

namespace WelleNex.Extensions.Converter
{
    /// <summary>
    /// Konvertiert verrechnet status.
    /// </summary>
    [ValueConversion(typeof(int), typeof(BitmapImage))]
    internal class VerrechnetStatusToTrafficLightConverter : IValueConverter
    {
        /// <summary>
        /// Konvertiert den Verrechnet Status in Ampel.
        /// </summary>
        /// <param name="value">Eingabestatus. Bspw. 1</param>
        /// <param name="targetType">Typzielbindung</param>
        /// <param name="parameter">Verwendungsbestimmender Parameter</param>
        /// <param name="cultureBindingHelper">Culture Bindung</param>
        /// <returns>Gibt ein BitmapImage zurück, welche in die Knotenanzeige gebunden werden.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureBindingHelper)
        {
            // Expects a boxed bool: null throws NullReferenceException, other types
            // InvalidCastException.
            var verrechnet = (bool) value;

            // True shows green, false yellow; the resource is re-encoded as PNG on every call.
            var memoryStream = new MemoryStream();
            (verrechnet ? Resources.bullet_ball_glass_green : Resources.bullet_ball_glass_yellow).Save(memoryStream,
                ImageFormat.Png);
            // Rewind, otherwise BitmapImage would read from the end and find no data.
            memoryStream.Position = 0;

            var bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            // The stream is not disposed, since the image may read from it after EndInit.
            bitmapImage.StreamSource = memoryStream;
            bitmapImage.EndInit();

            return bitmapImage;
        }

        /// <summary>
        /// Converter zurueck. Nicht unterstützt.
        /// </summary>
        /// <param name="value">Eingabetyp</param>
        /// <param name="targetType">Konvertertyp</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="cultureBindingHelper">Culture Bindung</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureBindingHelper)
        {
            // Only one-way bindings are supported.
            throw new NotSupportedException();
        }
    }
}
