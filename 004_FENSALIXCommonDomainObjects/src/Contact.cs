/*
 * Holds a person or company contact (name, phones, addresses, e-mail, licence data, notes and
 * related lists) and converts it to and from a versioned XML layout. A contact is built through
 * the default, type or copy constructor, and the copy path gives the new object its own ClientID
 * before CopyValues takes the other values from a source. String properties trim and length-check
 * their input in the setter, and ReadXml assigns through those same setters, so XML input gets the
 * same checks. WriteXml and ReadXml walk the elements in one fixed order; optional parts are
 * written only when their value is non-null, and the reader finds them by peeking at the current
 * element name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Domain object whose XML format is driven by the XmlVersionConvertableBase overrides
    /// XmlTagRoot, ReadXml and WriteXml; the versionNumber passed into both decides how some later
    /// elements are handled.
    /// </summary>
    [Obfuscation(ApplyToMembers = true, StripAfterObfuscation = true)]
    public class Contact : XmlVersionConvertableBase
    {
        #region Members
        /// <summary>
        /// Set by every constructor and by ReadXml and ReplaceClientID; the property setter is
        /// private, so other code can only change it through ReplaceClientID.
        /// </summary>
        private Guid _clientID;

        /// <summary>
        /// Left null until CopyValues or ReadXml finds a source list; null here means WriteXml
        /// emits no accountingIDs element at all, which differs from an empty list.
        /// </summary>
        public List<ContactAccountingID> AccountingIDs;
        /// <summary>
        /// Null by default and only created by ReadXml when the element is present; WriteXml skips
        /// the element when this is null.
        /// </summary>
        public List<DealerManagementCustomer> DealerManagementCustomers;
        /// <summary>
        /// Created up front so CopyValues, IsEmpty and ReadXml can Clear or Count it without a null
        /// check; it is a public field, so callers can still replace it.
        /// </summary>
        public List<ContactPhone> SecondaryPhoneNumbers = new List<ContactPhone>();
        /// <summary>
        /// Same as SecondaryPhoneNumbers: never null after construction unless a caller assigns
        /// null to the public field.
        /// </summary>
        public List<ContactAddress> SecondaryAddresses = new List<ContactAddress>();
        // Insurance rate profiles:
        public readonly List<ContactRateProfile> RateProfiles = new List<ContactRateProfile>();

        /// <summary>
        /// Null means no ID has been assigned; IsEmpty treats a missing ID as one of its
        /// conditions.
        /// </summary>
        private int? _id;
        private ContactAddress _primaryAddress;
        private ContactPhone _primaryPhone;
        private ContactPhone _secondaryPhone;
        private ContactPhone _primaryFax;
        private ContactType _type;
        private ContactVehicleOwnerType? _vehicleOwnerType;
        private string _displayName;
        /// <summary>
        /// Defaults to true, so a new contact is treated as a person and ContactName and ToFullName
        /// use the Name parts until this is set to false.
        /// </summary>
        private bool _isIndividual = true;
        private string _companyName;
        private string _jobTitle;
        private string _email;
        private string _email2;
        private string _driversLicenseNumber;
        private string _driversLicenseState;
        private string _notes;
        private DateTime? _createdDateTime;
        private bool _isHidden;
        #endregion

        #region Constructors
        /// <summary>
        /// Gives each new contact its own ClientID and a non-null Name, which IsEmpty, CopyValues,
        /// ReadXml and WriteXml all use without null checks.
        /// </summary>
        public Contact()
        {
            ClientID = Guid.NewGuid();
            Name = new ContactName();
        }

        /// <summary>
        /// Builds the ClientID and Name itself before CopyValues, because CopyValues does not copy
        /// ClientID; the copy therefore has a different ClientID from the source.
        /// </summary>
        public Contact(Contact contact) 
        {
            ClientID = Guid.NewGuid();
            Name = new ContactName();

            CopyValues(contact);
        }

        /// <summary>
        /// Overwrites this contact with the values of source; a null source throws on its first
        /// read. Primary address, phones and fax go through CreateCopy, while the list fields are
        /// cleared and refilled with the source's items.
        /// </summary>
        public void CopyValues(Contact source)
        {
            ID = source.ID;
            Type = source.Type;
            VehicleOwnerType = source.VehicleOwnerType;
            // Copies into the existing Name object, because the Name setter is private and the
            // constructors have already created it.
            Name.CopyValues(source.Name);
            PrimaryAddress = ContactAddress.CreateCopy(source.PrimaryAddress);
            PrimaryPhone = ContactPhone.CreateCopy(source.PrimaryPhone);
            SecondaryPhone = ContactPhone.CreateCopy(source.SecondaryPhone);
            PrimaryFax = ContactPhone.CreateCopy(source.PrimaryFax);
            DisplayName = source.DisplayName;
            IsIndividual = source.IsIndividual;
            CompanyName = source.CompanyName;
            JobTitle = source.JobTitle;
            Email = source.Email;
            Email2 = source.Email2;
            DriversLicenseNumber = source.DriversLicenseNumber;
            DriversLicenseState = source.DriversLicenseState;
            Notes = source.Notes;
            CreatedDateTime = source.CreatedDateTime;
            IsHidden = source.IsHidden;
            // Clearing before adding keeps repeated calls from piling up entries; without it a
            // second CopyValues would double the list.
            SecondaryPhoneNumbers.Clear();
            foreach(ContactPhone phoneNumber in source.SecondaryPhoneNumbers)
            {
                SecondaryPhoneNumbers.Add(phoneNumber);
            }
            SecondaryAddresses.Clear();
            foreach (ContactAddress address in source.SecondaryAddresses)
            {
                SecondaryAddresses.Add(address);
            }
            RateProfiles.Clear();
            foreach (ContactRateProfile profile in source.RateProfiles)
            {
                RateProfiles.Add(profile);
            }

            // When the source has no list, this contact keeps whatever AccountingIDs it already
            // had; a present source list always replaces it with a new list.
            if (source.AccountingIDs != null)
            {
                AccountingIDs = new List<ContactAccountingID>();
                foreach (ContactAccountingID accountingID in source.AccountingIDs)
                {
                    AccountingIDs.Add(accountingID);
                }
            }

            // These three values are auto-properties declared further down; they are copied last
            // but with no ordering dependency on the fields above.
            PrintCustomer = source.PrintCustomer;
            CommPreferenceType = source.CommPreferenceType;
            CommPreferencePhoneIndex = source.CommPreferencePhoneIndex;
        }

        /// <summary>
        /// True only when no ID is set, Name reports empty, all primary contact objects are null,
        /// every text field is null or empty and both secondary lists have no entries. Type,
        /// IsIndividual, IsHidden, CreatedDateTime, RateProfiles, AccountingIDs and the
        /// communication preferences do not affect the result.
        /// </summary>
        public bool IsEmpty
        {
            get { return !ID.HasValue
                             && Name.IsEmpty
                             && PrimaryAddress == null
                             && PrimaryPhone == null
                             && SecondaryPhone == null
                             && PrimaryFax == null
                             && string.IsNullOrEmpty(DisplayName)
                             && string.IsNullOrEmpty(CompanyName)
                             && string.IsNullOrEmpty(JobTitle)
                             && string.IsNullOrEmpty(Email)
                             && string.IsNullOrEmpty(Email2)
                             && string.IsNullOrEmpty(DriversLicenseNumber)
                             && string.IsNullOrEmpty(DriversLicenseState)
                             && string.IsNullOrEmpty(Notes)
                             && SecondaryPhoneNumbers.Count == 0
                             && SecondaryAddresses.Count == 0;
            }
        }
        #endregion

        #region Constructors (Continued)
        /// <summary>
        /// Chains to the default constructor first, so ClientID and Name are set before the type is
        /// stored.
        /// </summary>
        public Contact(ContactType type)
            : this()
        {
            _type = type;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The only public way to change ClientID after construction, apart from ReadXml.
        /// </summary>
        public void ReplaceClientID(Guid newClientID)
        {
            _clientID = newClientID;
        }
        #endregion

        #region Public Properties
        public Guid ClientID
        {
            [DebuggerStepThrough] get { return _clientID; }
            private set { _clientID = value; }
        }

        public int? ID
        {
            [DebuggerStepThrough] get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Private setter: the object is created by the constructors, and other code changes it
        /// only through its own methods such as CopyValues and ReadXml.
        /// </summary>
        public ContactName Name { get; private set; }

        public ContactType Type
        {
            [DebuggerStepThrough] get { return _type; }
            set { _type = value; }
        }

        public ContactVehicleOwnerType? VehicleOwnerType
        {
            [DebuggerStepThrough] get { return _vehicleOwnerType; }
            set { _vehicleOwnerType = value; }   
        }

        /// <summary>
        /// Each validated string setter trims the input first, then checks the trimmed value
        /// against the bounds 0 and 100 before storing it, so stored text is always the trimmed
        /// form; the other text properties below follow the same pattern with their own upper
        /// bound.
        /// </summary>
        public string DisplayName
        {
            [DebuggerStepThrough] get { return _displayName; }
            set 
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("DisplayName", trimmedString, 0, 100, true);
                _displayName = trimmedString; 

            }
        }

        public ContactPhone PrimaryPhone
        {
            [DebuggerStepThrough] get { return _primaryPhone; }
            set { _primaryPhone = value; }
        }

        public ContactPhone SecondaryPhone
        {
            [DebuggerStepThrough] get { return _secondaryPhone; }
            set { _secondaryPhone = value; }
        }

        public ContactPhone PrimaryFax
        {
            [DebuggerStepThrough] get { return _primaryFax; }
            set { _primaryFax = value; }
        }



        public bool IsIndividual
        {
            [DebuggerStepThrough] get { return _isIndividual; }
            set { _isIndividual = value; }
        }

        /// <summary>
        /// Same trim-then-check pattern as DisplayName, with an upper bound of 40.
        /// </summary>
        public string CompanyName
        {
            [DebuggerStepThrough] get { return _companyName; }
            set 
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("CompanyName", trimmedString, 0, 40, true);
                _companyName = trimmedString;
            }
        }

        public string JobTitle
        {
            [DebuggerStepThrough] get { return _jobTitle; }
            set 
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("JobTitle", trimmedString, 0, 50, true);
                _jobTitle = trimmedString; 
            }
        }

        public string Email
        {
            [DebuggerStepThrough] get { return _email; }
            set 
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Email", trimmedString, 0, 80, true);
                _email = trimmedString; 
            }
        }

        public string Email2
        {
            [DebuggerStepThrough] get { return _email2; }
            set 
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Email2", trimmedString, 0, 80, true);
                _email2 = trimmedString; 
            }

        }

        public string DriversLicenseNumber
        {
            [DebuggerStepThrough] get { return _driversLicenseNumber; }
            set 
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("DriversLicenseNumber", trimmedString, 0, 15, true);
                _driversLicenseNumber = trimmedString; 
            }
        }

        /// <summary>
        /// Bound of 2, so only a value that is at most two characters after trimming passes the
        /// check.
        /// </summary>
        public string DriversLicenseState
        {
            [DebuggerStepThrough] get { return _driversLicenseState; }
            set 
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("DriversLicenseState", trimmedString, 0, 2, true);
                _driversLicenseState = trimmedString; 
            }
        }

        public ContactAddress PrimaryAddress
        {
            [DebuggerStepThrough] get { return _primaryAddress; }
            set { _primaryAddress = value; }
        }

        /// <summary>
        /// The largest bound among the text fields, 1000.
        /// </summary>
        public string Notes
        {
            [DebuggerStepThrough] get { return _notes; }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Notes", trimmedString, 0, 1000, true);
                _notes = trimmedString;
            }
        }

        public bool IsHidden
        {
            [DebuggerStepThrough] get { return _isHidden; }
            set { _isHidden = value; }
        }

        /// <summary>
        /// True for VehicleOwner, Insured, Other and VehicleDriver; every other ContactType value
        /// gives false.
        /// </summary>
        public bool IsCustomer
        {
            get
            {
                return _type == ContactType.VehicleOwner
                       || _type == ContactType.Insured
                       || _type == ContactType.Other
                       || _type == ContactType.VehicleDriver;
            }
        }

        /// <summary>
        /// Picks the reversed full name for a person and the company name otherwise; for a company
        /// this is null when CompanyName was never set.
        /// </summary>
        public string ContactName
        {
            get 
            {
                return (this.IsIndividual ? this.Name.FullNameReverse : this.CompanyName);
            }
        }
        #endregion

        #region XML Converter
        /// <summary>
        /// Static access to the same root tag that the XmlTagRoot override returns, for callers
        /// without an instance such as the checks in other ReadXml code.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override string XmlTagRoot
        {
            [DebuggerStepThrough] get { return XmlTag.Root; }
        }

        public DateTime? CreatedDateTime
        {
            [DebuggerStepThrough] get { return _createdDateTime; }
            set { _createdDateTime = value; }
        }

        /// <summary>
        /// Null means no value was chosen; ReadXml leaves it null when the optional element is
        /// absent.
        /// </summary>
        public bool? PrintCustomer { get; set; }

        // Contact communication preferences:
        public CommPreferenceType? CommPreferenceType { get; set; }
        /// <summary>
        /// Stored as a byte; ReadXml reads it with a byte reader, while the type value goes through
        /// an Int32 read.
        /// </summary>
        public byte? CommPreferencePhoneIndex { get; set; }

        /// <summary>
        /// Unlike ContactName, this uses the forward full name for a person; a company still gives
        /// CompanyName.
        /// </summary>
        public string ToFullName()
        {
            return this.IsIndividual ? this.Name.FullName : this.CompanyName;
        }

        /// <summary>
        /// Reads elements in exactly the order WriteXml writes them, so any reorder or new element
        /// must change both methods together. Values go through the property setters, so text
        /// fields are trimmed and checked as they are read, and each primary address, phone or fax
        /// block is read only if the reader is positioned on its tag.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ClientID = xmlReader.ReadRequiredElementAsGuid(XmlTag.ClientID);
            ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);
            Type = xmlReader.ReadRequiredElementAsEnumName<ContactType>(XmlTag.ContactType);
            VehicleOwnerType = xmlReader.ReadOptionalElementAsEnumName<ContactVehicleOwnerType>(XmlTag.ContactVehicleOwnerType);
            DisplayName = xmlReader.ReadRequiredElement(XmlTag.DisplayName);
            IsIndividual = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsIndividual);
            CompanyName = xmlReader.ReadOptionalElement(XmlTag.CompanyName);
            // Name reads its own elements here, between companyName and jobTitle, matching where
            // WriteXml calls Name.WriteXml.
            Name.ReadXml(xmlReader);
            JobTitle = xmlReader.ReadRequiredElement(XmlTag.JobTitle);

            // The address is written through WriteFullXml with its own root tag, so it is
            // recognised by ContactAddress.XmlRootTag and not by a wrapper element like the
            // phones.
            if (xmlReader.Name == ContactAddress.XmlRootTag)
            {
                PrimaryAddress = new ContactAddress();
                PrimaryAddress.ReadFullXml(xmlReader);
            }

            if (xmlReader.Name == XmlTag.PrimaryPhone)
            {
                // Phones are wrapped in a named element because the same ContactPhone type is used
                // for three different slots; the wrapper tag tells them apart.
                xmlReader.ReadStartElement(XmlTag.PrimaryPhone);
                PrimaryPhone = new ContactPhone();
                PrimaryPhone.ReadXml(xmlReader);
                xmlReader.ReadEndElement();
            }

            if (xmlReader.Name == XmlTag.SecondaryPhone)
            {
                xmlReader.ReadStartElement(XmlTag.SecondaryPhone);
                SecondaryPhone = new ContactPhone();
                SecondaryPhone.ReadXml(xmlReader);
                xmlReader.ReadEndElement();
            }

            if (xmlReader.Name == XmlTag.PrimaryFax)
            {
                xmlReader.ReadStartElement(XmlTag.PrimaryFax);
                PrimaryFax = new ContactPhone();
                PrimaryFax.ReadXml(xmlReader);
                xmlReader.ReadEndElement();
            }

            Email = xmlReader.ReadRequiredElement(XmlTag.Email);
            Email2 = xmlReader.ReadRequiredElement(XmlTag.Email2);
            DriversLicenseNumber = xmlReader.ReadOptionalElement(XmlTag.DriversLicenseNumber);
            DriversLicenseState = xmlReader.ReadOptionalElement(XmlTag.DriversLicenseState);
            Notes = xmlReader.ReadRequiredElement(XmlTag.Notes);
            IsHidden = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsHidden);
            // Secondary phones and addresses are always cleared and then read, so stale items from
            // an earlier state never survive a read.
            SecondaryPhoneNumbers.Clear();
            CollectionXmlConverter.ReadFullXml(xmlReader, SecondaryPhoneNumbers, XmlTag.SecondaryPhoneNumbers);
            SecondaryAddresses.Clear();
            CollectionXmlConverter.ReadFullXml(xmlReader, SecondaryAddresses, XmlTag.SecondaryAddresses);
            // RateProfiles is always cleared but only read when its element is present, so input
            // without rateProfiles leaves the list empty.
            RateProfiles.Clear();
            if (xmlReader.Name == XmlTag.RateProfiles)
            {
                CollectionXmlConverter.ReadFullXml(xmlReader, RateProfiles, XmlTag.RateProfiles);
            }
            // If the element is missing, AccountingIDs keeps its previous value instead of being
            // reset to null.
            if (xmlReader.Name == XmlTag.AccountingIDs)
            {
                AccountingIDs = new List<ContactAccountingID>();
                CollectionXmlConverter.ReadFullXml(xmlReader, AccountingIDs, XmlTag.AccountingIDs);
            }

            CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreatedDateTime);

            PrintCustomer = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PrintCustomer);

            // Read with the version number, matching the version-aware write; if absent the field
            // keeps its previous value.
            if (xmlReader.Name == XmlTag.DealerManagementCustomers)
            {
                DealerManagementCustomers = new List<DealerManagementCustomer>();
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, DealerManagementCustomers, XmlTag.DealerManagementCustomers);
            }

            // The type is read as an Int32 and narrowed through byte to the enum, mirroring
            // WriteXml, which widens the enum through byte to int; for example an enum value of 2
            // is written as 2 and comes back as 2.
            var commPrefXml = xmlReader.ReadOptionalElementAsInt32(XmlTag.CommPreferenceType);
            CommPreferenceType = commPrefXml != null ? (CommPreferenceType?)(byte)commPrefXml.Value : null;
            CommPreferencePhoneIndex = xmlReader.ReadOptionalElementAsByte(XmlTag.CommPreferencePhoneIndex);
        }

        /// <summary>
        /// Writes required elements unconditionally and optional ones only when present, in the
        /// same fixed order ReadXml expects. The later elements use version-aware writers that
        /// receive versionNumber together with a fixed number for each element.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ClientID, ClientID);
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTag.ContactType, Type);
            xmlWriter.WriteOptionalElement(XmlTag.ContactVehicleOwnerType, VehicleOwnerType);
            xmlWriter.WriteRequiredElement(XmlTag.DisplayName, DisplayName);
            xmlWriter.WriteRequiredElement(XmlTag.IsIndividual, IsIndividual);
            xmlWriter.WriteOptionalElement(XmlTag.CompanyName, CompanyName);
            Name.WriteXml(xmlWriter);
            xmlWriter.WriteRequiredElement(XmlTag.JobTitle, JobTitle);

            // Null primary parts produce no element, which is how ReadXml's name checks know to
            // leave them null.
            if (PrimaryAddress != null)
            {
                PrimaryAddress.WriteFullXml(xmlWriter);
            }

            if (PrimaryPhone != null)
            {
                xmlWriter.WriteStartElement(XmlTag.PrimaryPhone);
                PrimaryPhone.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (SecondaryPhone != null)
            {
                xmlWriter.WriteStartElement(XmlTag.SecondaryPhone);
                SecondaryPhone.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (PrimaryFax != null)
            {
                xmlWriter.WriteStartElement(XmlTag.PrimaryFax);
                PrimaryFax.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteRequiredElement(XmlTag.Email, Email);
            xmlWriter.WriteRequiredElement(XmlTag.Email2, Email2);
            xmlWriter.WriteOptionalElement(XmlTag.DriversLicenseNumber, DriversLicenseNumber);
            xmlWriter.WriteOptionalElement(XmlTag.DriversLicenseState, DriversLicenseState);
            xmlWriter.WriteRequiredElement(XmlTag.Notes, Notes);
            xmlWriter.WriteRequiredElement(XmlTag.IsHidden, IsHidden);
            CollectionXmlConverter.WriteFullXml(xmlWriter, SecondaryPhoneNumbers, XmlTag.SecondaryPhoneNumbers);
            CollectionXmlConverter.WriteFullXml(xmlWriter, SecondaryAddresses, XmlTag.SecondaryAddresses);
            // RateProfiles is written with the version-aware collection writer, while the
            // secondary phone and address lists use the plain one.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, RateProfiles, XmlTag.RateProfiles);

            // A null list writes nothing, so after a round trip ReadXml leaves AccountingIDs
            // unchanged instead of creating an empty list.
            if (AccountingIDs != null)
            {
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, AccountingIDs, XmlTag.AccountingIDs);
            }

            // Both nullable values go through version-aware writers with different fixed numbers,
            // 13 and 26.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.CreatedDateTime, versionNumber
                                                                           , 13
                                                                           , CreatedDateTime);

            xmlWriter.WriteOptionalElementVersionXml(XmlTag.PrintCustomer, versionNumber
                                                                         , 26
                                                                         , PrintCustomer);

            // This collection writer also receives a fixed number, 28, next to versionNumber.
            if (DealerManagementCustomers != null)
            {
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, 28, DealerManagementCustomers, XmlTag.DealerManagementCustomers);
            }

            // The enum is narrowed to byte and widened to int so the writer gets a nullable int;
            // null is passed on unchanged.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.CommPreferenceType, versionNumber,
                                                                                30,
                                                                                CommPreferenceType.HasValue ? 
                                                                                        (int)(byte)CommPreferenceType.Value : 
                                                                                        (int?)null);
            // Shares the fixed number 30 with the preference type element.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.CommPreferencePhoneIndex, versionNumber,
                                                                                      30,
                                                                                      CommPreferencePhoneIndex);
        }

        /// <summary>
        /// Element names of the XML format; changing any value changes the written layout and stops
        /// ReadXml from finding that element in data written before the change.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "contact";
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
            public const string DriversLicenseNumber = "driversLicenseNumber";
            public const string DriversLicenseState = "driversLicenseState";
            public const string Notes = "notes";
            public const string IsHidden = "isHidden";
            public const string ClientID = "clientID";
            /// <summary>
            /// The tag text, secondaryPhones, differs from the constant name, so search for the
            /// string when matching stored XML.
            /// </summary>
            public const string SecondaryPhoneNumbers = "secondaryPhones";
            public const string SecondaryAddresses = "secondaryAddresses";
            public const string RateProfiles = "rateProfiles";
            public const string AccountingIDs = "accountingIDs";
            public const string CreatedDateTime = "createdDateTime";
            public const string PrintCustomer = "printCustomer";
            public const string DealerManagementCustomers = "dealerManagementCustomers";
            public const string CommPreferenceType = "commPreferenceType";
            public const string CommPreferencePhoneIndex = "commPreferencePhoneIndex";
        }
        #endregion
    }
}
