/*
 * Converts an image file into a JPEG at quality 100, first shrinking it to fit within 800 by 600
 * while keeping its aspect ratio. ConvertImageToJpg loads the source, deletes any existing target,
 * then saves either the original or a scaled copy from ScaleImage, using the codec GetEncoder
 * finds.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WelleNex.Common
{
    /// <summary>
    /// Helperclass to edit images
    /// </summary>
    public static class ImageEditor
    {
        public static void ConvertImageToJpg(string imagePath, string jpgPath)
        {
            using (var photo = Image.FromFile(imagePath))
            {
                var encoderParameters = new EncoderParameters(1);
                encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, 100L);
                // Any existing file at the target path is replaced.
                if (File.Exists(jpgPath))
                    File.Delete(jpgPath);
                // Images within both limits keep their size.
                if (photo.Size.Width > 800 || photo.Size.Height > 600)
                    using (var image = ScaleImage(photo, 800, 600))
                        image.Save(jpgPath, GetEncoder(ImageFormat.Jpeg), encoderParameters);
                else
                    photo.Save(jpgPath, GetEncoder(ImageFormat.Jpeg), encoderParameters);
            }
        }

        public static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            var codecs = ImageCodecInfo.GetImageDecoders();
            foreach (var codec in codecs)
                if (codec.FormatID == format.Guid)
                    return codec;
            // Reached when no codec matches the format's Guid.
            return null;
        }

        public static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            // For 1600x900, ratioX 0.5 and ratioY 0.667 give ratio 0.5 and a 800x450 result. The
            // smaller ratio keeps both sides within bounds. Smaller images get a ratio above 1 and
            // are enlarged.
            var ratio = Math.Min(ratioX, ratioY);

            // The int casts truncate fractional sizes.
            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            var newImage = new Bitmap(newWidth, newHeight);
            Graphics.FromImage(newImage).DrawImage(image, 0, 0, newWidth, newHeight);
            return newImage;
        }
    }
}
