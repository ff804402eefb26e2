// Client of the ER>B invoice delivery web service 2.0 (WSInvoiceDeliveryService, namespace
// http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/, SOAP 1.1 document/literal, action "deliverInvoice"),
// in the shape a WCF service reference generates; only the members the program uses.
namespace WelleNex.Wizard.ERechnungReference
{
    /// <summary>
    /// Contract for the single invoice delivery operation. ConfigurationName is the key an endpoint
    /// entry in the application configuration would use.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/", ConfigurationName = "ERechnungReference.WSInvoiceDeliveryPort")]
    public interface WSInvoiceDeliveryPort
    {
        /// <summary>
        /// The Action must match the service's SOAP action exactly. ReplyAction "*" accepts a reply
        /// with any action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "deliverInvoice", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        deliverInvoiceResponse deliverInvoice(deliverInvoiceRequest request);
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/")]
    public partial class DeliveryType
    {
        [System.Xml.Serialization.XmlElementAttribute()]
        public DeliveryInvoiceType Invoice { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/")]
    public partial class DeliveryInvoiceType
    {
        /// <summary>
        /// The XML serializer writes these bytes as base64 text inside the Invoice element, so
        /// callers pass the raw invoice file bytes rather than an encoded string.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "base64Binary")]
        public byte[] Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/")]
    public partial class DeliveryResponseType
    {
        /// <summary>
        /// Holds either a DeliveryErrorType or a DeliverySuccessType, depending on which element
        /// the response contains; callers check the runtime type of Item.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(DeliveryErrorType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(DeliverySuccessType))]
        public object Item { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/")]
    public partial class DeliverySuccessType
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/")]
    public partial class DeliveryErrorType
    {
        /// <summary>
        /// Each ErrorDetail element in the response becomes one array entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ErrorDetail")]
        public DeliveryErrorDetailType[] ErrorDetail { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/")]
    public partial class DeliveryErrorDetailType
    {
        [System.Xml.Serialization.XmlElementAttribute()]
        public string Message { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class deliverInvoiceRequest
    {
        /// <summary>
        /// Because the message contract has IsWrapped = false, this DeliveryType goes directly into
        /// the SOAP body without an operation wrapper element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/", Order = 0)]
        public DeliveryType deliverInvoiceInvoiceInput;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class deliverInvoiceResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://erb.eproc.brz.gv.at/ws/invoicedelivery/201306/", Order = 0)]
        public DeliveryResponseType deliverInvoiceInvoiceOutput;
    }

    public partial class WSInvoiceDeliveryPortClient : System.ServiceModel.ClientBase<WSInvoiceDeliveryPort>, WSInvoiceDeliveryPort
    {
        /// <summary>
        /// The binding and endpoint must be supplied in code; there is no parameterless constructor
        /// that reads them from configuration.
        /// </summary>
        public WSInvoiceDeliveryPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// This is an explicit interface implementation, so the raw message form can only be
        /// reached through a WSInvoiceDeliveryPort reference. That leaves the simpler overload
        /// below as the public entry point.
        /// </summary>
        deliverInvoiceResponse WSInvoiceDeliveryPort.deliverInvoice(deliverInvoiceRequest request)
        {
            return base.Channel.deliverInvoice(request);
        }

        /// <summary>
        /// Wraps the input in a request message, calls the service through the interface, and
        /// unwraps the output, so the caller receives Item directly as Error or Success.
        /// </summary>
        public DeliveryResponseType deliverInvoice(DeliveryType deliverInvoiceInvoiceInput)
        {
            deliverInvoiceRequest inValue = new deliverInvoiceRequest();
            inValue.deliverInvoiceInvoiceInput = deliverInvoiceInvoiceInput;
            return ((WSInvoiceDeliveryPort)this).deliverInvoice(inValue).deliverInvoiceInvoiceOutput;
        }
    }
}
