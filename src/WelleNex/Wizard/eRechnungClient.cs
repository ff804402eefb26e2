/*
 * Builds XML-serializable parts of an electronic invoice and delivers finished invoice XML to a
 * SOAP delivery service. The E* classes and BeneficiaryAccount map to elements of the invoice
 * schema namespace, and their ShouldSerialize methods keep blank strings, null nested objects,
 * empty lists and missing dates out of the output. Send encodes the XML as UTF-8 and wraps it in a
 * generated delivery request. It then builds a BasicHttpBinding whose security mode follows the
 * URL scheme and adds a WS-Security header carrying a UsernameToken before calling deliverInvoice.
 * Every outcome is shown to the user in a message box and reduced to a bool.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Xml.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace WelleNex.Wizard
{
    /// <summary>
    /// One reduction line item: a base amount and a percentage, both written as qualified decimal
    /// elements.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ReductionListLineItem", Namespace = "http://www.ebinterface.at/schema/4p0/")]
    public class EReduction
    {

        [XmlElement(ElementName = "BaseAmount",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal BaseAmount
        {
            get;
            set;
        }

        [XmlElement(ElementName = "Percentage",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal Percentage
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Quantity with an optional unit, serialized as element text plus a qualified Unit attribute,
    /// for example Unit "STK" and 3 give text 3 with that attribute.
    /// </summary>
    [Serializable]
    public class EQuantity
    {
        [XmlAttribute(Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Unit
        {
            get ;
            set;
        }
        [XmlText(DataType="decimal")]
        public decimal Quantity
        {
            get;
            set;
        }
        /// <summary>
        /// XmlSerializer calls ShouldSerialize{Property} before writing a member, so a null, empty
        /// or whitespace-only Unit leaves the attribute out entirely.
        /// </summary>
        public bool ShouldSerializeUnit()
        {
            return !string.IsNullOrWhiteSpace(Unit);
        }
    }

    /// <summary>
    /// Wrapper whose VAT list becomes a container element holding one Item element per ETaxItem.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "VAT", Namespace = "http://www.ebinterface.at/schema/4p0/")]
    public class ETax
    {
        [XmlArrayItem(Type = typeof(ETaxItem), ElementName="Item",Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public List<ETaxItem> VAT {
            get;
            set;
        }

        /// <summary>
        /// With a null or empty list, no VAT container is written at all, not even an empty one.
        /// </summary>
        public bool ShouldSerializeVAT()
        {
            return VAT != null && VAT.Count > 0;
        }
    }

    /// <summary>
    /// One tax line: the amount the rate applies to, the rate and the resulting tax amount.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Item", Namespace = "http://www.ebinterface.at/schema/4p0/")]
    public class ETaxItem
    {
        [XmlElement(ElementName = "TaxedAmount",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal TaxedAmount
        {
            get;
            set;
        }

        [XmlElement(ElementName = "TaxRate",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal TaxRate
        {
            get;
            set;
        }

        [XmlElement(ElementName = "Amount",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal Amount
        {
            get;
            set;
        }



    }

    /// <summary>
    /// Payment method whose concrete schema type is chosen through the Type string rather than
    /// through a C# subclass.
    /// </summary>
    [Serializable]
    public class EPaymentMethod
    {
        /// <summary>
        /// Written as the XML Schema instance type attribute (xsi:type), which tells a schema-aware
        /// reader which derived payment type the element holds.
        /// </summary>
        [XmlAttribute(AttributeName = "type", Namespace = "http://www.w3.org/2001/XMLSchema-instance", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Type
        {
            get;
            set;
        }
        [XmlElement(ElementName = "BeneficiaryAccount",
       Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public BeneficiaryAccount BeneficiaryAccount
        {
            get;
            set;
        }

        public bool ShouldSerializeType()
        {
            return !string.IsNullOrWhiteSpace(Type);
        }

        public bool ShouldSerializeBeneficiaryAccount()
        {
            return BeneficiaryAccount != null;
        }
    }

    /// <summary>
    /// Bank account details; each string element is written only when it holds non-blank text.
    /// </summary>
    [Serializable]
    public class BeneficiaryAccount
    {
        [XmlElement(ElementName = "BIC",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string BIC
        {
            get;
            set;
        }

        [XmlElement(ElementName = "IBAN",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string IBAN
        {
            get;
            set;
        }
        [XmlElement(ElementName = "BankAccountOwner",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string BankAccountOwner
        {
            get;
            set;
        }

        public bool ShouldSerializeBIC()
        {
            return !string.IsNullOrWhiteSpace(BIC);
        }
        public bool ShouldSerializeIBAN()
        {
            return !string.IsNullOrWhiteSpace(IBAN);
        }
        public bool ShouldSerializeBankAccountOwner()
        {
            return !string.IsNullOrWhiteSpace(BankAccountOwner);
        }
    }

    /// <summary>
    /// Payment conditions whose due date and comment are both optional in the output.
    /// </summary>
    [Serializable]
    public class EPaymentConditions
    {
        /// <summary>
        /// DataType "date" writes only the date part of the DateTime, with no time component.
        /// </summary>
        [XmlElement(ElementName = "DueDate",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime? DueDate
        {
            get;
            set;
        }

        [XmlElement(ElementName = "Comment",
        Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Comment
        {
            get;
            set;
        }
        /// <summary>
        /// A nullable DueDate with no value is skipped rather than written as an empty element.
        /// </summary>
        public bool ShouldSerializeDueDate()
        {
            return DueDate.HasValue;
        }
        public bool ShouldSerializeComment()
        {
            return !string.IsNullOrWhiteSpace(Comment);
        }
    }

    /// <summary>
    /// Sends serialized invoices; it reports to the user through Windows Forms message boxes, so it
    /// expects to run in a UI context.
    /// </summary>
    public static class eRechnungClient
    {
        /// <summary>
        /// Returns true only when the service answers with a success item. Error responses and
        /// exceptions both end in a message box and false. The test parameter is accepted but not
        /// read here.
        /// </summary>
        public static bool Send(string xml, string serviceUrl,string serviceUser, string servicePassword, bool test = false)
        {
            byte[] bytes = null;
            try
            {
                // A null xml makes GetBytes throw, which is reported and turns into false before
                // any network work starts.
                bytes = Encoding.UTF8.GetBytes(xml);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        
            try
            {
                ERechnungReference.DeliveryType request = new ERechnungReference.DeliveryType();
                request.Invoice = new ERechnungReference.DeliveryInvoiceType();
                request.Invoice.Value = bytes;

                BasicHttpBinding binding = new BasicHttpBinding();
                binding.Name = "WSInvoiceDeliveryPort";
                binding.BypassProxyOnLocal = false;
                // Buffered mode requires MaxBufferSize to equal MaxReceivedMessageSize; a response
                // larger than 64 KB raises an exception that the outer catch reports.
                binding.MaxBufferSize = 65536;
                binding.MaxBufferPoolSize = 524288;
                binding.MaxReceivedMessageSize = 65536;
                binding.MessageEncoding = WSMessageEncoding.Text;
                binding.TextEncoding = Encoding.UTF8;
                binding.TransferMode = TransferMode.Buffered;
                binding.UseDefaultWebProxy = true;

                binding.Security = new BasicHttpSecurity();
                // The scheme check ignores case, so "HTTPS:" also selects Transport (TLS). Any
                // other URL, such as plain http, sends the request without transport security.
                binding.Security.Mode = serviceUrl.StartsWith("https:", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
                binding.Security.Transport = new HttpTransportSecurity();
                // No HTTP-level credentials are used; authentication happens only through the SOAP
                // security header added below.
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None; 

                // Disposing the client closes its channel once the call is done or has thrown.
                using (var client = new ERechnungReference.WSInvoiceDeliveryPortClient(binding, new EndpointAddress(serviceUrl)))
                {
                    // The scope makes OperationContext.Current refer to this client's channel, so
                    // the header added next applies to the call made inside it.
                    using (new OperationContextScope(client.InnerChannel))
                    {
                        // Username and password go into a WS-Security Security header on the
                        // outgoing message.
                        OperationContext.Current.OutgoingMessageHeaders.Add(new SecurityHeader(serviceUser, servicePassword));

                        ERechnungReference.DeliveryResponseType response = client.deliverInvoice(request);
                        // Any item that is not a success is treated as an error item and cast to
                        // DeliveryErrorType.
                        if (response.Item is ERechnungReference.DeliverySuccessType)
                        {
                            System.Windows.Forms.MessageBox.Show("Die Datei wurde zugestellt");
                            return true;
                        }
                        else
                        {
                            string errorString = "Es gab ein Problem bei der Zustellung, bitte überprüfen Sie ihre Daten.";
                            // Zero error details keep the generic text. One detail switches to the
                            // singular heading and two or more to the plural one. Each detail
                            // message is then appended after a CR LF LF break, so two details give
                            // the heading, a break, message 1, a break and message 2.
                            if (((ERechnungReference.DeliveryErrorType)response.Item).ErrorDetail.Length >= 1)
                            {
                                errorString = "Die Rechnung konnte nicht zugestellt werden. Folgende Fehler sind aufgetreten:";
                                if (((ERechnungReference.DeliveryErrorType)response.Item).ErrorDetail.Length == 1)
                                {
                                    errorString = "Die Rechnung konnte nicht zugestellt werden. Folgender Fehler ist aufgetreten:";
                                }
                                for (int i = 0; i < ((ERechnungReference.DeliveryErrorType)response.Item).ErrorDetail.Length; i++)
                                {
                                    errorString = errorString + "\r\n\n" + ((ERechnungReference.DeliveryErrorType)response.Item).ErrorDetail[i].Message;
                                }
                            }
                            System.Windows.Forms.MessageBox.Show(errorString);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            // Reached after an error response or a caught exception; only the success branch
            // returns true.
            return false;
        }

        /// <summary>
        /// SOAP header named Security in the WS-Security extension namespace, whose body is the
        /// serialized UsernameToken.
        /// </summary>
        public class SecurityHeader : MessageHeader
        {
            readonly UsernameToken m_UsernameToken;

            public SecurityHeader(string username, string password)
            {
                this.m_UsernameToken = new UsernameToken(username, password);
            }

            public override string Name
            {
                get
                {
                    return "Security";
                }
            }

            public override string Namespace
            {
                get
                {
                    return "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
                }
            }

            /// <summary>
            /// A new XmlSerializer writes the token straight into the header writer, so the element
            /// layout follows the attributes on UsernameToken.
            /// </summary>
            protected override void OnWriteHeaderContents(System.Xml.XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(UsernameToken));
                xmlSerializer.Serialize(writer, m_UsernameToken);
            }
        }

        /// <summary>
        /// Root element for the token in the WS-Security extension namespace, with Username and
        /// Password as child elements.
        /// </summary>
        [XmlRoot(Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public class UsernameToken
        {
            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to handle this type.
            /// </summary>
            public UsernameToken()
            {

            }

            public UsernameToken(string username, string password)
            {
                Username = username;
                Password = password;
            }

            [XmlElement]
            public string Username { get; set; }

            [XmlElement]
            public string Password { get; set; }
        }
    
    }
}
