/*
 * Holds a repair shop's identity and licensing numbers, its address and phones, a contact person,
 * and four optional dates that follow a vehicle through the repair. It maps these values to and
 * from XML elements. Address, fax and phone data sit in the readonly Location object and the
 * contact person in the readonly Contact object; both are created with the instance, and the reads
 * assign into them instead of replacing them. Reading and writing are split into six matching
 * pairs. One pair handles the whole block of repair_facility_* fields, and each of the other five
 * handles a single element, so a caller can place those elements at separate points in a larger
 * sequence. Each Write method has a Read counterpart that uses the same tag constant, so a change
 * to one side must be matched on the other for values to round-trip.
 */
using System;
using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Hold repair facility information for an estimate
    /// </summary>
    public sealed class EstimateRepairFacility
    {
        #region Public Properties

        /// <summary>
        /// Written and read as repair_facility_name inside the facility block.
        /// </summary>
        public string FacilityName
        {
            get { return _facilityName; }
            set { _facilityName = value; }
        }

        /// <summary>
        /// Travels as repair_facility_id_code.
        /// </summary>
        public string FacilityCode
        {
            get { return _facilityCode; }
            set { _facilityCode = value; }
        }

        /// <summary>
        /// Travels as repair_facility_federal_tax_id.
        /// </summary>
        public string TaxIdNumber
        {
            get { return _taxIdNumber; }
            set { _taxIdNumber = value; }
        }

        public string LicenseNumber
        {
            get { return _licenseNumber; }
            set { _licenseNumber = value; }
        }

        /// <summary>
        /// Written and read under repair_facility_bar_number inside the facility block.
        /// </summary>
        public string BarNumber
        {
            get { return _barNumber; }
            set { _barNumber = value; }
        }

        /// <summary>
        /// Not part of the facility block; it has its own method pair using the
        /// in_house_estimator_name tag.
        /// </summary>
        public string InHouseEstimatorName
        {
            get { return _inHouseEstimatorName; }
            set { _inHouseEstimatorName = value; }
        }

        /// <summary>
        /// Nullable, so an unknown date stays null. None of the four date properties is handled by
        /// WriteRepairFacilityXml; each one has its own single-element method pair.
        /// </summary>
        public DateTime? VehicleArrivalDate
        {
            get { return _vehicleArrivalDate; }
            set { _vehicleArrivalDate = value; }
        }

        public DateTime? TargetCompletionDate
        {
            get { return _targetCompletionDate; }
            set { _targetCompletionDate = value; }
        }

        /// <summary>
        /// Travels as actual_repair_completion_datetime, a tag that differs from the property name.
        /// </summary>
        public DateTime? RepairCompletionDate
        {
            get { return _repairCompletionDate; }
            set { _repairCompletionDate = value; }
        }

        /// <summary>
        /// Travels as vehicle_delivered_to_customer_datetime.
        /// </summary>
        public DateTime? VehicleReturnDate
        {
            get { return _vehicleReturnDate; }
            set { _vehicleReturnDate = value; }
        }

        public string ReferralSourceType
        {
            get { return _referralSourceType; }
            set { _referralSourceType = value; }
        }

        public string ReferralSourceName
        {
            get { return _referralSourceName; }
            set { _referralSourceName = value; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Backing fields for the properties above. The strings start as null, and the nullable
        /// dates also start as null until they are set or read from XML.
        /// </summary>
        private string _facilityName;
        private string _facilityCode;
        private string _taxIdNumber;
        private string _licenseNumber;
        private string _barNumber;
        private string _inHouseEstimatorName;
        private DateTime? _vehicleArrivalDate;
        private DateTime? _targetCompletionDate;
        private DateTime? _repairCompletionDate;
        private DateTime? _vehicleReturnDate;
        private string _referralSourceType;
        private string _referralSourceName;

        /// Address of the shop
        public readonly EstimateLocale Location = new EstimateLocale();

        /// Person to contact at the shop
        public readonly EstimateContact Contact = new EstimateContact();

        #endregion

        #region Constants

        // XML tags
        private const string tagActualRepairCompletionDatetime = "actual_repair_completion_datetime";
        /// <summary>
        /// Element names as they appear in the XML. Existing documents contain these string values,
        /// so a value can't change without breaking the reading of XML written with the old one.
        /// </summary>
        private const string tagInHouseEstimatorName = "in_house_estimator_name";
        private const string tagRepairFacilityAddress1 = "repair_facility_address1";
        private const string tagRepairFacilityAddress2 = "repair_facility_address2";
        private const string tagRepairFacilityBarNumber = "repair_facility_bar_number";
        private const string tagRepairFacilityCity = "repair_facility_city";
        private const string tagRepairFacilityContactEmail = "repair_facility_contact_email";
        private const string tagRepairFacilityContactFirstName = "repair_facility_contact_first_name";
        private const string tagRepairFacilityContactLastName = "repair_facility_contact_last_name";
        private const string tagRepairFacilityCountryCode = "repair_facility_country_code";
        private const string tagRepairFacilityFax = "repair_facility_fax";
        private const string tagRepairFacilityFaxExt = "repair_facility_fax_ext";
        private const string tagRepairFacilityFederalTaxId = "repair_facility_federal_tax_id";
        private const string tagRepairFacilityIdCode = "repair_facility_id_code";
        private const string tagRepairFacilityLicenseNumber = "repair_facility_license_number";
        private const string tagRepairFacilityName = "repair_facility_name";
        private const string tagRepairFacilityPhone1 = "repair_facility_phone1";
        private const string tagRepairFacilityPhone1Ext = "repair_facility_phone1_ext";
        private const string tagRepairFacilityPhone2 = "repair_facility_phone2";
        private const string tagRepairFacilityPhone2Ext = "repair_facility_phone2_ext";
        private const string tagRepairFacilityStateCode = "repair_facility_state_code";
        private const string tagRepairFacilityZip = "repair_facility_zip";
        private const string tagRepairFacilityZipExt = "repair_facility_zip_ext";
        private const string tagTargetRepairCompletionDatetime = "target_repair_completion_datetime";
        private const string tagVehicleBroughtToRepairFacilityDatetime = "vehicle_brought_to_repair_facility_datetime";
        private const string tagVehicleDeliveredToCustomerDatetime = "vehicle_delivered_to_customer_datetime";

        #endregion

        #region internal methods

        /// <summary>
        /// Writes only the actual completion date, taken from RepairCompletionDate, and passes a
        /// null date to the optional-element helper as is.
        /// </summary>
        internal void WriteActualRepairCompletionDateTimeXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagActualRepairCompletionDatetime, this.RepairCompletionDate);
        }

        /// <summary>
        /// Single element, kept apart from the facility block so it can be placed on its own.
        /// </summary>
        internal void WriteInHouseEstimatorNameXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagInHouseEstimatorName, this.InHouseEstimatorName);
        }

        /// <summary>
        /// Writes the facility block in alphabetical tag order from three sources: this class's
        /// identity fields, Location for address, fax and phones, and Contact for the contact
        /// person's email and names.
        /// </summary>
        internal void WriteRepairFacilityXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityAddress1, this.Location.Address.Address1);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityAddress2, this.Location.Address.Address2);
            // BarNumber falls between the address lines and the city because the tags are sorted
            // by name, not by source.
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityBarNumber, this.BarNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityCity, this.Location.Address.City);
            // The contact's email and names come from Contact, not Location, even though they
            // share the repair_facility_ prefix.
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityContactEmail, this.Contact.Email);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityContactFirstName, this.Contact.FirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityContactLastName, this.Contact.LastName);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityCountryCode, this.Location.Address.CountryCode);
            // Fax and both phone numbers are split into a number element and an _ext element,
            // taken from the Number and Extension of each Location entry.
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityFax, this.Location.Fax.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityFaxExt, this.Location.Fax.Extension);
            // TaxIdNumber goes out under the federal tax id tag, FacilityCode under the id_code
            // tag and FacilityName under the name tag.
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityFederalTaxId, this.TaxIdNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityIdCode, this.FacilityCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityLicenseNumber, this.LicenseNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityName, this.FacilityName);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityPhone1, this.Location.Phone1.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityPhone1Ext, this.Location.Phone1.Extension);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityPhone2, this.Location.Phone2.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityPhone2Ext, this.Location.Phone2.Extension);
            // Address.State is written as the state_code element, and PostalCode and
            // PostalCodeExtension as zip and zip_ext.
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityStateCode, this.Location.Address.State);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityZip, this.Location.Address.PostalCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagRepairFacilityZipExt, this.Location.Address.PostalCodeExtension);
        }

        /// <summary>
        /// Writes TargetCompletionDate under the target completion tag.
        /// </summary>
        internal void WriteTargetRepairCompletionXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagTargetRepairCompletionDatetime, this.TargetCompletionDate);
        }

        /// <summary>
        /// Writes VehicleArrivalDate under the brought-to-facility tag.
        /// </summary>
        internal void WriteVehicleBroughtToRepairFacilityXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleBroughtToRepairFacilityDatetime, this.VehicleArrivalDate);
        }

        /// <summary>
        /// Writes VehicleReturnDate under the delivered-to-customer tag.
        /// </summary>
        internal void WriteVehicleDeliveredToCustomerXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagVehicleDeliveredToCustomerDatetime, this.VehicleReturnDate);
        }

        #endregion

        #region XML reading

        /// <summary>
        /// Uses the DateTime-typed helper, so RepairCompletionDate receives a DateTime? rather than
        /// text.
        /// </summary>
        internal void ReadActualRepairCompletionDateTimeXml(XmlReader xmlReader)
        {
            this.RepairCompletionDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagActualRepairCompletionDatetime);
        }

        /// <summary>
        /// Counterpart of WriteInHouseEstimatorNameXml, using the same single tag.
        /// </summary>
        internal void ReadInHouseEstimatorNameXml(XmlReader xmlReader)
        {
            this.InHouseEstimatorName = XmlUtility.ReadOptionalElement(xmlReader, tagInHouseEstimatorName);
        }

        /// <summary>
        /// Mirrors WriteRepairFacilityXml tag for tag and in the same order. XmlReader moves
        /// forward only, so the reads must follow the order in which the elements were written.
        /// </summary>
        internal void ReadRepairFacilityXml(XmlReader xmlReader)
        {
            // Assigns into the existing Location and Contact objects, which are readonly and
            // created with the instance, instead of building new ones.
            this.Location.Address.Address1 = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityAddress1);
            this.Location.Address.Address2 = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityAddress2);
            this.BarNumber = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityBarNumber);
            this.Location.Address.City = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityCity);
            this.Contact.Email = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityContactEmail);
            this.Contact.FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityContactFirstName);
            this.Contact.LastName = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityContactLastName);
            this.Location.Address.CountryCode = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityCountryCode);
            this.Location.Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityFax);
            this.Location.Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityFaxExt);
            // The federal tax id element fills TaxIdNumber and the id_code element fills
            // FacilityCode, the reverse of the write mapping.
            this.TaxIdNumber = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityFederalTaxId);
            this.FacilityCode = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityIdCode);
            this.LicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityLicenseNumber);
            this.FacilityName = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityName);
            this.Location.Phone1.Number = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityPhone1);
            this.Location.Phone1.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityPhone1Ext);
            this.Location.Phone2.Number = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityPhone2);
            this.Location.Phone2.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityPhone2Ext);
            this.Location.Address.State = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityStateCode);
            this.Location.Address.PostalCode = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityZip);
            this.Location.Address.PostalCodeExtension = XmlUtility.ReadOptionalElement(xmlReader, tagRepairFacilityZipExt);
        }

        /// <summary>
        /// Reads the target date through the DateTime-typed helper into TargetCompletionDate.
        /// </summary>
        internal void ReadTargetRepairCompletionXml(XmlReader xmlReader)
        {
            this.TargetCompletionDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagTargetRepairCompletionDatetime);
        }

        /// <summary>
        /// Reads the arrival date into VehicleArrivalDate.
        /// </summary>
        internal void ReadVehicleBroughtToRepairFacilityXml(XmlReader xmlReader)
        {
            this.VehicleArrivalDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagVehicleBroughtToRepairFacilityDatetime);
        }

        /// <summary>
        /// Reads the delivery date into VehicleReturnDate.
        /// </summary>
        internal void ReadVehicleDeliveredToCustomerXml(XmlReader xmlReader)
        {
            this.VehicleReturnDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagVehicleDeliveredToCustomerDatetime);
        }

        #endregion
    }
}
