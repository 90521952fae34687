/*
 * Holds one lead record (identifiers, owner, insurance and vehicle details, vendor code, amounts
 * and labor hours) and converts it to and from XML through the versioned base class. Values arrive
 * either through the full constructor or through ReadXml on an instance made by the default
 * constructor. Afterwards, outside code can change only ServiceWriter. ReadXml and WriteXml walk
 * the same element names in the same order, because XmlReader moves forward only and each
 * XmlUtility call works on the reader's current position. A nested WorkerSimple element may sit
 * between estimateID and createdDateTime, and ReadXml detects it by its name.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class Lead : XmlVersionConvertableBase
    {
        /// <summary>
        /// Element names for every serialized field, shared by ReadXml and WriteXml so the spelling
        /// stays the same on both sides; the order of elements still has to be kept in step by hand
        /// in both methods.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "lead";

            public const string LeadID = "leadID";
            public const string RepairFacilityID = "repairFacilityID";
            public const string EstimateID = "estimateID";

            public const string CreatedDateTime = "createdDateTime";

            public const string OwnerFirstName = "ownerFirstName";
            public const string OwnerLastName = "ownerLastName";
            public const string OwnerAddress1 = "ownerAddress1";
            public const string OwnerAddress2 = "ownerAddress2";
            public const string OwnerCity = "ownerCity";
            public const string OwnerStateCode = "ownerStateCode";
            public const string OwnerPostalCode = "ownerPostalCode";
            public const string OwnerPrimaryPhone = "ownerPrimaryPhone";
            public const string OwnerSecondaryPhone = "ownerSecondaryPhone";

            public const string InsuranceCompanyName = "insuranceCompanyName";
            public const string InsuranceClaimNumber = "insuranceClaimNumber";
            public const string InsurancePolicyNumber = "insurancePolicyNumber";
            public const string InsuranceDeductible = "insuranceDeductible";

            public const string VehicleVin = "vehicleVin";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMake = "vehicleMake";
            public const string VehicleModel = "vehicleModel";

            public const string SourceVendorCode = "sourceVendorCode";

            public const string GrossAmount = "grossAmount";
            public const string CustomerPayAmount = "customerPayAmount";
            public const string InsurancePayAmount = "insurancePayAmount";

            public const string TotalLaborHours = "totalLaborHours";
        }

        /// <summary>
        /// Backing field for SourceVendorCode, kept explicit so the setter can check the value; it
        /// stays null on an instance built by the default constructor until ReadXml sets it.
        /// </summary>
        private string _sourceVendorCode;

        /// <summary>
        /// Leaves every property at its default value, so ReadXml has to run before the object is
        /// used; SourceVendorCode in particular is null until then.
        /// </summary>
        public Lead()
        {
            // don't remove this default constructor - it is required for serialization.
        }

        /// <summary>
        /// Sets every value except ServiceWriter, which callers assign separately through its
        /// public setter; leadID becomes ID.
        /// </summary>
        public Lead(long leadID, int repairFacilityID, long estimateID,
            DateTime createdDateTime, 
            string ownerFirstName, string ownerLastName, string ownerAddress1, string ownerAddress2, 
            string ownerCity, string ownerStateCode, string ownerPostalCode, string ownerPrimaryPhone, string ownerSecondaryPhone,
            string insuranceCompanyName, string insuranceClaimNumber, string insurancePolicyNumber, decimal? insuranceDeductible,
            string vehicleVin, int? vehicleYear, string vehicleMake, string vehicleModel,
            string sourceVendorCode, decimal grossAmount, decimal customerPayAmount, decimal insurancePayAmount,
            decimal? totalLaborHours)
        {
            this.ID = leadID;
            this.RepairFacilityID = repairFacilityID;
            this.EstimateID = estimateID;
            this.CreatedDateTime = createdDateTime;
            this.OwnerFirstName = ownerFirstName;
            this.OwnerLastName = ownerLastName;
            this.OwnerAddress1 = ownerAddress1;
            this.OwnerAddress2 = ownerAddress2;
            this.OwnerCity = ownerCity;
            this.OwnerStateCode = ownerStateCode;
            this.OwnerPostalCode = ownerPostalCode;
            this.OwnerPrimaryPhone = ownerPrimaryPhone;
            this.OwnerSecondaryPhone = ownerSecondaryPhone;
            this.InsuranceCompanyName = insuranceCompanyName;
            this.InsuranceClaimNumber = insuranceClaimNumber;
            this.InsurancePolicyNumber = insurancePolicyNumber;
            this.InsuranceDeductible = insuranceDeductible;
            this.VehicleVin = vehicleVin;
            this.VehicleYear = vehicleYear;
            this.VehicleMake = vehicleMake;
            this.VehicleModel = vehicleModel;
            // Routed through the guarded property setter, so a null sourceVendorCode hits the
            // Asserter check; the other assignments have no checks, so null owner, insurance or
            // vehicle strings pass through unchanged.
            this.SourceVendorCode = sourceVendorCode;
            this.GrossAmount = grossAmount;
            this.CustomerPayAmount = customerPayAmount;
            this.InsurancePayAmount = insurancePayAmount;
            this.TotalLaborHours = totalLaborHours;
        }

        // properties

        public long ID { get; private set; }

        public int RepairFacilityID { get; private set; }

        public long EstimateID { get; private set; }

        /// <summary>
        /// The only property with a public setter and the only one the constructor does not set;
        /// when it is null, WriteXml emits no element for it.
        /// </summary>
        public WorkerSimple ServiceWriter { get; set; }

        public DateTime CreatedDateTime { get; private set; }

        public string OwnerFirstName { get; private set; }

        public string OwnerLastName { get; private set; }

        public string OwnerAddress1 { get; private set; }

        public string OwnerAddress2 { get; private set; }

        public string OwnerCity { get; private set; }

        public string OwnerStateCode { get; private set; }

        public string OwnerPostalCode { get; private set; }

        public string OwnerPrimaryPhone { get; private set; }

        public string OwnerSecondaryPhone { get; private set; }

        public string InsuranceCompanyName { get; private set; }

        public string InsuranceClaimNumber { get; private set; }

        public string InsurancePolicyNumber { get; private set; }

        public decimal? InsuranceDeductible { get; private set; }

        public string VehicleVin { get; private set; }

        public int? VehicleYear { get; private set; }

        public string VehicleMake { get; private set; }

        public string VehicleModel { get; private set; }

        /// <summary>
        /// Both paths that set this value, the constructor and ReadXml, go through the null check
        /// in the setter below.
        /// </summary>
        public string SourceVendorCode
        {
            get { return _sourceVendorCode; }
            private set
            {
                Asserter.AssertIsNotNull("SourceVendorCode", value);
                _sourceVendorCode = value;
            }
        }

        /// <summary>
        /// The three amounts are stored as given; no relation among the gross, customer and
        /// insurance amounts is checked here.
        /// </summary>
        public decimal GrossAmount { get; private set; }

        public decimal CustomerPayAmount { get; private set; }

        public decimal InsurancePayAmount { get; private set; }

        public decimal? TotalLaborHours { get; private set; }

        // methods

        public static string XmlRootTag
        {
            // Exposed statically so other code can compare a reader's current element name against
            // it without an instance, in the same way that ReadXml here tests against
            // WorkerSimple.XmlRootTag.
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Instance override required by the base class; it returns the static XmlRootTag, so both
        /// names always agree.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return Lead.XmlRootTag; }
        }

        /// <summary>
        /// Reads the fields in the exact order WriteXml writes them; versionNumber is passed on
        /// only to the nested WorkerSimple, so Lead's own element layout does not vary with it.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.ID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LeadID);
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            this.EstimateID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.EstimateID);

            // The service writer element is optional and has no wrapper, so its presence is
            // detected from the current node name once estimateID has been read. Example: if
            // WriteXml had a null ServiceWriter, the next node is createdDateTime, this test
            // fails, and ServiceWriter stays null.
            if (xmlReader.Name == WorkerSimple.XmlRootTag)
            {
                this.ServiceWriter = new WorkerSimple();
                this.ServiceWriter.ReadFullXml(xmlReader, versionNumber);
            }

            this.CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);

            this.OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
            this.OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);
            this.OwnerAddress1 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerAddress1);
            this.OwnerAddress2 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerAddress2);
            this.OwnerCity = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCity);
            this.OwnerStateCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerStateCode);
            this.OwnerPostalCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerPostalCode);
            this.OwnerPrimaryPhone = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerPrimaryPhone);
            this.OwnerSecondaryPhone = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerSecondaryPhone);

            this.InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
            this.InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);
            this.InsurancePolicyNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsurancePolicyNumber);
            this.InsuranceDeductible = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.InsuranceDeductible);

            this.VehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            this.VehicleYear = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.VehicleYear);
            this.VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            this.VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);

            // Assigned through the guarded setter, so the value returned here is also checked
            // against null.
            this.SourceVendorCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.SourceVendorCode);

            this.GrossAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.GrossAmount);
            this.CustomerPayAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.CustomerPayAmount);
            this.InsurancePayAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.InsurancePayAmount);

            this.TotalLaborHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TotalLaborHours);
        }

        /// <summary>
        /// Writes in the same order ReadXml reads. Adding, removing or moving an element here needs
        /// the matching change there, or later reads meet the wrong element.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LeadID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateID, this.EstimateID);
            // Nothing is written when ServiceWriter is null, which lets the name test in ReadXml
            // tell whether a service writer was present.
            if (this.ServiceWriter != null)
            {
                this.ServiceWriter.WriteFullXml(xmlWriter, versionNumber);
            }
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);

            // Owner, insurance and vehicle fields use the optional writers, matching the optional
            // reads. Identifiers, the creation date, the vendor code and the three amounts use the
            // required ones.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerFirstName, this.OwnerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, this.OwnerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerAddress1, this.OwnerAddress1);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerAddress2, this.OwnerAddress2);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerCity, this.OwnerCity);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerStateCode, this.OwnerStateCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerPostalCode, this.OwnerPostalCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerPrimaryPhone, this.OwnerPrimaryPhone);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerSecondaryPhone, this.OwnerSecondaryPhone);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, this.InsuranceCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceClaimNumber, this.InsuranceClaimNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsurancePolicyNumber, this.InsurancePolicyNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceDeductible, this.InsuranceDeductible);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, this.VehicleVin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, this.VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, this.VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, this.VehicleModel);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SourceVendorCode, this.SourceVendorCode);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.GrossAmount, this.GrossAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerPayAmount, this.CustomerPayAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InsurancePayAmount, this.InsurancePayAmount);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TotalLaborHours, this.TotalLaborHours);
        }
    }
}
