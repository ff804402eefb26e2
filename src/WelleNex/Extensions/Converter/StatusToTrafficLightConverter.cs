/*
 * Maps an integer status to a coloured ball image for WPF data binding. It uses the same colours
 * as DokumentStatusToTrafficLightConverter but takes the status value directly. The chosen
 * System.Drawing bitmap is written to a PNG stream and loaded into a BitmapImage. ConvertBack
 * throws, so only one-way binding works.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows;

namespace WelleNex.Extensions.Converter
{
    [ValueConversion(typeof(int), typeof(BitmapImage))]
    public class StatusToTrafficLightConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            // Anything other than a boxed int, including null, is returned unchanged instead of an
            // image.
            if (value is int)
            {
                int val = (int)value;
                MemoryStream stream = new MemoryStream();
                System.Drawing.Bitmap img;
                // 1 gives green, 2 red and 3 yellow; 0 and every other value, such as -1 or 8,
                // give grey.
                switch (val)
                {
                    case 0: img = WelleNex.Properties.Resources.bullet_ball_glass_grey; break;
                    case 1: img = WelleNex.Properties.Resources.bullet_ball_glass_green; break;
                    case 2: img = WelleNex.Properties.Resources.bullet_ball_glass_red; break;
                    case 3: img = WelleNex.Properties.Resources.bullet_ball_glass_yellow; break;
                    default: img = WelleNex.Properties.Resources.bullet_ball_glass_grey; break;
                }
                img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // Save leaves the stream at its end, so it is rewound before BitmapImage reads it.
                stream.Position = 0;
                BitmapImage bmi = new BitmapImage();
                bmi.BeginInit();
                bmi.StreamSource = stream;
                bmi.EndInit();
                return bmi;
            }
            else
                return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
