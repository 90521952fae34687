/*
 * Carries inspection and repair-site details (dates, addresses, contacts, phones, repair estimates
 * and assignment type codes) and turns them into XML and back with the .NET XmlSerializer.
 * Serialize writes the public read/write properties of this instance into a memory stream and
 * returns the result as a string. Deserialize parses such a string into a new instance. Nothing is
 * validated, so reference and nullable properties stay null when their element is absent from the
 * input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using FENSALIX.Common.DomainObjects;
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Holds the inspection data project to other services.
    /// </summary>
    [Serializable]
    [XmlRoot("InspectionModel")]
    public class InspectionModel
    {
        #region Private Members
        
        /// <summary>
        /// Backing fields for the explicit properties below. XmlSerializer ignores private fields
        /// and reaches these values only through the public properties.
        /// </summary>
        private DateTime? _appointmentDateTime;
        private DateTime? _inspectionDate;
        private DateTime? _scheduledInDateTime;
        private DateTime? _scheduledOutDateTime;
        private string _siteType;
        private string _siteName;
        private string _contactName;
        private string _contactEmail;
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _postalCode;
        private string _postalCodeExtension;
        private string _workAssigned;
        /// <summary>
        /// Nullable, so an unknown repair estimate stays distinct from zero days.
        /// </summary>
        private int? _estimatedDaysToRepair;
        private ContactPhone _primaryPhone;
        private ContactPhone _secondaryPhone;
        private ContactPhone _primaryFax;
        /// <summary>
        /// Starts null, and nothing in this class creates the list. Callers must check for null or
        /// assign a list before adding phones.
        /// </summary>
        private List<ContactPhone> _otherPhones;
        private List<ContactPhone> _otherPhonesRepairSite;

        #endregion

        #region Public Properties [0110 and up]

        /// <summary>
        /// Repair-site counterparts of the site, contact, address and phone properties further
        /// down. They are kept as separate values so that both locations travel in one model.
        /// </summary>
        public string RepairSiteName { get; set; }
        public string ContactNameRepairSite { get; set; }
        public string Address1RepairSite { get; set; }
        public string Address2RepairSite { get; set; }
        public string CityRepairSite { get; set; }
        public string StateRepairSite { get; set; }
        public string PostalCodeRepairSite { get; set; }
        public string PostalCodeExtensionRepairSite { get; set; }
        public string StateLicense { get; set; }
        public string FederalId { get; set; }
        public string Rental { get; set; }
        /// <summary>
        /// Wraps a backing field like the other explicit properties; like OtherPhones, it is null
        /// until assigned.
        /// </summary>
        public List<ContactPhone> OtherPhonesRepairSite
        {
            get { return _otherPhonesRepairSite; }
            set { _otherPhonesRepairSite = value; }
        }
        public ContactPhone PrimaryPhoneRepairSite { get; set; }
        public ContactPhone SecondaryPhoneRepairSite { get; set; }
        public ContactPhone PrimaryFaxRepairSite { get; set; }
        public string WorkAssignedRepairSite { get; set; }
        public int? EstimatedDaysToRepairRepairSite { get; set; }

        #endregion Public Properties

        #region Public Properties
        /// <summary>
        /// A plain get and set over the backing field with no copy made, so the caller and the
        /// model share the same ContactPhone instance.
        /// </summary>
        public ContactPhone PrimaryPhone
        {
            get { return _primaryPhone; }
            set { _primaryPhone = value; }
        }

        public ContactPhone SecondaryPhone
        {
            get { return _secondaryPhone; }
            set { _secondaryPhone = value; }
        }

        public ContactPhone PrimaryFax
        {
            get { return _primaryFax; }
            set { _primaryFax = value; }
        }


        public List<ContactPhone> OtherPhones
        {
            get { return _otherPhones; }
            set { _otherPhones = value; }
        }

        /// <summary>
        /// Nullable, so an inspection without an appointment, schedule or inspection date keeps
        /// null here rather than a default date.
        /// </summary>
        public DateTime? AppointmentDateTime
        {
            get { return _appointmentDateTime; }
            set { _appointmentDateTime = value; }
        }

        public DateTime? ScheduledInDateTime
        {
            get { return _scheduledInDateTime; }
            set { _scheduledInDateTime = value; }
        }
        public DateTime? ScheduledOutDateTime
        {
            get { return _scheduledOutDateTime; }
            set { _scheduledOutDateTime = value; }
        }

        public DateTime? InspectionDate
        {
            get { return _inspectionDate; }
            set { _inspectionDate = value; }
        }

        /// <summary>
        /// Free text; nothing here checks it against UseInternalSiteType or against any list of
        /// site types.
        /// </summary>
        public string SiteType
        {
            get { return _siteType; }
            set { _siteType = value; }
        }

        public string SiteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }

        public string ContactName
        {
            get { return _contactName; }
            set { _contactName = value; }
        }

        public string ContactEmail
        {
            get { return _contactEmail; }
            set { _contactEmail = value; }
        }

        public string Address1
        {
            get { return _address1; }
            set { _address1 = value; }
        }

        public string Address2
        {
            get { return _address2; }
            set { _address2 = value; }
        }

        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }

        public string PostalCodeExtension
        {
            get { return _postalCodeExtension; }
            set { _postalCodeExtension = value; }
        }

        public string WorkAssigned
        {
            get { return _workAssigned; }
            set { _workAssigned = value; }
        }

        public int? EstimatedDaysToRepair
        {
            get { return _estimatedDaysToRepair; }
            set { _estimatedDaysToRepair = value; }
        }
        #endregion Public Properties


        /// <summary>
        /// The original and current assignment types each carry a code, a description and a
        /// standard code as independent strings; nothing in this class keeps the two sets in step.
        /// </summary>
        public string OriginalAssignmentTypeCode { get; set; }
        public string OriginalAssignmentTypeDescription { get; set; }
        public string OriginalAssignmentTypeFensalixStandardCode { get; set; }
        public string CurrentAssignmentTypeCode { get; set; }
        public string CurrentAssignmentTypeDescription { get; set; }
        public string CurrentAssignmentTypeFensalixStandardCode { get; set; }        

        /// <summary>
        /// Gets or Sets whether RepairStatus is a required field.
        /// </summary>
        public bool RepairStatusRequired { get; set; }

        /// <summary>
        /// Gets or Sets whether the InternalSiteType should be used.
        /// </summary>
        public bool UseInternalSiteType { get; set; }

        /// <summary>
        /// Gets or Sets whether a replacement lead is to be prepared.
        /// </summary>
        public Nullable<bool> ProvideReplacementLead { get; set; }

        #region Constructor

        /// <summary>
        /// Leaves every field at its default. XmlSerializer needs this public parameterless
        /// constructor to create instances in Deserialize.
        /// </summary>
        public InspectionModel()
        {
        }

        #endregion Constructor



        /// <summary>
        /// Serializes this instance to an XML string.
        /// </summary>
        public string Serialize()
        {
            // Starts empty but is always overwritten by the decoded stream contents before the
            // method returns.
            string xml = string.Empty;
            XmlSerializer serializer = new XmlSerializer(typeof(InspectionModel));
            // Output goes to an in-memory buffer, and ToArray then copies out all the bytes
            // written so they can be decoded.
            MemoryStream stream = new MemoryStream();

            // New namespace to replace the xsi,xsd namespace attributes that appear in the
            // serialized xml.
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");

            serializer.Serialize(stream, this, namespaces);
            // The serializer writes UTF-8, so the bytes are decoded as UTF-8.
            xml = Encoding.UTF8.GetString(stream.ToArray());
            return xml;
        }

        /// <summary>
        /// Deserializes the given XML string into an instance of this class.
        /// </summary>
        /// <param name="value">The Xml String used to deserialize the object.</param>
        /// <returns>Instance of this class with values.</returns>
        public static InspectionModel Deserialize(string value)
        {
            // Null or empty input is rejected with a SerializationException before any parsing.
            // Malformed XML instead surfaces as the InvalidOperationException that XmlSerializer
            // throws.
            if (String.IsNullOrEmpty(value))
                throw new SerializationException("xmlString must not be null or empty.");

            // A new serializer is built on every call, as it is in Serialize.
            XmlSerializer xs = new XmlSerializer(typeof(InspectionModel));
            InspectionModel obj = new InspectionModel();
            System.IO.StringReader sr = new System.IO.StringReader(value);

            // The as cast yields null instead of throwing if the serializer returns anything other
            // than an InspectionModel.
            obj = xs.Deserialize(sr) as InspectionModel;

            return obj;
        }

    }
}
