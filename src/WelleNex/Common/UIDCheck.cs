/*
 * Checks a VAT number by fetching a web page from the address in the settings and searching its
 * HTML for a fixed English phrase. VerifyUID builds the query, and GET_PageSource downloads the
 * page. GET_PageSource turns every exception into an empty string, so a failed request leaves the
 * status at None. NotVerified therefore means a page arrived without the phrase, not that the
 * number was rejected.
 */
using System;
using System.IO;
using System.Net;

namespace WelleNex.Common
{
    public static class UIDCheck
    {
        /// <summary>
        /// Verify VAT number at site http://ec.europa.eu/taxation_customs/vies/ (address: Settings.UidPruefungAdresse)
        /// </summary>
        public static UIDStatus VerifyUID(string state, string vat)
        {
            var status = UIDStatus.None;
            // The country code fills both iso and ms. For example, base address B, state "AT" and
            // vat "U1" give "B?iso=AT&vat=U1&ms=AT".
            var url = string.Format("{2}?iso={0}&vat={1}&ms={0}", state, vat, Einstellungen.Settings.Instance.UidPruefungAdresse);
            var pageSource = GET_PageSource(url);
            if (!string.IsNullOrEmpty(pageSource))
            {
                // This is a case-sensitive substring search on the raw HTML, so any change in the
                // page's wording produces NotVerified.
                status = pageSource.Contains("Yes, valid VAT number") ? UIDStatus.Confirmed : UIDStatus.NotVerified;
            }
            return status;
        }

        private static string GET_PageSource(string url)
        {
            Stream stream = null;
            StreamReader reader = null;
            try
            {
                var objRequest = WebRequest.Create(url);
                var objResponse = objRequest.GetResponse();
                stream = objResponse.GetResponseStream();
                reader = new StreamReader(stream);
                return (reader.ReadToEnd());
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
    }
}
