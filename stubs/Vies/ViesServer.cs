// Local replacement for the EU VAT-id check page (VIES viesquer.do, an outside server): answers on 127.0.0.1 with the page's
// "Yes, valid VAT number" / "No, invalid VAT number" after checking the id it receives by the rules of its country.
using System;
using System.Net;
using System.Text;

namespace Vies
{
    public class ViesServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        /// <summary>
        ///     Startet den Ersatz auf http://127.0.0.1:port/ ; die Seite ist .../taxation_customs/vies/viesquer.do?iso=AT&amp;vat=U12345678&amp;ms=AT
        /// </summary>
        public ViesServer(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            _listener.BeginGetContext(Beantworten, null);
        }

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8735;
            using (new ViesServer(port))
            {
                Console.WriteLine("VIES-Ersatz auf http://127.0.0.1:" + port + "/taxation_customs/vies/viesquer.do, Ende mit Enter");
                Console.ReadLine();
            }
        }

        private void Beantworten(IAsyncResult ergebnis)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ergebnis);
                _listener.BeginGetContext(Beantworten, null);
            }
            catch (Exception)
            {
                return;
            }

            var land = context.Request.QueryString["iso"] ?? context.Request.QueryString["ms"];
            var nummer = context.Request.QueryString["vat"];
            var seite = land == null || nummer == null
                ? "<html><body>Member State and VAT number are required</body></html>"
                : UidRegeln.IstGueltig(land, nummer)
                    ? "<html><body><b>Yes, valid VAT number</b></body></html>"
                    : "<html><body><b>No, invalid VAT number</b></body></html>";
            var daten = Encoding.UTF8.GetBytes(seite);
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.StatusCode = land == null || nummer == null ? 400 : 200;
            context.Response.OutputStream.Write(daten, 0, daten.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
