/*
 * Turns a DatensatzInformation record into a coloured ball image for WPF data binding. Convert
 * checks the record's foreign-key IDs in a fixed order and takes the first positive one. It looks
 * up the matching row in the cached collection under DbModel.StaticTables and reads that row's
 * Status. The status selects one of four bitmap resources, which is re-encoded as PNG into a
 * BitmapImage. ConvertBack throws, so only one-way binding works.
 */
using System;
using System.Linq;
using System.Windows.Data;
using WelleNex.DbModel.TableDescription;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows;

namespace WelleNex.Extensions.Converter
{
    [ValueConversion(typeof(int), typeof(BitmapImage))]
    class DokumentStatusToTrafficLightConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Reads the status of whichever record the DatensatzInformation points to and returns it
        /// as a BitmapImage. The target type, parameter and culture are ignored.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            // The binding must supply a DatensatzInformation, since the value is cast without a
            // type check.
            var doc = (DatensatzInformation)value;
            // Stays 0, shown as grey, when no ID is positive or the referenced row is not in its
            // collection.
            int status = 0;
            // The IDs are tested in this order and only the first positive one counts: a record
            // with ID_Carrier 5 and ID_Customer 9 shows the carrier's status.
            if (doc.ID_Carrier > 0)
            {
                // Each lookup scans the cached collection; FirstOrDefault gives null instead of
                // throwing when no row has that ID.
                Carrier data = DbModel.StaticTables.Carriers.Collection.Where(x => x.ID == doc.ID_Carrier).FirstOrDefault();
                if (data != null)
                {
                    status = data.Status;
                }
            }
            else if (doc.ID_Customer > 0)
            {
                Customer data = DbModel.StaticTables.Customers.Collection.Where(x => x.ID == doc.ID_Customer).FirstOrDefault();
                if (data != null)
                {
                    status = data.Status;
                }
            }
            else if (doc.ID_Distributor > 0)
            {
                Distributor data = DbModel.StaticTables.Distributors.Collection.Where(x => x.ID == doc.ID_Distributor).FirstOrDefault();
                if (data != null)
                {
                    status = data.Status;
                }
            }
            else if (doc.ID_DokumentAngebot > 0)
            {
                DokumentAngebot angebot = DbModel.StaticTables.Angebote.Collection.Where(x => x.ID == doc.ID_DokumentAngebot).FirstOrDefault();
                if (angebot != null)
                {
                    status = angebot.Status;
                }
            }
            else if (doc.ID_DokumentAuftrag > 0)
            {
                DokumentAuftrag auftrag = DbModel.StaticTables.Auftraege.Collection.Where(x => x.ID == doc.ID_DokumentAuftrag).FirstOrDefault();
                if (auftrag != null)
                {
                    status = auftrag.Status;
                }
            }
            else if (doc.ID_DokumentBestellung > 0)
            {
                DokumentBestellung bestellung = DbModel.StaticTables.Bestellungen.Collection.Where(x => x.ID == doc.ID_DokumentBestellung).FirstOrDefault();
                if (bestellung != null)
                {
                    status = bestellung.Status;
                }
            }
            else if (doc.ID_DokumentGutschrift > 0)
            {
                DokumentGutschrift gutschrift = DbModel.StaticTables.Gutschriften.Collection.Where(x => x.ID == doc.ID_DokumentGutschrift).FirstOrDefault();
                if (gutschrift != null)
                {
                    status = gutschrift.Status;
                }
            }
            else if (doc.ID_DokumentLieferschein > 0)
            {
                DokumentLieferschein lieferschein = DbModel.StaticTables.Lieferscheine.Collection.Where(x => x.ID == doc.ID_DokumentLieferschein).FirstOrDefault();
                if (lieferschein != null)
                {
                    status = lieferschein.Status;
                }
            }
            else if (doc.ID_DokumentRechnung > 0)
            {
                DokumentRechnung rechnung = DbModel.StaticTables.Rechnungen.Collection.Where(x => x.ID == doc.ID_DokumentRechnung).FirstOrDefault();
                if (rechnung != null)
                {
                    status = rechnung.Status;
                }
            }
            else
            {
                status = 0;
            }

            MemoryStream stream = new MemoryStream();
            System.Drawing.Bitmap img;
            // Status 1 is green, 2 red and 3 yellow; 0 and any other value, such as 7, fall back
            // to grey.
            switch (status)
            {
                case 0: img = WelleNex.Properties.Resources.bullet_ball_glass_grey; break;
                case 1: img = WelleNex.Properties.Resources.bullet_ball_glass_green; break;
                case 2: img = WelleNex.Properties.Resources.bullet_ball_glass_red; break;
                case 3: img = WelleNex.Properties.Resources.bullet_ball_glass_yellow; break;
                default: img = WelleNex.Properties.Resources.bullet_ball_glass_grey; break;
            }
            // The resources are System.Drawing bitmaps, which WPF cannot display directly, so the
            // image is encoded as PNG and decoded again as a BitmapImage.
            img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            // Save leaves the stream positioned at its end; rewinding lets BitmapImage read the
            // PNG from the first byte.
            stream.Position = 0;
            BitmapImage bmi = new BitmapImage();
            bmi.BeginInit();
            // The stream is not closed afterwards, because without CacheOption.OnLoad the
            // BitmapImage may still read from it after EndInit.
            bmi.StreamSource = stream;
            bmi.EndInit();
            return bmi;
        }

        /// <summary>
        /// Converting an image back to a record is not supported, so bindings using this converter
        /// must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
