// Stand-in for the ER>B e-invoice delivery web service 2.0 (https://txm.portal.at/at.gv.bmf.erb/V2 and .test/V2):
// answers the SOAP 1.1 call deliverInvoice over plain HTTP on 127.0.0.1, after checking the request with Pruefung.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace ERechnungService
{
    public sealed class ERechnungDienst : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Erb = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _benutzer;
        private readonly string _passwort;
        private int _zugestellt;

        /// <summary>
        ///     Startet den Dienst für diesen Benutzer; Port 0 nimmt einen freien Port
        /// </summary>
        public ERechnungDienst(string benutzer, string passwort, int port = 0)
        {
            // Only this one user and password pass Pruefung.Anmeldung, whereas the real service
            // checks the credentials of its many registered users.
            _benutzer = benutzer;
            _passwort = passwort;
            if (port == 0)
            {
                var frei = new TcpListener(IPAddress.Loopback, 0);
                frei.Start();
                port = ((IPEndPoint)frei.LocalEndpoint).Port;
                frei.Stop();
            }
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Adresse = "http://127.0.0.1:" + port + "/at.gv.bmf.erb/V2";
            Task.Run(Annehmen);
        }

        /// <summary>
        ///     Adresse des Dienstes (jeder Pfad unter Host und Port antwortet gleich, auch der des Testservers)
        /// </summary>
        public string Adresse { get; }

        public void Dispose()
        {
            _listener.Close();
        }

        private async Task Annehmen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext kontext;
                try
                {
                    kontext = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                using (var antwort = kontext.Response)
                {
                    var text = Beantworten(kontext.Request, out var status);
                    antwort.StatusCode = status;
                    antwort.ContentType = "text/xml; charset=utf-8";
                    var bytes = Encoding.UTF8.GetBytes(text);
                    antwort.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        private string Beantworten(HttpListenerRequest anfrage, out int status)
        {
            status = 500;
            if (anfrage.HttpMethod != "POST")
            {
                return Fault("Der Dienst nimmt nur SOAP-1.1-Anfragen mit POST an.");
            }
            XDocument umschlag;
            try
            {
                umschlag = XDocument.Load(anfrage.InputStream);
            }
            catch (XmlException ex)
            {
                return Fault("Die Anfrage ist kein wohlgeformtes XML: " + ex.Message);
            }
            if (umschlag.Root.Name != Soap + "Envelope")
            {
                return Fault("Die Anfrage ist kein SOAP-1.1-Umschlag.");
            }
            var aktion = (anfrage.Headers["SOAPAction"] ?? "").Trim('"');
            if (aktion != "deliverInvoice")
            {
                return Fault("Unbekannte SOAPAction '" + aktion + "'.");
            }

            var token = umschlag.Root.Element(Soap + "Header")?.Element(Pruefung.Wsse + "Security")?.Element(Pruefung.Wsse + "UsernameToken");
            var fehler = Pruefung.Anmeldung(token, _benutzer, _passwort);
            XElement rechnung = null;
            if (fehler.Count == 0)
            {
                var invoice = umschlag.Root.Element(Soap + "Body")?.Element(Erb + "deliverInvoiceInvoiceInput")?.Element(Erb + "Invoice");
                rechnung = Pruefung.Rechnung(invoice, fehler);
            }

            var ergebnis = fehler.Count == 0
                ? new XElement(Erb + "Success",
                               new XElement(Erb + "DocumentID", "STANDIN-" + Interlocked.Increment(ref _zugestellt)),
                               new XElement(Erb + "SupplierInvoiceNumber", (string)rechnung.Element(Pruefung.Eb + "InvoiceNumber")))
                : new XElement(Erb + "Error",
                               fehler.Select(f => new XElement(Erb + "ErrorDetail", new XElement(Erb + "Field", f.Feld), new XElement(Erb + "Message", f.Meldung))));
            status = 200;
            return Umschlag(new XElement(Erb + "deliverInvoiceInvoiceOutput", ergebnis));
        }

        private static string Fault(string meldung)
        {
            return Umschlag(new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", meldung)));
        }

        private static string Umschlag(XElement inhalt)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", inhalt)).ToString();
        }
    }
}
