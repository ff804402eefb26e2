/*
 * Turns a file path from a binding into a BitmapImage, or null for a null value, an empty file or
 * any failure, so the bound image stays empty. The conversion works one way only.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;
namespace WelleNex.Extensions.Converter
{
    public class ImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureBindingHelper)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }
                var eFileInfo = new FileInfo(value.ToString());
                // Reading Length throws for a missing file, and the catch below turns that into
                // null.
                var eFileLength = eFileInfo.Length;
                if (eFileLength == 0) //Die Datei existiert, ist jedoch in der Grösse 0 Byte.
                {
                    return null;
                }

                var eBitmapImage = new BitmapImage();
                eBitmapImage.BeginInit();
                // IgnoreImageCache rereads a changed file at the same path. OnLoad decodes during
                // EndInit, so the file is released and decode errors land in this try.
                eBitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                eBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                eBitmapImage.UriSource = new Uri(value.ToString());
                eBitmapImage.EndInit();

                return eBitmapImage;
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureBindingHelper)
        {
            throw new NotSupportedException();
        }
    }
}
