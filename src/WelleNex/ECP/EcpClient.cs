/*
 * Wraps a SOAP service client that it builds in the constructor with a fixed HTTPS endpoint. It
 * also holds a set of settable company, bank and contact properties, which start at defaults.
 * GetStatus and SendAkt each pass a string through the shared client and turn the XML reply into a
 * response object. SendAkt also catches an unparseable reply and returns it as an error result
 * instead of throwing.
 */
using WelleNex.ECPServiceReference;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml.Linq;

namespace WelleNex.ECP
{
    /// <summary>
    /// Allowed on classes and properties, at most once per target; the attribute only stores the
    /// values given to its constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
    public class XMLNameAttribute : Attribute
    {
        /// <summary>
        /// When omitted, isComplex is false.
        /// </summary>
        public XMLNameAttribute(string name, bool isComplex = false)
        {
            Name = name;
            IsComplex = isComplex;
        }

        public String Name { get; private set; }
        public Boolean IsComplex { get; private set; }
    }

    public class EcpClient
    {
        /// <summary>
        /// Created once in the constructor and shared by GetStatus and SendAkt for the lifetime of
        /// this object.
        /// </summary>
        private readonly WsNewInkassoSoapClient _wsClient;

        public EcpClient()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.Name = "WsNewInkassoSoap";
            binding.BypassProxyOnLocal = false;
            binding.MaxBufferSize = 65536;
            binding.MaxBufferPoolSize = 524288;
            // Replies larger than 65536 bytes are rejected by WCF before they reach the parsing
            // below; in buffered mode this limit must equal MaxBufferSize.
            binding.MaxReceivedMessageSize = 65536;
            binding.MessageEncoding = WSMessageEncoding.Text;
            binding.TextEncoding = Encoding.UTF8;
            binding.TransferMode = TransferMode.Buffered;
            binding.UseDefaultWebProxy = true;
            // Transport security requires an https address, which the endpoint below uses.
            binding.Security.Mode = BasicHttpSecurityMode.Transport;

            _wsClient = new WsNewInkassoSoapClient(binding, new EndpointAddress("https://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx"));

            // Strings start empty instead of null, PLZ and BLZ start at 0, and the birth date
            // starts at the time of construction.
            Firma = "";
            Geschlecht = Geschlecht.Firma;
            Vorname = "";
            Nachname = "";
            Titel = "";
            Adresse = "";
            PLZ = 0;
            Ort = "";
            Land = "";
            Telefon = "";
            EMail = "";
            FirmenbuchNr = "";
            KontoNummer = "";
            BLZ = 0;
            Bank = "";
            IBAN = "";
            BIC = "";
            AnsprechpartnerGeschlecht = Geschlecht.Frau;
            AnsprechpartnerVorname = "";
            AnsprechpartnerNachname = "";
            AnsprechpartnerEMail = "";
            AnsprechpartnerGeburtsdatum = DateTime.Now;
        }

        public String Firma { get; set; }
        public Geschlecht Geschlecht { get; set; }
        public String Vorname { get; set; }
        public String Nachname { get; set; }
        public String Titel { get; set; }
        public String Adresse { get; set; }
        public Int32 PLZ { get; set; }
        public String Ort { get; set; }
        public String Land { get; set; }
        public String Telefon { get; set; }
        public String EMail { get; set; }
        public String FirmenbuchNr { get; set; }
        public String KontoNummer { get; set; }
        public Int32 BLZ { get; set; }
        public String Bank { get; set; }
        public String IBAN { get; set; }
        public String BIC { get; set; }
        public Geschlecht AnsprechpartnerGeschlecht { get; set; }
        public String AnsprechpartnerVorname { get; set; }
        public String AnsprechpartnerNachname { get; set; }
        public String AnsprechpartnerTelefon { get; set; }
        public String AnsprechpartnerEMail { get; set; }
        public DateTime AnsprechpartnerGeburtsdatum { get; set; }

        public InkassoAktStatusResponse GetStatus(Int32 EcpAktNummer)
        {
            // XElement.Parse throws on a malformed reply, and here the exception reaches the
            // caller, unlike in SendAkt.
            return InkassoAktStatusResponse.FromXML(XElement.Parse(_wsClient.GetAktStatus(EcpAktNummer)));
        }
        public InkassoAktResponse SendAkt(InkassoAkt akt)
        {
            // The akt is serialized to an XML string before sending; the service replies with a
            // string too.
            String response = _wsClient.CreateNewAkt(akt.ToXML().ToString());
            // Wenn Ecp wieder fehlerhaften XML Response liefert
            XElement element = null;
            try
            {
                element = XElement.Parse(response);
            }
            catch
            {
                // The bare catch turns any parse failure into a result, with ResponeCode -1 and
                // the raw reply text as ErrorMessage.
                return new InkassoAktResponse{ ResponeCode = -1, ErrorMessage = response };
            }

            
            // Only reached when the reply parsed as XML.
            return InkassoAktResponse.FromXML(element);
        }
    }
}
