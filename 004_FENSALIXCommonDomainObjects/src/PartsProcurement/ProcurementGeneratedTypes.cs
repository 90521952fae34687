// Types of the parts procurement service contract that the proxy (Procurement.cs) and the
// xsd classes beside it use and that were not in the tree: written from their callers, in the
// form wsdl.exe/xsd.exe give them (enums, the purchase order document, the WS-Security header
// and the completed-event types of the async calls).
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    /// <summary>
    /// XmlSerializer writes these members by name and matches them case-sensitively on read. For
    /// example "OEMdiscounted" must keep its lowercase "d", and unknown text fails deserialization.
    /// </summary>
    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum PartTypeCode
    {
        OEM, OEMPartial, OEMdiscounted, OptionalOEMBlemished, OptionalOEMOverrun, Recycled, Aftermarket,
        ReManufactured, Reconditioned, ReCored, ReChrome, Existing, Glass, OEMGlass, NewNonOEMGlass, Sublet, Other,
    }

    /// <summary>
    /// The default member, Left, is what an unset SideTypeCode field serializes as.
    /// </summary>
    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum SideTypeCode { Left, Right, Both, NotApplicable }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum LocationTypeCode { Front, Rear, Center, NotApplicable }

    /// <summary>
    /// This enum is in the common namespace, while quote and PO statuses below use their own
    /// namespaces. The XmlType namespace decides which schema type each one maps to.
    /// </summary>
    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum ProcessingStatus { Pending, Processing, Completed, Failed }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/quote")]
    public enum QuoteStatus { Requested, Responded, Accepted, Rejected, Cancelled }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/po")]
    public enum POStatus { Submitted, Accepted, Rejected, Cancelled, Shipped }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum DeliveryMethodType { Delivery, PickUp, Shipping }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum PartAvailability { Available, NotAvailable, BackOrdered }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum ChargeTypeCode { Freight, Core, Tax, Other }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum ImageTypeCode { Thumbnail, Large }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum PhoneTypes { Business, Home, Mobile, Fax }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum ShippingLocationType { RepairFacility, Supplier, Other }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum ClientType { RF, Supplier, Insurer }

    /// <summary>
    /// Upper-case member names, so the wire text is "SUCCESS" or "FAILURE".
    /// </summary>
    [XmlType(Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
    public enum ResponseType { SUCCESS, FAILURE }

    [XmlType(Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
    public enum SEVERITY { ERROR, WARNING, INFO }

    /// <summary>
    /// ERROR appears both here and in SEVERITY. These are separate types, so the same text reads
    /// into whichever enum the field declares.
    /// </summary>
    [XmlType(Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
    public enum TracingLevel { OFF, ERROR, INFO, DEBUG }

    [XmlType(Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
    public enum UserType { Buyer, Seller }

    /// <summary>
    /// Declared in the invoice namespace, unlike the other enums.
    /// </summary>
    [XmlType(Namespace = "http://services.partsportal.example/procurement/invoice")]
    public enum TransactionType { Invoice, Credit }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum OrderProcessingChannelType { Electronic, Phone, Fax }

    [XmlType(Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
    public enum ProcurementRequestType { Quote, PurchaseOrder, Invoice }

    [XmlType(Namespace = "http://services.partsportal.example/procurement/common")]
    public enum ShippingMethod { Delivery, PickUp, Courier, Freight }

    /// <summary>
    /// The purchase order document sent with a new purchase order request.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://services.partsportal.example/procurement/po")]
    public class PurchaseOrder
    {
        public long quoteId { get; set; }
        /// <summary>
        /// XmlIgnore keeps this flag off the wire. XmlSerializer writes quoteId only when
        /// quoteIdSpecified is true, and sets the flag when the element is read. For example,
        /// quoteId = 42 with the flag left false sends no quoteId at all.
        /// </summary>
        [XmlIgnore] public bool quoteIdSpecified { get; set; }
        public string poExternalId { get; set; }
        public string supplierQuoteNumber { get; set; }
        public string claimNumber { get; set; }
        public string repairOrderNumber { get; set; }
        /// <summary>
        /// Without documentStatusSpecified set, no status is written. An unset value would
        /// otherwise be Submitted, the first member.
        /// </summary>
        public POStatus documentStatus { get; set; }
        [XmlIgnore] public bool documentStatusSpecified { get; set; }
        public string documentName { get; set; }
        public EstimateDetails estimateDetails { get; set; }
        public InsuranceCompany insuranceCompany { get; set; }
        public RepairFacility repairFacilityLocation { get; set; }
        public SupplierRelationship supplierLocation { get; set; }
        public ShippingLocation shipToLocation { get; set; }
        public Vehicle vehicleInfo { get; set; }
        /// <summary>
        /// requiredDeliveryDate and expectedDeliveryDate follow the same Specified rule. A DateTime
        /// left at its default is only sent if its flag is true.
        /// </summary>
        public DateTime requiredDeliveryDate { get; set; }
        [XmlIgnore] public bool requiredDeliveryDateSpecified { get; set; }
        public DateTime expectedDeliveryDate { get; set; }
        [XmlIgnore] public bool expectedDeliveryDateSpecified { get; set; }
        public string comments { get; set; }
        /// <summary>
        /// Written as a lineItems element with one lineItem child per entry. IsNullable = false
        /// means null entries produce no xsi:nil element.
        /// </summary>
        [XmlArrayItem("lineItem", IsNullable = false)]
        public PurchaseOrderLineItem[] lineItems { get; set; }
    }

    /// <summary>
    /// Text content of a WS-Security token element.
    /// </summary>
    [XmlType(Namespace = SecuritySoapHeader.WsseNamespace)]
    public class AttributedString
    {
        /// <summary>
        /// XmlText makes Value the element's text content, so a token field renders as
        /// &lt;Username&gt;name&lt;/Username&gt; with no inner element.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The user name token of the WS-Security header.
    /// </summary>
    [XmlType(Namespace = SecuritySoapHeader.WsseNamespace)]
    public class UsernameTokenType
    {
        /// <summary>
        /// Both elements take the wsse namespace from the type's XmlType.
        /// </summary>
        public AttributedString Username { get; set; }
        public AttributedString Password { get; set; }
    }

    /// <summary>
    /// WS-Security header carrying the user name and password of an external consumer.
    /// </summary>
    [XmlRoot("Security", Namespace = WsseNamespace)]
    public class SecuritySoapHeader : SoapHeader
    {
        /// <summary>
        /// This must be a const because it is used as an attribute argument, and attribute
        /// arguments must be constant expressions.
        /// </summary>
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves UsernameToken
        /// null, so no token element is written.
        /// </summary>
        public SecuritySoapHeader()
        {
        }

        /// <summary>
        /// Builds the token from the two strings. The password is written as the Password element's
        /// text exactly as passed in.
        /// </summary>
        public SecuritySoapHeader(string userName, string password)
        {
            UsernameToken = new UsernameTokenType
            {
                Username = new AttributedString { Value = userName },
                Password = new AttributedString { Value = password },
            };
        }

        /// <summary>
        /// Typed as object, but the XmlElement maps it to UsernameToken only for a
        /// UsernameTokenType value. Assigning any other type makes serialization throw
        /// InvalidOperationException.
        /// </summary>
        [XmlElement("UsernameToken", typeof(UsernameTokenType))]
        public object UsernameToken { get; set; }
    }

    /// <summary>
    /// Each delegate matches one async proxy call and receives that call's own completed-event args
    /// type.
    /// </summary>
    public delegate void getQuoteStatusCompletedEventHandler(object sender, getQuoteStatusCompletedEventArgs e);
    public delegate void createNewPOCompletedEventHandler(object sender, createNewPOCompletedEventArgs e);
    public delegate void searchPOCompletedEventHandler(object sender, searchPOCompletedEventArgs e);
    public delegate void retryOldPOCompletedEventHandler(object sender, retryOldPOCompletedEventArgs e);
    public delegate void getPOStatusCompletedEventHandler(object sender, getPOStatusCompletedEventArgs e);
    public delegate void createNewRFQuoteCompletedEventHandler(object sender, createNewRFQuoteCompletedEventArgs e);
    public delegate void searchQuoteCompletedEventHandler(object sender, searchQuoteCompletedEventArgs e);
    public delegate void submitDataValidationResultCompletedEventHandler(object sender, submitDataValidationResultCompletedEventArgs e);

    /// <summary>
    /// The same shape as AsyncResultEventArgs, but written out for one result type,
    /// ProcurementResponse.
    /// </summary>
    public class submitDataValidationResultCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal submitDataValidationResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            // Holds the raw result array from the call. Only index 0 is ever read.
            this.results = results;
        }

        public ProcurementResponse Result
        {
            get
            {
                // Throws before the array is touched. A failed call rethrows its error wrapped in
                // TargetInvocationException, and a cancelled call throws
                // InvalidOperationException.
                this.RaiseExceptionIfNecessary();
                // The cast throws InvalidCastException if results[0] is not a ProcurementResponse.
                return (ProcurementResponse)this.results[0];
            }
        }
    }
}
