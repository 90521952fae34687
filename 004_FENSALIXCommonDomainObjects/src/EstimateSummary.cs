/*
 * Carries a read-only summary of an estimate: owner names, vehicle details, insurer, claim number,
 * version, amount, line count and two timestamps. It converts to and from XML through the
 * XmlVersionConvertableBase overrides. Values arrive either through the full constructor, or
 * through ReadXml after the parameterless constructor. The private setters allow no other change.
 * Two computed properties build display text from the stored fields through ContactUtility and
 * VehicleUtility. WriteXml takes a version number that affects only the company-name element,
 * while ReadXml reads every element the same way whatever version it is given.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class EstimateSummary : XmlVersionConvertableBase
    {
        /// <summary>
        /// Parameterless constructor for serializing
        /// </summary>
        public EstimateSummary()
        { }

        /// <summary>
        /// Constructor for the estimate summary.
        /// </summary>
        public EstimateSummary(string ownerFirstName,
                                string ownerLastName,
                                string ownerCompanyName,
                                int? vehicleYear,
                                string vehicleMake,
                                string vehicleModel,
                                string vehicleVin,
                                string insuranceCompanyName,
                                string claimNumber,
                                string estimateVersion,
                                decimal estimateAmount,
                                int estimateLines,
                                DateTime filesetModifiedDateTime,
                                DateTime createdDateTime)
        {
            // Stores each argument unchanged with no checks, so null strings and a null year are
            // kept as given.
            this.OwnerFirstName = ownerFirstName;
            this.OwnerLastName = ownerLastName;
            this.OwnerCompanyName = ownerCompanyName;
            this.VehicleYear = vehicleYear;
            this.VehicleMake = vehicleMake;
            this.VehicleModel = vehicleModel;
            this.VehicleVin = vehicleVin;
            this.InsuranceCompanyName = insuranceCompanyName;
            this.ClaimNumber = claimNumber;
            this.EstimateVersion = estimateVersion;
            this.EstimateAmount = estimateAmount;
            this.EstimateLines = estimateLines;
            this.FilesetModifiedDateTime = filesetModifiedDateTime;
            this.CreatedDateTime = createdDateTime;
        }

        #region Public Properties

        /// <summary>
        /// The private setters mean that only the constructors and ReadXml ever assign these
        /// properties.
        /// </summary>
        public string OwnerFirstName { get; private set; }

        public string OwnerLastName { get; private set; }

        public string OwnerCompanyName { get; private set; }

        /// <summary>
        /// A nullable year, written and read through the optional-element helpers, unlike the four
        /// non-nullable values at the end.
        /// </summary>
        public int? VehicleYear { get; private set; }

        public string VehicleMake { get; private set; }

        public string VehicleModel { get; private set; }

        public string VehicleVin { get; private set; }

        public string InsuranceCompanyName { get; private set; }

        public string ClaimNumber { get; private set; }

        public string EstimateVersion { get; private set; }

        /// <summary>
        /// Non-nullable, so an instance built with the parameterless constructor holds 0 here until
        /// ReadXml runs.
        /// </summary>
        public decimal EstimateAmount { get; private set; }

        public int EstimateLines { get; private set; }

        /// <summary>
        /// Holds DateTime.MinValue on a parameterless instance until ReadXml fills it.
        /// </summary>
        public DateTime FilesetModifiedDateTime { get; private set; }

        public DateTime CreatedDateTime { get; private set; }

        #endregion

        #region Public Display Properties

        /// <summary>
        /// Owner full name.
        /// </summary>
        public string OwnerFullName
        {
            get
            {
                // Any non-empty company name wins, even one made only of spaces, because
                // IsNullOrEmpty doesn't trim. Only a null or "" company name falls back to the
                // person's names.
                if(string.IsNullOrEmpty(this.OwnerCompanyName))
                {
                    // The first and last names are passed separately, and
                    // ContactUtility.GetFullNameReverse decides how they are joined.
                    return ContactUtility.GetFullNameReverse(this.OwnerFirstName, this.OwnerLastName);
                }

                return this.OwnerCompanyName;
            }
        }

        /// <summary>
        /// Vehicle description.
        /// </summary>
        public string VehicleDescription
        {
            get 
            {
                // Passes the nullable year straight through, so the helper receives null when the
                // year is unknown.
                return VehicleUtility.GetDescription(this.VehicleYear, this.VehicleMake, this.VehicleModel);
            }
        }

        #endregion

        #region Version Conversion Members

        /// <summary>
        /// Gives the base class the root element name from XmlTag.Root.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Writes the elements in the order ReadXml reads them. Strings and the nullable year use
        /// the optional helpers; the amount, the line count and both timestamps use the required
        /// helpers.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerFirstName, this.OwnerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, this.OwnerLastName);
            // Only this element goes through the version-aware helper, which receives both the
            // requested versionNumber and the fixed value 2. Every other element is written the
            // same way for any version.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.OwnerCompanyName, versionNumber, 2, this.OwnerCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, this.VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, this.VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, this.VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, this.VehicleVin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, this.InsuranceCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClaimNumber, this.ClaimNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateVersion, this.EstimateVersion);
            // The four required values always have a value, since their types can't be null.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateAmount, this.EstimateAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateLines, this.EstimateLines);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FilesetModifiedDateTime, this.FilesetModifiedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
        }

        /// <summary>
        /// versionNumber is not used here, so reading is the same for every version.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
            this.OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);
            // Read with the plain optional helper, whatever version the document was written for.
            this.OwnerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCompanyName);
            this.VehicleYear = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.VehicleYear);
            this.VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            this.VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            this.VehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            this.InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
            this.ClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimNumber);
            this.EstimateVersion = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateVersion);
            // Required reads for the four non-nullable values. These properties have no null state
            // in which to record a missing element.
            this.EstimateAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.EstimateAmount);
            this.EstimateLines = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.EstimateLines);
            this.FilesetModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.FilesetModifiedDateTime);
            this.CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
        }

        #endregion

        #region Constants

        /// <summary>
        /// Element names exactly as they appear in the XML. The string values, not these member
        /// names, are what existing documents contain, so each value must stay as it is for earlier
        /// data to round-trip.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "estimateSummary";

            public const string OwnerFirstName = "ownerFirstName";
            public const string OwnerLastName = "ownerLastName";
            public const string OwnerCompanyName = "ownerCompanyName";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMake = "vehcileMake";
            public const string VehicleModel = "vehicleModel";
            public const string VehicleVin = "vehicleVin";
            public const string InsuranceCompanyName = "insuranceCompanyName";
            public const string ClaimNumber = "claimNumber";
            public const string EstimateVersion = "estimateVersion";
            public const string EstimateAmount = "estimateAmount";
            public const string EstimateLines = "estimateLines";
            public const string FilesetModifiedDateTime = "filesetModifiedDateTime";
            public const string CreatedDateTime = "createdDateTime";
        }
        #endregion
    }
}
