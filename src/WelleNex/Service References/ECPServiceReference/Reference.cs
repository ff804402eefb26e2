// Client of the ECP debt-collection web service WsNewInkasso (ASMX, SOAP 1.1), in the shape a WCF service
// reference generates; only the members the program uses. Its WSDL is not in the repository: the namespace is
// the ASMX default, the parameter names are chosen here.
namespace WelleNex.ECPServiceReference
{
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://tempuri.org/", ConfigurationName = "ECPServiceReference.WsNewInkassoSoap")]
    public interface WsNewInkassoSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/CreateNewAkt", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        string CreateNewAkt(string aktXml);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetAktStatus", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        string GetAktStatus(int ecpAktNummer);
    }

    public partial class WsNewInkassoSoapClient : System.ServiceModel.ClientBase<WsNewInkassoSoap>, WsNewInkassoSoap
    {
        public WsNewInkassoSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public string CreateNewAkt(string aktXml)
        {
            return base.Channel.CreateNewAkt(aktXml);
        }

        public string GetAktStatus(int ecpAktNummer)
        {
            return base.Channel.GetAktStatus(ecpAktNummer);
        }
    }
}
