using System.Xml;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// QuickBooks Company object.
    /// </summary>
    public class QuickBooksCompany : QuickBooksEntityBase
    {
        #region Member Variables
        /// <summary>
        /// Holds the company record's fields; phone, fax and email are clipped to length limits
        /// whenever they are set.
        /// </summary>
        private string _companyName;
        private string _legalCompanyName;
        private bool _isSampleCompany;
        /// <summary>
        /// Address fields start as empty instances so the read and write calls below never meet a
        /// null, unless a caller assigns one.
        /// </summary>
        private Address _address = new Address();
        private Address _legalAddress = new Address();
        private Address _addressForCustomer = new Address();
        private string _phone;
        private string _fax;
        private string _email;
        #endregion

        #region Constructor and Dtors
        /// <summary>
        /// Default ctor
        /// </summary>
        public QuickBooksCompany()
        {
            // Passed to the base class as the message prefix for this entity.
            MessagePrefix = "Company";
        }
        #endregion

        #region Properties

        /// <summary>
        /// Indicates whether this is the QuickBooks sample company
        /// </summary>
        public bool IsSampleCompany
        {
            get { return _isSampleCompany; }
            set { _isSampleCompany = value; }
        }

        /// <summary>
        /// The company name
        /// </summary>
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        /// <summary>
        /// The legal company name
        /// </summary>
        public string LegalCompanyName
        {
            get { return _legalCompanyName; }
            set { _legalCompanyName = value; }
        }

        /// <summary>
        /// The company address
        /// </summary>
        public Address Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// The company legal address
        /// </summary>
        public Address LegalAddress
        {
            get { return _legalAddress; }
            set { _legalAddress = value; }
        }

        /// <summary>
        /// The company address for the customer
        /// </summary>
        public Address AddressForCustomer
        {
            get { return _addressForCustomer; }
            set { _addressForCustomer = value; }
        }

        /// <summary>
        /// The main phone number for the company
        /// </summary>
        public string Phone
        {
            get { return _phone; }
            // Clipping happens in the setter, so a value read from XML is already cut to 51
            // characters before it is written back out.
            set { _phone = Utility.TruncateString(value, 51); }
        }

        /// <summary>
        /// The main fax number for the company
        /// </summary>
        public string Fax
        {
            get { return _fax; }
            set { _fax = Utility.TruncateString(value, 51); }
        }

        /// <summary>
        /// The main email address for the company
        /// </summary>
        public string Email
        {
            get { return _email; }
            // The email limit is 1023 characters, much wider than the 51 allowed for phone and
            // fax.
            set { _email = Utility.TruncateString(value, 1023); }
        }
 
        #endregion

        #region Overriden Methods as per the Interface Specification

        /// <summary>
        /// Deserialize the data in the rooted XML element structure passed in to this object's properties
        /// </summary>
        public override void DeserializeQBPayload(XmlElement rootElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
            // Every field is read, whatever the version or edition; only the address readers are
            // handed the version and edition flag.
            IsSampleCompany = Utility.TextToBoolean(Utility.ReadQBXmlNode(rootElement, "IsSampleCompany"));
            CompanyName = Utility.ReadQBXmlNode(rootElement, "CompanyName");
            LegalCompanyName = Utility.ReadQBXmlNode(rootElement, "LegalCompanyName");
            // The address objects are filled in place, not replaced, so any values that ReadXml
            // leaves untouched stay on the object.
            Address.ReadXml(rootElement, "Address", qbXmlVersion, isOnlineEdition);
            LegalAddress.ReadXml(rootElement, "LegalAddress", qbXmlVersion, isOnlineEdition);
            AddressForCustomer.ReadXml(rootElement, "CompanyAddressForCustomer", qbXmlVersion, isOnlineEdition);
            Phone = Utility.ReadQBXmlNode(rootElement, "Phone");
            Fax = Utility.ReadQBXmlNode(rootElement, "Fax");
            Email = Utility.ReadQBXmlNode(rootElement, "Email"); 
        }

        /// <summary>
        /// Serialize the properties in this object to a subtree that is to be added to the existing request structure (doc + request).
        /// </summary>
        public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
            // The flag is written as the literal lowercase text "true" or "false", not through
            // bool.ToString, which would give "True".
            Utility.WriteQBXmlNode(doc, request, "IsSampleCompany", IsSampleCompany ? "true" : "false");
            Utility.WriteQBXmlNode(doc, request, "CompanyName", CompanyName);
            Utility.WriteQBXmlNode(doc, request, "LegalCompanyName", LegalCompanyName); 
            // Elements are written in the same order they are read; the element name for the
            // customer-facing address is "CompanyAddressForCustomer", not the property name.
            Address.WriteXml(doc, request, "Address", qbXmlVersion, isOnlineEdition);
            LegalAddress.WriteXml(doc, request, "LegalAddress", qbXmlVersion, isOnlineEdition);
            AddressForCustomer.WriteXml(doc, request, "CompanyAddressForCustomer", qbXmlVersion, isOnlineEdition);
            Utility.WriteQBXmlNode(doc, request, "Phone", Phone);
            Utility.WriteQBXmlNode(doc, request, "Fax", Fax);
            Utility.WriteQBXmlNode(doc, request, "Email", Email); 
        }
        #endregion
    }
}
