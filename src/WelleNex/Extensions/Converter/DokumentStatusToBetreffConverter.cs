/*
 * WPF value converter that turns a DatensatzInformation record into a display text by resolving
 * the first linked entity it references against the in-memory DbModel.StaticTables collections.
 * For carriers and distributors it shows the name, for customers the company and person name, and
 * for offer, order, purchase order, credit note, delivery note and invoice documents their
 * Betreff. Conversion is one-way only.
 */
using System;
using System.Linq;
using System.Windows.Data;
using WelleNex.DbModel.TableDescription;
using System.Windows;

namespace WelleNex.Extensions.Converter
{
    class DokumentStatusToBetreffConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            // The bound value must be a DatensatzInformation; any other type makes the cast throw.
            var doc = (DatensatzInformation)value;
            // The IDs are checked in a fixed priority order and only the first positive one is
            // used. If that lookup finds nothing, later IDs are not tried: for example, ID_Carrier
            // 3 with no matching carrier and ID_DokumentRechnung 7 still yields the empty result.
            if (doc.ID_Carrier > 0)
            {
                // Linear search over the cached carrier collection; FirstOrDefault gives null when
                // no carrier has that ID.
                Carrier data = DbModel.StaticTables.Carriers.Collection.Where(x => x.ID == doc.ID_Carrier).FirstOrDefault();
                if (data != null)
                {
                    return data.Name;
                }
            }
            else if (doc.ID_Customer > 0)
            {
                Customer data = DbModel.StaticTables.Customers.Collection.Where(x => x.ID == doc.ID_Customer).FirstOrDefault();
                if (data != null)
                {
                    // Joins Firma, Name and Nachname with single spaces without trimming, so an
                    // empty part leaves an extra space in the text.
                    return data.Firma + " " + data.Name + " " + data.Nachname;
                }
            }
            else if (doc.ID_Distributor > 0)
            {
                Distributor data = DbModel.StaticTables.Distributors.Collection.Where(x => x.ID == doc.ID_Distributor).FirstOrDefault();
                if (data != null)
                {
                    return data.Name;
                }
            }
            else if (doc.ID_DokumentAngebot > 0)
            {
                DokumentAngebot angebot = DbModel.StaticTables.Angebote.Collection.Where(x => x.ID == doc.ID_DokumentAngebot).FirstOrDefault();
                if (angebot != null)
                {
                    return angebot.Betreff;
                }
            }
            else if (doc.ID_DokumentAuftrag > 0)
            {
                DokumentAuftrag auftrag = DbModel.StaticTables.Auftraege.Collection.Where(x => x.ID == doc.ID_DokumentAuftrag).FirstOrDefault();
                if (auftrag != null)
                {
                    return auftrag.Betreff;
                }
            }
            else if (doc.ID_DokumentBestellung > 0)
            {
                DokumentBestellung bestellung = DbModel.StaticTables.Bestellungen.Collection.Where(x => x.ID == doc.ID_DokumentBestellung).FirstOrDefault();
                if (bestellung != null)
                {
                    return bestellung.Betreff;
                }
            }
            else if (doc.ID_DokumentGutschrift > 0)
            {
                DokumentGutschrift gutschrift = DbModel.StaticTables.Gutschriften.Collection.Where(x => x.ID == doc.ID_DokumentGutschrift).FirstOrDefault();
                if (gutschrift != null)
                {
                    return gutschrift.Betreff;
                }
            }
            else if (doc.ID_DokumentLieferschein > 0)
            {
                DokumentLieferschein lieferschein = DbModel.StaticTables.Lieferscheine.Collection.Where(x => x.ID == doc.ID_DokumentLieferschein).FirstOrDefault();
                if (lieferschein != null)
                {
                    return lieferschein.Betreff;
                }
            }
            else if (doc.ID_DokumentRechnung > 0)
            {
                DokumentRechnung rechnung = DbModel.StaticTables.Rechnungen.Collection.Where(x => x.ID == doc.ID_DokumentRechnung).FirstOrDefault();
                if (rechnung != null)
                {
                    return rechnung.Betreff;
                }
            }
            // Reached when no ID is positive or the selected lookup failed, so the binding shows
            // an empty text instead of null.
            return "";
        }

        /// <summary>
        /// Display-only converter; any attempt to write the text back into the record throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo cultureBindingHelper)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
