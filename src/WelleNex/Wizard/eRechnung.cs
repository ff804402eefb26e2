using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace WelleNex.Wizard
{
    #region Rechnung

    /// <summary>
    /// Funktioniert nur mit der Version 4.0 von eRechnung
    /// https://www.wko.at/service/wirtschaftsrecht-gewerberecht/eRechnung_Spezifikation_Ebinterface_v4_0_Release_2_.pdf
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "Invoice", Namespace = "http://www.ebinterface.at/schema/4p0/")]
    public class ERechnung
    {

        #region Attributes

        // NamespaceDeclaration auf dem XML Form das AttributeElement mit Namespace
        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
        #endregion


        /// <summary>
        /// Legt alle Namespaces aus, gibt den Erstellendenusbeutenamen aber Welche Programmversion ist es gewesen
        /// </summary>
        public ERechnung()
        {
            // Die Asambelie namhen mit jeden Wert muss eine Nutzen NameSpaceDeclarationen für die Serialisierung
            xmlns.Add("eb", "http://www.ebinterface.at/schema/4p0/");
            xmlns.Add("dsig", "http://www.w3.org/2000/09/xmldsig#");
            xmlns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

            GeneratingSystem = Assembly.GetExecutingAssembly().GetName().Name + " " + Assembly.GetExecutingAssembly().GetName().Version;
        }
        #region Attributes

        /// <summary>
        /// Genrierungssystem, in diesem Fall WelleNex und die Verssion dazu
        /// </summary>
        [XmlAttribute(AttributeName = "GeneratingSystem", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string GeneratingSystem { get; set; }

        /// <summary>
        /// DocumentType GZ für Gutschrift, RE Rechnung, CR für Korektur der Letzten Rechnung
        /// </summary>
        [XmlAttribute(AttributeName = "DocumentType", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string DocumentType { get; set; }

        /// <summary>
        /// InvoiceCurrency, WelleNex wird nur klassischer Weise die Euro verwedunt
        /// </summary>
        [XmlAttribute(AttributeName = "InvoiceCurrency", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string InvoiceCurrency { get; set; }

        /// <summary>
        /// doumentTitle kann frei gewählt werden, solte am besten pro Firma von derfinieren sein
        /// </summary>
        [XmlAttribute(AttributeName = "DocumentTitle", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string DocumentTitle { get; set; }

        /// <summary>
        /// Language legt fest welches Sprache beim ausgeben verwenden werden
        /// </summary>
        [XmlAttribute(AttributeName = "Language", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Language { get; set; }

        #endregion

        #region Elements

        /// <summary>
        /// 12.6 InvoiceNumber: Rechnungsnummer ist Pflichtfeld
        /// </summary>
        [XmlElement(ElementName = "InvoiceNumber", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// 12.7 InvoiceDate: Rechnungsdatum ist ein Pflichtfeld
        /// </summary>
        [XmlElement(ElementName = "InvoiceDate", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime? InvoiceDate { get; set; }

        /// <summary>
        /// 12.8 Delivery: Lieferdatum ist kein Pflichtfeld
        /// </summary>
        [XmlElement(ElementName = "Delivery", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EDelivery Delivery { get; set; }

        // Alles zu Absender

        /// <summary>
        /// 12.1 Biller: Rechnungssteller ist Pflichtfeld
        /// </summary>
        [XmlElement(ElementName = "Biller", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EBiller Biller { get; set; }

        /// <summary>
        /// 12.3 InvoiceRecipient: Rechnungsempfänger
        /// </summary>
        [XmlElement(ElementName = "InvoiceRecipient", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EInvoiceRecipient InvoiceRecipient { get; set; }

        /// <summary>
        /// 12.10 Details: Rechnungsdetails
        /// </summary>
        [XmlElement(ElementName = "Details", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EDetails Details { get; set; }

        /// <summary>
        /// 12.13 Tax: Steuerdetails sind Optional
        /// </summary>
        [XmlElement(ElementName = "Tax", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ETax Tax { get; set; }

        /// <summary>
        /// 12.14 TotalGrossAmount: Rechnungsbetrag ist Pflichtfeld
        /// </summary>
        [XmlElement(ElementName = "TotalGrossAmount", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal TotalGrossAmount { get; set; }

        /// <summary>
        /// 12.17 PaymentMethod: Zahlungsmodalität
        /// </summary>
        [XmlElement(ElementName = "PaymentMethod", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EPaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// 12.18 PaymentConditions: Zahlungskonditionen
        /// </summary>
        [XmlElement(ElementName = "PaymentConditions", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EPaymentConditions PaymentConditions { get; set; }


        #endregion

        public Boolean ShouldSerializeGeneratingSystem()
        {
            return !string.IsNullOrWhiteSpace(this.GeneratingSystem);
        }
        public Boolean ShouldSerializeDocumentType()
        {
            return !string.IsNullOrWhiteSpace(this.DocumentType);
        }
        public Boolean ShouldSerializeInvoiceCurrency()
        {
            return !string.IsNullOrWhiteSpace(this.InvoiceCurrency);
        }
        public Boolean ShouldSerializeDocumentTitle()
        {
            return !string.IsNullOrWhiteSpace(this.DocumentTitle);
        }
        public Boolean ShouldSerializeLanguage()
        {
            return !string.IsNullOrWhiteSpace(this.Language);
        }
        public Boolean ShouldSerializeInvoiceNumber()
        {
            return !string.IsNullOrWhiteSpace(this.InvoiceNumber);
        }
        public Boolean ShouldSerializeInvoiceDate()
        {
            return this.InvoiceDate.HasValue;
        }
        public Boolean ShouldSerializeDelivery()
        {
            return !(this.Delivery == null);
        }
        public Boolean ShouldSerializeBiller()
        {
            return !(this.Biller == null);
        }

        public bool ShouldSerializeInvoiceRecipient()
        {
            return !(this.InvoiceRecipient == null);
        }

        public bool ShouldSerializeDetails()
        {
            return !(this.Details == null);
        }

        public bool ShouldSerializeTax()
        {
            return !(this.Tax == null);
        }

        public Boolean ShouldSerializePaymentMethod()
        {
            return !(this.PaymentMethod == null);
        }

        public Boolean ShouldSerializePaymentConditions()
        {
            return !(this.PaymentConditions == null);
        }
    }
    #endregion

    #region Delivery
    /// <summary>
    /// Ein unterPunkt der Rechnung 12.8 Delivery
    /// </summary>
    [Serializable]
    public class EDelivery
    {
        /// <summary>
        /// 12.9 Date
        /// </summary>
        [XmlElement(ElementName = "Date", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Derzeit wird nur die Addresse des Kunden angebeben wird
        /// </summary>
        [XmlElement(ElementName = "Address", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EAddress Address { get; set; }

        /// <summary>
        /// Wird im XML dile Element Date angegeben wird
        /// </summary>
        public Boolean ShouldSerializeDate()
        {
            return Date.HasValue;
        }
        /// <summary>
        /// Wird im XML dile Element Addresse angegeben wird
        /// </summary>
        public Boolean ShouldSerializeAddress()
        {
            return !(Address == null);
        }

    }

    #endregion

    #region Biller

    /// <summary>
    /// Ein unterPunkt der Rechnung 12.1
    /// </summary>
    [Serializable]
    public class EBiller
    {
        public EBiller()
        {
            this.VATIdentificationNumber = "ATU00000000";
        }

        /// <summary>
        /// 12.2 VATIdentificationNumber
        /// </summary>
        [XmlElement(ElementName = "VATIdentificationNumber", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string VATIdentificationNumber { get; set; }

        /// <summary>
        /// Die Kundennummer muss der Kunde wissen was er bei seiner Banking managment einstellen muss
        /// </summary>
        [XmlElement(ElementName = "InvoiceRecipientsBillerID", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string InvoiceRecipientsBillerID { get; set; }

        /// <summary>
        /// Derzeit sind die Addresse (Name, Straße, Ort, Land usw. für den Absender wichtig)
        /// </summary>
        [XmlElement(ElementName = "Address", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EAddress Address { get; set; }

        /// <summary>
        /// Wird im XML dile Element UID angegeben wird
        /// </summary>
        public Boolean ShouldSerializeVATIdentificationNumber()
        {
            return !string.IsNullOrWhiteSpace(this.VATIdentificationNumber);
        }

        /// <summary>
        /// Wird im XML die Elemente Kundennummer angegeben wird
        /// </summary>
        public Boolean ShouldSerializeInvoiceRecipientsBillerID()
        {
            return !string.IsNullOrWhiteSpace(this.InvoiceRecipientsBillerID);
        }

        /// <summary>
        /// Wird im XML das element Addresse angegeben wird
        /// </summary>
        public Boolean ShouldSerializeAddress()
        {
            return !(this.Address == null);
        }

    }
    #endregion

    #region Address

    /// <summary>
    /// Ein unterPunkt der Rechnung 12.4 Address ist eine Gruppe von alleremenlen wo Name, Straße, Ort, Land usw.. Angegeben werden
    /// Eine eine Genrische Methode die als Eintag aller Adrssen Info Wichtig sind
    /// </summary>
    [Serializable]
    public class EAddress
    {

        /// <summary>
        /// 12.5 Salutation
        /// </summary>
        [XmlElement(ElementName = "Salutation", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Salutation { get; set; }

        /// <summary>
        /// 12.6 Name: ist ein Pflichtfeld, Müssen einer Länge von 1 bis 120 Zeiechen habe
        /// </summary>
        [XmlElement(ElementName = "Name", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Name { get; set; }

        /// <summary>
        /// 12.7 Street: ist ein Pflichtfeld, Müssen einer Länge von 1 bis 50 Zeiechen habe
        /// </summary>
        [XmlElement(ElementName = "Street", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Street { get; set; }

        /// <summary>
        /// 12.8 Town: ist ein Pflichtfeld, Müssen einer Länge von 1 bis 50 Zeiechen habe
        /// </summary>
        [XmlElement(ElementName = "Town", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Town { get; set; }

        /// <summary>
        /// Egal wo muss die PLZ stehen
        /// </summary>
        [XmlElement(ElementName = "ZIP", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string ZIP { get; set; }

        /// <summary>
        /// 12.9 Country: ist ein Pflichtfeld, Kommt liste mit ISO 3166-1 gültigen Ländernamen wo CountryCode angegebne werden soll und das Country ist der Text
        /// </summary>
        [XmlElement(ElementName = "Country", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ECountry Country { get; set; }

        /// <summary>
        /// 12.10 Phone: darf 3 - 35 Zeiechen lang sein
        /// </summary>
        [XmlElement(ElementName = "Phone", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Phone { get; set; }

        /// <summary>
        /// 12.11 Email: darf Maximal 50 Zeiechen lang sein
        /// </summary>
        [XmlElement(ElementName = "Email", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Email { get; set; }

        /// <summary>
        /// 12.12 Contact: darf Maximal 35 Zeiechen lang sein
        /// </summary>
        [XmlElement(ElementName = "Contact", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Contact { get; set; }

        /// <summary>
        /// Wird im XML das element Salutation angegeben wird
        /// </summary>
        public Boolean ShouldSerializeSalutation()
        {
            return !string.IsNullOrWhiteSpace(this.Salutation);
        }
        /// <summary>
        /// Wird im XML das element NAme angegeben wird
        /// </summary>
        public Boolean ShouldSerializeName()
        {
            return !string.IsNullOrWhiteSpace(this.Name);
        }
        /// <summary>
        /// Wird im XML das element Straße angegeben wird
        /// </summary>
        public Boolean ShouldSerializeStreet()
        {
            return !string.IsNullOrWhiteSpace(this.Street);
        }

        /// <summary>
        /// Wird im XML das element Ort angegeben wird
        /// </summary>
        public Boolean ShouldSerializeTown()
        {
            return !string.IsNullOrWhiteSpace(this.Town);
        }
        /// <summary>
        /// Wird im XML das element PLZ angegeben wird
        /// </summary>
        public Boolean ShouldSerializeZIP()
        {
            return !string.IsNullOrWhiteSpace(this.ZIP);
        }
        /// <summary>
        /// Wird im XML das element Country angegeben wird
        /// </summary>
        public Boolean ShouldSerializeCountry()
        {
            return !(this.Country == null);
        }

        /// <summary>
        /// Wird im XML das element Telefon angegeben wird
        /// </summary>
        public Boolean ShouldSerializePhone()
        {
            return !string.IsNullOrWhiteSpace(this.Phone);
        }
        /// <summary>
        /// Wird im XML das element email angegeben wird
        /// </summary>
        public Boolean ShouldSerializeEmail()
        {
            return !string.IsNullOrWhiteSpace(this.Email);
        }
        /// <summary>
        /// Wird im XML das element contact angegeben wird
        /// </summary>
        public Boolean ShouldSerializeContact()
        {
            return !string.IsNullOrWhiteSpace(this.Contact);
        }

    }
    #endregion

    #region Country

    /// <summary>
    /// Ein unterPunkt der Rechnung 12.4.9 Country
    /// Jedes Land hat CountryCode und Country
    /// https://de.wikipedia.org/wiki/ISO-3166-1-Kodierliste
    /// </summary>
    [Serializable]
    public class ECountry
    {
        /// <summary>
        /// Andere Naming ist XML attribut
        /// CountryCode
        /// </summary>
        [XmlAttribute(AttributeName = "CountryCode", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string CountryCode { get; set; }

        // Text zwichen sdem öffnenden und Schliessendenen Tag nennt sich XMLText.InnerText 
        [XmlText(DataType = "string")]
        public string Country { get; set; }

        /// <summary>
        /// Der CountryCode wird nur as XML geschrieben wenn er nicht leer ist
        /// </summary>
        public Boolean ShouldSerializeCountryCode()
        {
            return !string.IsNullOrWhiteSpace(this.CountryCode);
        }

        /// <summary>
        /// Das Land wird nur as XML geschrieben wenn es nicht NULL ist
        /// </summary>
        public Boolean ShouldSerializeCountry()
        {
            return !string.IsNullOrWhiteSpace(this.Country);
        }
    }

    #endregion

    #region InvoiceRecipient
    /// <summary>
    /// Ein unterPunkt der Rechnung: InvoiceRecipient(Rechnugnsempfänger)
    /// </summary>
    [Serializable]
    public class EInvoiceRecipient
    {
        // Default values festlegen für jedes Model das sich leichter in der View Darstellen lässt
        public EInvoiceRecipient()
        {
            this.VATIdentificationNumber = "ATU00000000";
        }

        /// <summary>
        /// 12.13 VATIdentificationNumber: UID
        /// </summary>
        [XmlElement(ElementName = "VATIdentificationNumber", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string VATIdentificationNumber { get; set; }

        /// <summary>
        /// 12.14 BillersInvoiceRecipientID: Kundennummer
        /// </summary>
        [XmlElement(ElementName = "BillersInvoiceRecipientID", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string BillersInvoiceRecipientID { get; set; }

        /// <summary>
        /// 12.15 OrderReference Aufträge (optional)
        /// </summary>
        [XmlElement(ElementName = "OrderReference", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EOrderReference OrderReference { get; set; }

        /// <summary>
        /// 12.17 Address: Die Kontakt adrese (notwendid für eRechnungViewr)
        /// </summary>
        [XmlElement(ElementName = "Address", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]

        public EAddress Address { get; set; }

        /// <summary>
        /// Wird im XML die Elemente UID angegeben wird
        /// </summary>
        public Boolean ShouldSerializeVATIdentificationNumber()
        {
            return !string.IsNullOrWhiteSpace(this.VATIdentificationNumber);
        }

        /// <summary>
        /// Wird im XML die Elemente Kundennummer angegeben wird
        /// </summary>
        public Boolean ShouldSerializeBillersInvoiceRecipientID()
        {
            return !string.IsNullOrWhiteSpace(this.BillersInvoiceRecipientID);
        }

        /// <summary>
        /// Wird im XML das element Orderreference angegeben wird
        /// </summary>
        public Boolean ShouldSerializeOrderReference()
        {
            return !(this.OrderReference == null);
        }

        /// <summary>
        /// Wird im XML das element Addresse angegeben wird
        /// </summary>
        public Boolean ShouldSerializeAddress()
        {
            return !(this.Address == null);
        }

    }

    #endregion

    #region OrderReference

    /// <summary>
    /// Ein unterPunkt der Rechnung 12.16 OrderReference
    /// </summary>
    [Serializable]
    public class EOrderReference
    {
        /// <summary>
        /// 12.17 OrderID: Auftragsnummer
        /// </summary>
        [XmlElement(ElementName = "OrderID", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string OrderID { get; set; }

        /// <summary>
        /// 12.18 OrderPositionNumber: Positiosnummer der Bestellung des Kunden
        /// </summary>
        [XmlElement(ElementName = "OrderPositionNumber", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string OrderPositionNumber { get; set; }

        /// <summary>
        /// 12.19 ReferenceDate BestelDatum des Kunden
        /// </summary>
        [XmlElement(ElementName = "ReferenceDate", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime? ReferenceDate { get; set; }
        /// <summary>
        /// Wird im XML die Elemente AuftragsNr angegeben wird
        /// </summary>
        public Boolean ShouldSerializeOrderID()
        {
            return !string.IsNullOrWhiteSpace(this.OrderID);
        }

        /// <summary>
        /// Wird im XML die Elemente Bestellnr angegeben wird
        /// </summary>
        public Boolean ShouldSerializeOrderPositionNumber()
        {
            return !string.IsNullOrWhiteSpace(this.OrderPositionNumber);
        }

        /// <summary>
        /// Wird im XML die Elemente Bestelldatum angegeben wird
        /// </summary>
        public Boolean ShouldSerializeReferenceDate()
        {
            return this.ReferenceDate.HasValue;
        }
    }

    #endregion

    #region Details

    /// <summary>
    /// Ein unterPunkt von Rechnung
    /// Details Trägt die angeben die im Jedem Positinsdatensatz als Parameter stehen
    /// </summary>
    [Serializable]
    public class EDetails
    {
        /// <summary>
        /// Erster Titel (Kopffzeile), Optional
        /// 12.20
        /// </summary>
        [XmlElement(ElementName = "HeaderDescription", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string HeaderDescription { get; set; }

        /// <summary>
        /// 12.21 Liste der Items (optional)
        /// </summary>
        [XmlArrayItem(Type = typeof(EListLineItem), ElementName = "ListLineItem", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public List<EListLineItem> ItemList { get; set; }

        /// <summary>
        /// Fußzeile, wird global fürs Dokument angewendet
        /// 12.26
        /// </summary>
        [XmlElement(ElementName = "FooterDescription", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string FooterDescription { get; set; }

        /// <summary>
        /// Die kopfzeile wird nur im XML eingefügt wen in den Kopftext entsprechende einegaben gemacht worden sind
        /// </summary>
        public Boolean ShouldSerializeHeaderDescription()
        {
            return !string.IsNullOrWhiteSpace(this.HeaderDescription);
        }

        /// <summary>
        /// Die Itemlist, wird nur abgearbeitet wen eine liste mit Einträgen vorhanden ist (Normaler Ablauf)
        /// </summary>
        public Boolean ShouldSerializeItemList()
        {
            return (ItemList != null && ItemList.Count > 0);
        }

        /// <summary>
        /// Die Fußzeile wird nur im XML eingefügt wen in den Fußtext entsprechende einegaben gemacht worden sind
        /// </summary>
        public Boolean ShouldSerializeFooterDescription()
        {
            return !string.IsNullOrWhiteSpace(this.FooterDescription);
        }
    }
    #endregion

    #region DetailListLineItem

    /// <summary>
    /// Ein unterPunkt der Items (12.24.1)
    /// Eine Positionzeile eines Artikels, jeder Artikel bekomt seinen eigenen Datensatz
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ListLineItem", Namespace = "http://www.ebinterface.at/schema/4p0/")]
    public class EListLineItem
    {
        /// <summary>
        /// 12.24.2 Description: Produkt und Leistungsbezeichung (Bezeichnung des Artikel oder der Leistung, 1 - 4000 Zeichen lang)
        /// </summary>
        [XmlElement(ElementName = "Description", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string Description { get; set; }

        /// <summary>
        /// 12.24.6 Quantity: Menge (verrechnete Menge des Artikels bzw. der Leistung)
        /// </summary>
        [XmlElement(ElementName = "Quantity", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EQuantity Quantity { get; set; }

        /// <summary>
        /// 12.24.3 UnitPrice: Preis des einzelnen Artikels oder der Leistung
        /// </summary>
        [XmlElement(ElementName = "UnitPrice", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// 12.24.5 TaxRate: Steuersatz des Artikels oder der Leistung Positiver Decimalnumber
        /// </summary>
        [XmlElement(ElementName = "TaxRate", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal TaxRate { get; set; }

        /// <summary>
        /// 12.24.7 DiscountFlag: Preisnachlassflag (Flag, wenn in ReductionAndSurchargeListLineItemDetails ein Preisnachlass (reduction) ausgewiesen wird) 
        /// </summary>
        [XmlElement(ElementName = "DiscountFlag", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        public bool DiscountFlag { get; set; }

        /// <summary>
        /// 12.24.8 ReductionAndSurchargeListLineItemDetails ( Preisnachlass/Zuschlag für diesen Datensatz nicht das gesamte Dokument)
        /// </summary>
        [XmlArrayItem(Type = typeof(EReduction), ElementName = "ReductionListLineItem", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public List<EReduction> ReductionAndSurchargeListLineItemDetails { get; set; }

        /// <summary>
        /// 12.24.14 InvoiceRecipientsOrderReference: Auftragsdetails
        /// </summary>
        [XmlElement(ElementName = "InvoiceRecipientsOrderReference", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public EOrderReference InvoiceRecipientsOrderReference { get; set; }

        /// <summary>
        /// 12.24.9 LineItemAmount: Betrag der Position
        /// </summary>
        [XmlElement(ElementName = "LineItemAmount", Namespace = "http://www.ebinterface.at/schema/4p0/", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "decimal")]
        public decimal LineItemAmount { get; set; }

        /// <summary>
        /// Wird im XML das element Beschreibung angegeben wird
        /// </summary>
        public Boolean ShouldSerializeDescription()
        {
            return !string.IsNullOrWhiteSpace(this.Description);
        }

        /// <summary>
        /// Wird im XML das element Mengenangabe angegeben wird
        /// </summary>
        public Boolean ShouldSerializeQuantity()
        {
            return !(this.Quantity == null);
        }
        /// <summary>
        /// Wird im XML das element Rabatt angegeben wird
        /// </summary>
        public Boolean ShouldSerializeDiscountFlag()
        {
            if (this.ReductionAndSurchargeListLineItemDetails != null)
            {
                this.DiscountFlag = true;
            }
            return !(this.ReductionAndSurchargeListLineItemDetails == null);
        }
        /// <summary>
        /// Prüft ob Reduction vorhanden ist
        /// </summary>
        public Boolean ShouldSerializeReductionAndSurchargeListLineItemDetails()
        {
            // Wird im XML dile Element Preisnachlass angegeben wird
            return !(this.ReductionAndSurchargeListLineItemDetails == null);
        }

        /// <summary>
        /// Wird im XML das element Zusätzliche Informationn zu dem Artikel angegeben wird 
        /// </summary>
        public Boolean ShouldSerializeInvoiceRecipientsOrderReference()
        {
            return !(this.InvoiceRecipientsOrderReference == null);
        }
    }



    #endregion
}
