// Data and event types of the customer save service (pip-customer) that CustomerSaveService,
// its adapter and CustomerConverter use and that were not in the tree; written from those
// callers in the form wsdl.exe gives them.
namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerSavePIP {
    using FENSALIX.Common.DomainObjects.AdpDms.Proxies;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Holds the credentials for customer save calls. XmlType puts the type in the pip-customer
    /// schema namespace, while the unqualified form writes the username and password child elements
    /// without a namespace.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class authenticationToken {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string username { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string password { get; set; }
    }

    /// <summary>
    /// Carries one password element, serialized in the same unqualified form as the password in
    /// authenticationToken.
    /// </summary>
    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class updatePassword {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string password { get; set; }
    }

    /// <summary>
    /// The XmlInclude attributes tell XmlSerializer about the derived result types, so it can write
    /// and read them wherever a member or parameter is typed as this abstract class, marking the
    /// concrete type with xsi:type. A new derived result needs its own XmlInclude here; without
    /// one, XmlSerializer throws when it meets that type.
    /// </summary>
    [XmlInclude(typeof(customerSaveResult))]
    [XmlInclude(typeof(customerNumberResult))]
    [XmlInclude(typeof(customerReadResult))]
    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public abstract class abstractCustomerResult {
        /// <summary>
        /// The code and message elements are inherited by each derived result, so a caller can
        /// check the outcome through the base type without knowing which operation produced it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public resultCode code { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string message { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class customerReadResult : abstractCustomerResult {
        /// <summary>
        /// Null when the answer has no customerParty element; XmlSerializer also leaves out a null
        /// reference on write.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public customerParty customerParty { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class customerParty {
        /// <summary>
        /// Null members of this class are left out when written, so a partial party writes only the
        /// elements it has.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public partyId id { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public customerPartyName name1 { get; set; }
        /// <summary>
        /// name1 and name2 share one type, so both elements carry the same child elements and
        /// nameType attribute.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public customerPartyName name2 { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public addressBase address { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public contactInfo contactInfo { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public arStatus arStatus { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public salesStatus salesStatus { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class partyId {
        /// <summary>
        /// XmlText makes the ID the element's own text, for example an id element whose content is
        /// the number, with no child element beneath it.
        /// </summary>
        [XmlText] public string value { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class customerPartyName {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string fullName { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string companyName { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string title { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string firstName { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string middleName { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string lastName { get; set; }
        /// <summary>
        /// This attribute is written only when nameTypeSpecified is true. On read, the serializer
        /// sets that flag to true when the attribute is present.
        /// </summary>
        [XmlAttribute] public nameType nameType { get; set; }
        /// <summary>
        /// Follows the XmlSerializer Specified pattern: leaving this false drops nameType from the
        /// output whatever its value.
        /// </summary>
        [XmlIgnore] public bool nameTypeSpecified { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class addressBase {
        /// <summary>
        /// Each array item is written as its own addressLine element with no wrapping element, in
        /// array order.
        /// </summary>
        [XmlElement("addressLine", Form=XmlSchemaForm.Unqualified)] public string[] addressLine { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string city { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string county { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string stateOrProvince { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string postalCode { get; set; }
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string country { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class contactInfo {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public telephoneNumber mainTelephoneNumber { get; set; }
        /// <summary>
        /// telephoneNumber, fax and email are written as repeated sibling elements with no wrapper,
        /// the same way as addressLine. mainTelephoneNumber is a separate single element.
        /// </summary>
        [XmlElement("telephoneNumber", Form=XmlSchemaForm.Unqualified)] public telephoneNumber[] telephoneNumber { get; set; }
        [XmlElement("fax", Form=XmlSchemaForm.Unqualified)] public fax[] fax { get; set; }
        [XmlElement("email", Form=XmlSchemaForm.Unqualified)] public email[] email { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class telephoneNumber {
        /// <summary>
        /// desc is written only when descSpecified is true, as with nameType.
        /// </summary>
        [XmlAttribute] public telephoneNumberDesc desc { get; set; }
        [XmlIgnore] public bool descSpecified { get; set; }
        /// <summary>
        /// Has no Specified partner, so the attribute is always written, including when it is
        /// false.
        /// </summary>
        [XmlAttribute] public bool main { get; set; }
        /// <summary>
        /// Left out when null.
        /// </summary>
        [XmlAttribute] public string exten { get; set; }
        [XmlText] public string value { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class fax {
        [XmlAttribute] public faxDesc desc { get; set; }
        [XmlIgnore] public bool descSpecified { get; set; }
        [XmlText] public string value { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class email {
        [XmlAttribute] public emailDesc desc { get; set; }
        [XmlIgnore] public bool descSpecified { get; set; }
        [XmlText] public string value { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class arStatus {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string status { get; set; }
    }

    [XmlType(Namespace="http://www.dmotorworks.com/pip-customer")]
    public class salesStatus {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string prospect { get; set; }
    }

    /// <summary>
    /// The type argument gives the Result type of the insert call. Because the constructor is
    /// internal, only code in this assembly creates these arguments. It passes the raw results
    /// array, any exception, the cancel flag and the caller's state on to the base class.
    /// </summary>
    public class insertCompletedEventArgs : AsyncResultEventArgs<customerSaveResult> {
        internal insertCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    /// <summary>
    /// Same shape for read, whose result is a customerReadResult.
    /// </summary>
    public class readCompletedEventArgs : AsyncResultEventArgs<customerReadResult> {
        internal readCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    public class updateCompletedEventArgs : AsyncResultEventArgs<customerSaveResult> {
        internal updateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    /// <summary>
    /// The bulk variants wrap arrays of the single-call result types.
    /// </summary>
    public class readBulkCompletedEventArgs : AsyncResultEventArgs<customerReadResult[]> {
        internal readBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    public class insertBulkCompletedEventArgs : AsyncResultEventArgs<customerSaveResult[]> {
        internal insertBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    public class updateBulkCompletedEventArgs : AsyncResultEventArgs<customerSaveResult[]> {
        internal updateBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    /// <summary>
    /// Carries a customerNumberResult, which is one of the derived types listed by XmlInclude on
    /// abstractCustomerResult.
    /// </summary>
    public class getCustomerNumberCompletedEventArgs : AsyncResultEventArgs<customerNumberResult> {
        internal getCustomerNumberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    public class getCustomerNumberBulkCompletedEventArgs : AsyncResultEventArgs<customerNumberResult[]> {
        internal getCustomerNumberBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
