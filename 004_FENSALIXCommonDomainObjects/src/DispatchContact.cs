namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Common.DomainObjects;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Helper class containing the types of dispatch contacts.
    /// </summary>
    public class DispatchContact : XmlVersionConvertableBase
    {
        /// <summary>
        /// Private class containing the tag values for Dispatch Contact.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "dispatchContact";
            public const string ID = "id";
            public const string PrimaryPhone = "primaryPhone";
            public const string SecondaryPhone = "secondaryPhone";
            public const string PrimaryFax = "primaryFax";
            public const string ContactType = "contactType";
            public const string ContactVehicleOwnerType = "contactVehicleOwnerType";
            public const string DisplayName = "displayName";
            public const string IsIndividual = "isIndividual";
            public const string CompanyName = "companyName";
            public const string JobTitle = "jobTitle";
            public const string Email = "email";
            public const string Email2 = "email2";
            public const string Notes = "notes";
            public const string SecondaryPhoneNumbers = "secondaryPhones";
            public const string SecondaryAddresses = "secondaryAddresses";
            public const string CreatedDateTime = "createdDateTime";
            public const string PrintCustomer = "printCustomer";
            public const string CommPreferenceType = "commPreferenceType";
            public const string CommPreferencePhoneIndex = "commPreferencePhoneIndex";
        }

        private string _displayName;
        private string _companyName;
        private string _jobTitle;
        private string _email;
        private string _email2;
        private string _notes;
        private DateTime? _createdDateTime;
        private int _vehicleOwnerTypeId;

        /// <summary>
        /// The secondary phone numbers.
        /// </summary>
        public List<ContactPhone> SecondaryPhoneNumbers = new List<ContactPhone>();

        /// <summary>
        /// The secondary addresses.
        /// </summary>
        public List<ContactAddress> SecondaryAddresses = new List<ContactAddress>();
    
        /// <summary>
        /// Initializes a new instance of the <see cref="DispatchContact"/> class.
        /// </summary>
        public DispatchContact()
        {
            // Contacts start as individuals, so ContactName and ToFullName use the person's name
            // until IsIndividual is cleared.
            this.IsIndividual = true;
            // Name has a private setter and is created here, so it is never null; IsEmpty,
            // ContactName and ReadXml all dereference it without a check.
            this.Name = new ContactName();
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </value>
        public bool IsEmpty
        {
            get
            {
                // An instance counts as empty only when every field below is unset. Type,
                // IsIndividual, VehicleOwnerType, CreatedDateTime, PrintCustomer and the comm
                // preference fields are not checked, so a contact that has only those set still
                // reports empty.
                return !this.ID.HasValue &&
                       this.Name.IsEmpty &&
                       this.PrimaryAddress == null &&
                       this.PrimaryPhone == null &&
                       this.SecondaryPhone == null &&
                       this.PrimaryFax == null &&
                       string.IsNullOrEmpty(this.DisplayName) &&
                       string.IsNullOrEmpty(this.CompanyName) &&
                       string.IsNullOrEmpty(this.JobTitle) &&
                       string.IsNullOrEmpty(this.Email) &&
                       string.IsNullOrEmpty(this.Email2) &&
                       string.IsNullOrEmpty(this.Notes) &&
                       this.SecondaryPhoneNumbers.Count == 0 &&
                       this.SecondaryAddresses.Count == 0;
            }
        }
    
        /// <summary>
        /// Parameterized constructor that takes in the type of contact to be created
        /// </summary>
        /// <param name="type">The type of contact.</param>
        public DispatchContact(ContactType type) : this()
        {
            this.Type = type;
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public long? ID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public ContactName Name
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public ContactType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the vehicle owner. 
        /// </summary>
        /// <value>The type of the vehicle owner.</value>
        public ContactVehicleOwnerType? VehicleOwnerType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the vehicle owner. 
        /// </summary>
        /// <value>The type of the vehicle owner.</value>
        public int VehicleOwnerTypeId
        {
            get { return this._vehicleOwnerTypeId; }
            set
            {
                this._vehicleOwnerTypeId = value;
                // The numeric id and the nullable enum are kept in step only through this setter.
                // Setting VehicleOwnerType directly, or reading it from XML, leaves
                // _vehicleOwnerTypeId unchanged.
                this.VehicleOwnerType = EnumUtility.FromValue<ContactVehicleOwnerType>(this._vehicleOwnerTypeId);
            }
        }
    
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName
        {
            [DebuggerStepThrough]
            get
            {
                return this._displayName;
            }

            set
            {
                // Each text setter trims the value first and then asserts on the trimmed length,
                // so surrounding spaces never count toward the limit. DisplayName allows 0 to 100
                // characters, and the final true argument lets an empty value through.
                string trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("DisplayName", trimmedValue, 0, 100, true);
                this._displayName = trimmedValue;
            }
        }

        /// <summary>
        /// Gets or sets the primary phone.
        /// </summary>
        /// <value>The primary phone.</value>
        public ContactPhone PrimaryPhone
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the secondary phone.
        /// </summary>
        /// <value>The secondary phone.</value>
        public ContactPhone SecondaryPhone
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>The fax.</value>
        public ContactPhone PrimaryFax
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is individual.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is individual; otherwise, <c>false</c>.
        /// </value>
        public bool IsIndividual
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        /// <value>The name of the company.</value>
        public string CompanyName
        {
            [DebuggerStepThrough]
            get
            {
                return this._companyName;
            }

            set
            {
                string trimmedValue = StringUtility.GetTrimmedString(value);
                // Company names are limited to 40 characters after trimming.
                Asserter.AssertIsValidString("CompanyName", trimmedValue, 0, 40, true);
                this._companyName = trimmedValue;
            }
        }
    
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string JobTitle
        {
            [DebuggerStepThrough]
            get
            {
                return this._jobTitle;
            }

            set
            {
                string trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("JobTitle", trimmedValue, 0, 50, true);
                this._jobTitle = trimmedValue;
            }
        }
    
        /// <summary>
        /// Gets or sets the phone email.
        /// </summary>
        /// <value>The phone email.</value>
        public string Email
        {
            [DebuggerStepThrough]
            get
            {
                return this._email;
            }

            set
            {
                string trimmedValue = StringUtility.GetTrimmedString(value);
                // Both email fields share the same 80-character limit after trimming.
                Asserter.AssertIsValidString("Email", trimmedValue, 0, 80, true);
                this._email = trimmedValue;
            }
        }

        /// <summary>
        /// Gets or sets the phone email2.
        /// </summary>
        /// <value>The phone email2.</value>
        public string Email2
        {
            [DebuggerStepThrough]
            get
            {
                return this._email2;
            }

            set
            {
                string trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Email2", trimmedValue, 0, 80, true);
                this._email2 = trimmedValue;
            }
        }

        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        /// <value>The primary address.</value>
        public ContactAddress PrimaryAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        /// <value>The notes.</value>
        public string Notes
        {
            [DebuggerStepThrough]
            get
            {
                return this._notes;
            }

            set
            {
                string trimmedValue = StringUtility.GetTrimmedString(value);
                // Notes may hold up to 1000 characters after trimming, which is far more than the
                // other text fields allow.
                Asserter.AssertIsValidString("Notes", trimmedValue, 0, 1000, true);
                this._notes = trimmedValue;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is customer.
        /// </summary>
        /// <value><c>true</c> if this instance is customer; otherwise, <c>false</c>.</value>
        public bool IsCustomer
        {
            get
            {
                // Any contact type not listed here, such as a carrier or shop contact, is not
                // treated as a customer.
                return this.Type == ContactType.VehicleOwner ||
                        this.Type == ContactType.Insured ||
                        this.Type == ContactType.Other ||
                        this.Type == ContactType.VehicleDriver;
            }
        }

        /// <summary>
        /// Gets the name of the contact.
        /// </summary>
        /// <value>The name of the contact.</value>
        public string ContactName
        {
            get
            {
                // This uses the reversed full name, while ToFullName uses the forward form.
                // Company contacts return CompanyName from both, which may be null.
                return this.IsIndividual ? this.Name.FullNameReverse : this.CompanyName;
            }
        }

        /// <summary>
        /// Gets the XML root tag for writing the entire object.
        /// </summary>
        /// <value>The XML root tag.</value>
        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Gets the XML root tag for writing the entire object.
        /// </summary>
        /// <value>The XML root tag.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override string XmlTagRoot
        {
            [DebuggerStepThrough]
            get
            {
                return XmlTag.Root;
            }
        }
    
        /// <summary>
        /// Gets the timestamp.
        /// </summary>
        public DateTime? CreatedDateTime
        {
            [DebuggerStepThrough]
            get { return this._createdDateTime; }
    
            set { this._createdDateTime = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether we should print a customer copy of this claim's
        /// estimate to include buyout, non-oem, salvage and recycled parts.
        /// </summary>
        public bool? PrintCustomer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the preferred method of communication between the swan and carrier contact
        /// </summary>
        public CommPreferenceType? CommPreferenceType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the index of the phone number to use as the carrier's preference.
        /// </summary>
        /// <value>Integer from 0 to 2 being 0 is Primary, 1 is Secondary and 2 is Fax Phone Numbers</value>
        /// <remarks>This is only valid when <see cref="CommPreferenceType"/> does not require another contact.</remarks>
        public byte? CommPreferencePhoneIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Converts to full name - either company name or first last 
        /// depending on whether the contact is individually or a company.
        /// </summary>
        /// <returns>The full name.</returns>
        public string ToFullName()
        {
            return this.IsIndividual ? this.Name.FullName : this.CompanyName;
        }

        /// <summary>
        /// Reads the contents from the <see cref="XmlReader"/> and populates this instance with them.
        /// </summary>
        /// <param name="xmlReader">The <see cref="XmlReader"/>.</param>
        /// <param name="versionNumber">The version number of the XML being converted to and from.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read strictly in the order WriteXml writes them, so the two methods
            // must change together. An element that is present but out of sequence is not found.
            this.ID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);
            this.Type = xmlReader.ReadRequiredElementAsEnumName<ContactType>(XmlTag.ContactType);
            this.VehicleOwnerType = xmlReader.ReadOptionalElementAsEnumName<ContactVehicleOwnerType>(XmlTag.ContactVehicleOwnerType);
            // DisplayName, JobTitle, Email and Email2 are read as required elements even though
            // their setters accept empty values. WriteXml must therefore emit these elements even
            // when they are empty.
            this.DisplayName = xmlReader.ReadRequiredElement(XmlTag.DisplayName);
            this.IsIndividual = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsIndividual);
            this.CompanyName = xmlReader.ReadOptionalElement(XmlTag.CompanyName);
            // The name is read into the existing instance built by the constructor, not into a new
            // one.
            this.Name.ReadXml(xmlReader);
            this.JobTitle = xmlReader.ReadRequiredElement(XmlTag.JobTitle);

            // The primary address and the three phone elements are optional. Each one is detected
            // by peeking at the current element name, so a missing element leaves its property at
            // the value it already had.
            if (xmlReader.Name == ContactAddress.XmlRootTag)
            {
                this.PrimaryAddress = new ContactAddress();
                this.PrimaryAddress.ReadFullXml(xmlReader);
            }

            if (xmlReader.Name == XmlTag.PrimaryPhone)
            {
                // Each phone is wrapped in its own named element around the ContactPhone content,
                // which lets the primary phone, secondary phone and fax be told apart.
                xmlReader.ReadStartElement(XmlTag.PrimaryPhone);
                this.PrimaryPhone = new ContactPhone();
                this.PrimaryPhone.ReadXml(xmlReader);
                xmlReader.ReadEndElement();
            }
            if (xmlReader.Name == XmlTag.SecondaryPhone)
            {
                xmlReader.ReadStartElement(XmlTag.SecondaryPhone);
                this.SecondaryPhone = new ContactPhone();
                this.SecondaryPhone.ReadXml(xmlReader);
                xmlReader.ReadEndElement();
            }
            if (xmlReader.Name == XmlTag.PrimaryFax)
            {
                xmlReader.ReadStartElement(XmlTag.PrimaryFax);
                this.PrimaryFax = new ContactPhone();
                this.PrimaryFax.ReadXml(xmlReader);
                xmlReader.ReadEndElement();
            }

            this.Email = xmlReader.ReadRequiredElement(XmlTag.Email);
            this.Email2 = xmlReader.ReadRequiredElement(XmlTag.Email2);
            this.Notes = xmlReader.ReadOptionalElement(XmlTag.Notes);
            // The lists are cleared before reading, so reading into a reused instance replaces the
            // items instead of adding to them.
            this.SecondaryPhoneNumbers.Clear();
            CollectionXmlConverter.ReadFullXml(xmlReader, this.SecondaryPhoneNumbers, XmlTag.SecondaryPhoneNumbers);
            this.SecondaryAddresses.Clear();
            CollectionXmlConverter.ReadFullXml(xmlReader, this.SecondaryAddresses, XmlTag.SecondaryAddresses);
            this.CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreatedDateTime);
            this.PrintCustomer = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PrintCustomer);
            // The preference enum travels as its underlying byte value, matching the cast in
            // WriteXml.
            this.CommPreferenceType = (CommPreferenceType?)xmlReader.ReadOptionalElementAsByte(XmlTag.CommPreferenceType);
            this.CommPreferencePhoneIndex = xmlReader.ReadOptionalElementAsByte(XmlTag.CommPreferencePhoneIndex);
        }

        /// <summary>
        /// Writes the contents from this object to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="XmlWriter"/>.</param>
        /// <param name="versionNumber">The version number of the XML being converted to and from.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Optional values that are null are written as no element at all. ReadXml relies on
            // this order and on those gaps.
            xmlWriter.WriteOptionalElement(XmlTag.ID, this.ID);
            xmlWriter.WriteRequiredElement(XmlTag.ContactType, this.Type);
            xmlWriter.WriteOptionalElement(XmlTag.ContactVehicleOwnerType, this.VehicleOwnerType);
            xmlWriter.WriteRequiredElement(XmlTag.DisplayName, this.DisplayName);
            xmlWriter.WriteRequiredElement(XmlTag.IsIndividual, this.IsIndividual);
            xmlWriter.WriteOptionalElement(XmlTag.CompanyName, this.CompanyName);
            this.Name.WriteXml(xmlWriter);
            xmlWriter.WriteRequiredElement(XmlTag.JobTitle, this.JobTitle);

            if (this.PrimaryAddress != null)
            {
                this.PrimaryAddress.WriteFullXml(xmlWriter);
            }

            if (this.PrimaryPhone != null)
            {
                xmlWriter.WriteStartElement(XmlTag.PrimaryPhone);
                this.PrimaryPhone.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            if (this.SecondaryPhone != null)
            {
                xmlWriter.WriteStartElement(XmlTag.SecondaryPhone);
                this.SecondaryPhone.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }
            if (this.PrimaryFax != null)
            {
                xmlWriter.WriteStartElement(XmlTag.PrimaryFax);
                this.PrimaryFax.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteRequiredElement(XmlTag.Email, this.Email);
            xmlWriter.WriteRequiredElement(XmlTag.Email2, this.Email2);
            xmlWriter.WriteOptionalElement(XmlTag.Notes, this.Notes);
            CollectionXmlConverter.WriteFullXml(xmlWriter, this.SecondaryPhoneNumbers, XmlTag.SecondaryPhoneNumbers);
            CollectionXmlConverter.WriteFullXml(xmlWriter, this.SecondaryAddresses, XmlTag.SecondaryAddresses);
            xmlWriter.WriteOptionalElement(XmlTag.CreatedDateTime, this.CreatedDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.PrintCustomer, this.PrintCustomer);
            // This is cast to byte so the XML holds the number, not the enum name, matching the
            // read side.
            xmlWriter.WriteOptionalElement(XmlTag.CommPreferenceType, (byte?)this.CommPreferenceType);
            xmlWriter.WriteOptionalElement(XmlTag.CommPreferencePhoneIndex, this.CommPreferencePhoneIndex);
        }
    }
}
