using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Criteria used for searching for <see cref="Contact"/> instances.
    /// </summary>
    public class ContactSearchCriteria : XmlConvertableBase
    {
        #region Embedded Types

        /// <summary>
        /// The StatusSeachType constant name differs from its element name "statusSearchType"; the
        /// element name is what appears in the XML.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "contactSearchCriteria";
            public const string ContactType = "contactType";
            public const string RepairFacilityID = "repairFacilityID";
            public const string LastName = "lastName";
            public const string FirstName = "firstName";
            public const string PhoneNumber = "phoneNumber";
            public const string Company = "company";
            public const string StatusSeachType = "statusSearchType";
            public const string CreateBeginDate = "createBeginDate";
            public const string CreateEndDate = "createEndDate";
        }

        #endregion

        #region Fields

        /// <summary>
        /// Null means no filter on contact type.
        /// </summary>
        private ContactType? _contactType = null;

        private int? _repairFacilityID = null;
        private string _lastName = null;
        private string _firstName = null;
        private string _phoneNumber = null;
        private string _companyName = null;

        /// <summary>
        /// Visible is the default status filter when none is set.
        /// </summary>
        private ContactStatusSearchType _statusSearchType = ContactStatusSearchType.Visible;

        private DateTime? _createBeginDate;
        private DateTime? _createEndDate;
        
        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactSearchCriteria"/> class.
        /// </summary>
        public ContactSearchCriteria()
        {
        }

        /// <summary>
        /// For derived criteria fixed to one contact type.
        /// </summary>
        protected ContactSearchCriteria(ContactType contactType)
        {
            this.ContactType = contactType;
        }

        #endregion

        #region Properties

        public ContactType? ContactType
        {
            get { return _contactType; }
            set { _contactType = value; }
        }

        /// <summary>
        /// Gets or sets the repair facility ID.
        /// </summary>
        /// <value>The repair facility ID.</value>
        /// <remarks>
        /// This is to combine criteria as to exclude results that don't match the id. This value is not a criteria in of itself, but is
        /// explicitly stated as a different search method.
        /// </remarks>
        public int? RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set 
            {
                // Validation runs on the raw value, so the 50-character limit applies before
                // escaping and the stored value may be longer.
                Asserter.AssertIsValidString("LastName", value, 0, 50, true);
                _lastName = StringUtility.GetLikeEscapedString(value); 
            }
        }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                Asserter.AssertIsValidString("FirstName", value, 0, 50, true);
                _firstName = StringUtility.GetLikeEscapedString(value);
            }
        }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        /// <value>The phone number.</value>
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set 
            {
                // Unlike the name fields, the phone number is stored without pattern escaping.
                Asserter.AssertIsValidString("PhoneNumber", value, 0, 16, true);
                _phoneNumber = value; 
            }
        }

        public string CompanyName
        {
            get { return _companyName; }
            set 
            {
                // Checked on the raw value, limit 100, then escaped for pattern matching.
                Asserter.AssertIsValidString("CompanyName", value, 0, 100, true);
                _companyName = StringUtility.GetLikeEscapedString(value);
            }
        }

        public ContactStatusSearchType StatusSearchType
        {
            get { return _statusSearchType; }
            set { _statusSearchType = value; }
        }

        /// <summary>
        /// Gets or sets the create begin date.
        /// </summary>
        /// <value>The create begin date.</value>
        /// <remarks>
        /// This is used to get all contacts that were created on this date or later.
        /// If this value is not set, all contacts created prior to <see cref="CreateEndDate"/> match.
        /// </remarks>
        public DateTime? CreateBeginDate
        {
            get { return _createBeginDate; }
            set { _createBeginDate = value; }
        }

        /// <summary>
        /// Gets or sets the create end date.
        /// </summary>
        /// <value>The create end date.</value>
        /// <remarks>
        /// This is to get all contacts that were created prior to or on this date.
        /// If this value is not set, all contacts created after <see cref="CreateBeginDate"/> match.
        /// </remarks>
        public DateTime? CreateEndDate
        {
            get { return _createEndDate; }
            set { _createEndDate = value; }
        }
        
        #endregion

        #region XmlConvertableBase Implementations

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Assigns the fields directly, so values read from XML skip the length checks and
        /// escaping; the written values are already escaped, and reading them back does not escape
        /// them twice.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            _contactType = XmlUtility.ReadOptionalElementAsEnumName<ContactType>(xmlReader, XmlTag.ContactType);
            _repairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _lastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LastName);
            _firstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FirstName);
            _phoneNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PhoneNumber);
            _companyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Company);
            // The status element is required and read in this position; the readers follow the
            // same element order WriteXml uses.
            _statusSearchType = XmlUtility.ReadRequiredElementAsEnumName<ContactStatusSearchType>(xmlReader, XmlTag.StatusSeachType);

            
            _createBeginDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreateBeginDate);
            _createEndDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreateEndDate);
        }

        /// <summary>
        /// Writes the stored, already escaped name values.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ContactType, this.ContactType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastName, this.LastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FirstName, this.FirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PhoneNumber, this.PhoneNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Company, this.CompanyName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.StatusSeachType, this.StatusSearchType);
            // Unspecified mode writes the date without time-zone conversion.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreateBeginDate, this.CreateBeginDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreateEndDate, this.CreateEndDate, XmlDateTimeSerializationMode.Unspecified);
        }

        #endregion
    }
}
