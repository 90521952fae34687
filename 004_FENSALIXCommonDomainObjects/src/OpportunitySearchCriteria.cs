/*
 * Holds the filter values for an opportunity search and converts them to XML, appended after
 * whatever OpportunitySearchCriteriaBase reads and writes. Most string setters pass the value to
 * Asserter.AssertIsValidString with per-property limits, then store a transformed copy:
 * GetLikeEscapedString for most strings and GetTrimmedString for the VIN. ReadXml fills the
 * backing fields directly, so values coming from XML skip both the check and the transformation.
 * WriteXml emits each element through the getters, which return the stored, already-transformed
 * values. Base content comes first in both directions, and the element order in ReadXml mirrors
 * WriteXml.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public class OpportunitySearchCriteria :
        OpportunitySearchCriteriaBase
    {
        #region Properties

        /// <summary>
        /// Backing fields hold the value after the setter's transformation, or the raw text from
        /// ReadXml. The getter can therefore return something other than the string that was
        /// assigned.
        /// </summary>
        private String _repairOrderNumber;
        private String _jobNumber;
        private String _customerLastName;
        private String _serviceWriterName;
        private String _vehicleVin;
        private String _vehicleLicenseNumber;
        private String _vehicleMakeCode;
        private String _vehicleMakeName;
        private String _insuranceCompanyName;

        /// <summary>
        /// Unlike the other strings, this one has no check and no transformation, and it is stored
        /// exactly as assigned.
        /// </summary>
        public String QuickSearchTerms { get; set; }

        public String RepairOrderNumber
        {
            get { return _repairOrderNumber; }
            set
            {
                // The limits 0 and 20 go to Asserter.AssertIsValidString before anything is
                // stored. If the check fails, the field keeps its previous value.
                Asserter.AssertIsValidString("RepairOrderNumber", value, 0, 20, true);
                // The stored value is the output of GetLikeEscapedString, not the input. Code that
                // compares RepairOrderNumber with the assigned string must allow for this.
                _repairOrderNumber = StringUtility.GetLikeEscapedString(value);
            }
        }

        public String JobNumber
        {
            get { return _jobNumber; }
            set
            {
                Asserter.AssertIsValidString("JobNumber", value, 0, 16, true);
                _jobNumber = StringUtility.GetLikeEscapedString(value);
            }
        }

        public String CustomerLastName
        {
            get
            {
                return _customerLastName;
            }
            set
            {
                Asserter.AssertIsValidString("CustomerLastName", value, 0, 50, true);
                _customerLastName = StringUtility.GetLikeEscapedString(value);
            }
        }

        public String ServiceWriterName
        {
            get { return _serviceWriterName; }
            set
            {
                Asserter.AssertIsValidString("ServiceWriterName", value, 0, 50, true);
                _serviceWriterName = StringUtility.GetLikeEscapedString(value);
            }
        }

        public String VehicleVin
        {
            get { return _vehicleVin; }
            set
            {
                Asserter.AssertIsValidString("VehicleVin", value, 0, 17, true);
                // The VIN is the only string here stored through GetTrimmedString instead of
                // GetLikeEscapedString.
                _vehicleVin = StringUtility.GetTrimmedString(value);
            }
        }

        public String VehicleLicenseNumber
        {
            get { return _vehicleLicenseNumber; }
            set
            {
                Asserter.AssertIsValidString("VehicleLicenseNumber", value, 0, 10, true);
                _vehicleLicenseNumber = StringUtility.GetLikeEscapedString(value);
            }
        }

        public String VehicleMakeCode
        {
            get { return _vehicleMakeCode; }
            set
            {
                // This property uses limits 4 and 4, where every other validated string here
                // starts at 0.
                Asserter.AssertIsValidString("VehicleMakeCode", value, 4, 4, true);
                _vehicleMakeCode = StringUtility.GetLikeEscapedString(value);
            }
        }

        public String VehicleMakeName
        {
            get { return _vehicleMakeName; }
            set
            {
                Asserter.AssertIsValidString("VehicleMakeName", value, 0, 25, true);
                _vehicleMakeName = StringUtility.GetLikeEscapedString(value);
            }
        }

        public String InsuranceCompanyName
        {
            get { return _insuranceCompanyName; }
            set
            {
                Asserter.AssertIsValidString("InsuranceCompanyName", value, 0, 128, true);
                _insuranceCompanyName = StringUtility.GetLikeEscapedString(value);
            }
        }

        /// <summary>
        /// These nullable filters have no validation. Null is their unset state, and each one goes
        /// to the optional XML read and write helpers.
        /// </summary>
        public CustomerVisitStage? SecondaryStage { get; set; }

        public Int32? AssignedToUserID { get; set; }

        public Boolean? IsEstimateRecommended { get; set; }

        public Boolean? IsUnassigned { get; set; }

        public Int64? MergeSourceID { get; set; }

        /// <summary>
        /// The element names form the wire format. VehicleLicensePlate is the tag used for the
        /// VehicleLicenseNumber property, in both ReadXml and WriteXml.
        /// </summary>
        private class XmlTag
        {
            public const String QuickSearchTerms = "quickSearchTerms";
            public const String RepairOrderNumber = "repairOrderNumber";
            public const String JobNumber = "jobNumber";
            public const String CustomerLastName = "customerLastName";
            public const String ServiceWriterName = "serviceWriterName";
            public const String VehicleVin = "vehicleVin";
            public const String VehicleLicensePlate = "vehicleLicensePlate";
            public const String VehicleMakeCode = "vehicleMakeCode";
            public const String VehicleMakeName = "vehicleMakeName";
            public const String InsuranceCompanyName = "insuranceCompanyName";
            public const String CustomerVisitSecondaryStage = "customerVisitSecondaryStage";
            public const String AssignedToUserID = "assignedToUserID";
            public const String IsEstimateRecommended = "isEstimateRecommended";
            public const String IsUnassigned = "isUnassigned";
            public const String MergeSourceID = "mergeSourceID";
        }

        #endregion

        #region Methods

        #region Constructors

        public OpportunitySearchCriteria()
        {
        }

        /// <summary>
        /// Passes the search scope to OpportunitySearchCriteriaBase. The parameterless constructor
        /// passes nothing and leaves every filter null.
        /// </summary>
        public OpportunitySearchCriteria(OpportunitySearchScope searchScope)
            : base(searchScope)
        {
        }

        #endregion

        #endregion

        #region Member objects

        /// <summary>
        /// Reads base content first and then this class's elements, in the same order WriteXml
        /// writes them. A different order would leave optional elements unmatched.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            base.ReadXml(xmlReader);
            QuickSearchTerms = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.QuickSearchTerms);

            // Assigns the backing fields, not the properties. XML values therefore skip
            // AssertIsValidString and are not transformed again, and the text that WriteXml wrote
            // from the stored values is restored as it was.
            _repairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            _jobNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.JobNumber);
            _customerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerLastName);
            _serviceWriterName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterName);
            _vehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            // Reads the "vehicleLicensePlate" element into the license-number field.
            _vehicleLicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleLicensePlate);
            _vehicleMakeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeCode);
            _vehicleMakeName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeName);
            _insuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);

            // The stage is read as an enum name, and the next lines read typed optional values.
            SecondaryStage = XmlUtility.ReadOptionalElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitSecondaryStage);
            AssignedToUserID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.AssignedToUserID);
            IsEstimateRecommended = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsEstimateRecommended);
            IsUnassigned = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsUnassigned);
            MergeSourceID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.MergeSourceID);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // The base is written first so that ReadXml, which calls base.ReadXml first, meets its
            // elements at the expected position.
            base.WriteXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.QuickSearchTerms, QuickSearchTerms);
            // These calls use the getters, so each string is written in its stored form (escaped
            // or trimmed), not the form originally assigned.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.JobNumber, JobNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerLastName, CustomerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterName, ServiceWriterName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, VehicleVin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleLicensePlate, VehicleLicenseNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeCode, VehicleMakeCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeName, VehicleMakeName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, InsuranceCompanyName);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerVisitSecondaryStage, SecondaryStage);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignedToUserID, AssignedToUserID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsEstimateRecommended, IsEstimateRecommended);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsUnassigned, IsUnassigned);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MergeSourceID, MergeSourceID);

        }
        #endregion
    }
}
