/*
 * Holds one row of an archive workfile search (identifiers, dates, insurance and adjuster details,
 * vehicle and estimate figures) plus a VehicleOwner contact, and converts it to and from versioned
 * XML under the root tag "oppSearchResult". WriteXml writes the scalar fields as elements in a
 * fixed order and then has the owner contact write itself. ReadXml consumes those elements in the
 * same order and then has the owner read itself. An XmlReader only moves forward, so the two
 * methods must stay in step: adding, removing or reordering an element in one needs the same
 * change in the other. Only the owner contact receives versionNumber.
 */
using System;
using System.Xml;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Contains the details returned by an ArchiveWorkfileSearch.
    /// </summary>
    [Serializable]
    public class ArchiveWorkfileSearchResult : Framework.XmlVersionConvertableBase
    {
        /// <summary>
        /// Readonly and created with ContactType.VehicleOwner, so the owner object is never
        /// replaced. ReadXml fills this same instance after all scalar elements, and WriteXml
        /// appends its XML at the same point.
        /// </summary>
        public readonly Contact VehicleOwner = new Contact(ContactType.VehicleOwner);

        #region Constructor(s)

        /// <summary>
        /// Attaches an empty address, primary phone and secondary phone to the owner, so code that
        /// fills in owner details right after construction finds objects already there.
        /// </summary>
        public ArchiveWorkfileSearchResult()
        {
            VehicleOwner.PrimaryAddress = new ContactAddress();
            VehicleOwner.PrimaryPhone = new ContactPhone();
            VehicleOwner.SecondaryPhone = new ContactPhone();
        }

        #endregion

        #region Opportunity Search Properties

        /// <summary>
        /// Serialized as the required element "itemID", so a document lacking it goes through the
        /// required-element reader rather than the optional one.
        /// </summary>
        public Int64 ID { get; set; }

        /// <summary>
        /// Required in the XML, like ID, RepairFacilityName and CreatedDateTime; every other scalar
        /// here uses the optional readers and writers.
        /// </summary>
        public Int32 RepairFacilityID { get; set; }

        public string RepairFacilityName { get; set; }

        public string OwnerCompanyName { get; set; }

        public string OwnerFirstName { get; set; }

        public string OwnerLastName { get; set; }

        public string OwnerPrimaryPhoneNumber { get; set; }

        public string OwnerPrimaryPhoneExtension { get; set; }

        /// <summary>
        /// Nullable, so an absent phone type stays null instead of taking the enum's default
        /// member.
        /// </summary>
        public ContactPhoneType? OwnerPrimaryPhoneType { get; set; }

        public string OwnerSecondaryPhoneNumber { get; set; }

        public string OwnerSecondaryPhoneExtension { get; set; }

        public ContactPhoneType? OwnerSecondaryPhoneType { get; set; }

        /// <summary>
        /// Non-nullable and required in the XML, unlike ClosedDateTime, which may be absent.
        /// </summary>
        public DateTime CreatedDateTime { get; set; }

        public DateTime? ClosedDateTime { get; set; }

        public string ServiceWriterDisplayName { get; set; }

        public string InsuranceCompanyName { get; set; }

        /// <summary>
        /// Nullable decimal, so a deductible that was never given stays null rather than becoming
        /// zero.
        /// </summary>
        public decimal? Deductible { get; set; }

        public string ClaimNumber { get; set; }

        public string AdjusterName { get; set; }

        public string AdjusterPhoneNumber { get; set; }

        public string AdjusterPhoneExtension { get; set; }

        public ContactPhoneType? AdjusterPhoneType { get; set; }

        public string HatNumber { get; set; }

        public string VehicleVin { get; set; }

        /// <summary>
        /// Int16? to match the Int16 reader and writer used for "vehYear".
        /// </summary>
        public short? VehicleYear { get; set; }

        public string VehicleMake { get; set; }

        public string VehicleModel { get; set; }

        public string VehicleLicenseNumber { get; set; }

        public string VehicleExteriorColor { get; set; }

        /// <summary>
        /// Nullable like the other estimate figures, so an estimate without a gross total is kept
        /// as null, not 0.
        /// </summary>
        public decimal? EstimateGrossTotalAmount { get; set; }

        public decimal? EstimateTotalLaborHours { get; set; }

        public string EstimateSourceVendorCode { get; set; }

        public string EstimateSupplementNumber { get; set; }

        #endregion

        #region XML Serialization

        /// <summary>
        /// Element names used in the XML. Several are short forms ("insCo", "vehVin", "claimNum")
        /// that MergeAssignmentSearchResult also uses. Renaming one here changes this type's format
        /// and stops older documents from reading back.
        /// </summary>
        private static class XmlTag
        {
            public const string AdjusterName = "adjusterName";
            public const string AdjusterPhoneExtension = "adjPhoneExtension";
            public const string AdjusterPhoneNumber = "adjPhoneNum";
            public const string AdjusterPhoneType = "adjPhoneType";
            public const string ClaimNumber = "claimNum";
            public const string ClosedDateTime = "closedDateTime";
            public const string CreatedDateTime = "createdDateTime";
            public const string Deductible = "deductible";
            public const string EstimateGrossTotalAmount = "estimateGrossTotalAmount";
            public const string EstimateSourceVendorCode = "estimateSourceVendorCode";
            public const string EstimateSupplementNumber = "estimateSupplementNumber";
            public const string EstimateTotalLaborHours = "estimateTotalLaborHours";
            public const string HatNumber = "hatNumber";
            public const string InsuranceCompany = "insCo";
            public const string ID = "itemID";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityName = "repairFacilityName";
            public const string Root = "oppSearchResult";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string VehicleExteriorColor = "vehExtColor";
            public const string VehicleLicenseNumber = "vehLicNum";
            public const string VehicleMake = "vehMake";
            public const string VehicleModel = "vehModel";
            public const string VehicleVin = "vehVin";
            public const string VehicleYear = "vehYear";
        }

        /// <summary>
        /// Returns the same tag as XmlTagRoot, but without needing an instance, so code can match
        /// the root element before constructing an object.
        /// </summary>
        public static string XmlRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads the four required elements first (ID, repair facility ID and name, created time),
        /// then the optional ones in the same order WriteXml writes them. The owner contact comes
        /// last. versionNumber goes only to the owner.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            ClosedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ClosedDateTime);
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompany);
            Deductible = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.Deductible);
            ClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClaimNumber);
            AdjusterName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdjusterName);
            AdjusterPhoneNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdjusterPhoneNumber);
            AdjusterPhoneExtension = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AdjusterPhoneExtension);
            // The adjuster phone type is read with the enum-name reader for ContactPhoneType and
            // stays null when the element is absent.
            AdjusterPhoneType = XmlUtility.ReadOptionalElementAsEnumName<ContactPhoneType>(xmlReader, XmlTag.AdjusterPhoneType);
            HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            VehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            VehicleLicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleLicenseNumber);
            VehicleExteriorColor = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleExteriorColor);
            EstimateGrossTotalAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateGrossTotalAmount);
            EstimateTotalLaborHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateTotalLaborHours);
            EstimateSourceVendorCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateSourceVendorCode);
            EstimateSupplementNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateSupplementNumber);

            // Must stay after every scalar read, because WriteXml emits the owner's XML last and
            // the reader cannot go back.
            VehicleOwner.ReadFullXml(xmlReader, versionNumber);
        }

        /// <summary>
        /// Mirrors ReadXml element for element. The same four fields are written as required and
        /// the rest as optional, followed by the owner contact.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, RepairFacilityName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            // Only ClosedDateTime passes an explicit XmlDateTimeSerializationMode (Unspecified);
            // CreatedDateTime above uses the overload without a mode.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClosedDateTime, ClosedDateTime, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompany, InsuranceCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Deductible, Deductible);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClaimNumber, ClaimNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdjusterName, AdjusterName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdjusterPhoneNumber, AdjusterPhoneNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdjusterPhoneExtension, AdjusterPhoneExtension);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AdjusterPhoneType, AdjusterPhoneType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, VehicleVin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleLicenseNumber, VehicleLicenseNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleExteriorColor, VehicleExteriorColor);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateGrossTotalAmount, EstimateGrossTotalAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateTotalLaborHours, EstimateTotalLaborHours);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateSourceVendorCode, EstimateSourceVendorCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateSupplementNumber, EstimateSupplementNumber);

            // Written last so its elements follow the scalar ones, where ReadXml expects them.
            VehicleOwner.WriteFullXml(xmlWriter, versionNumber);
        }

        #endregion
    }
}
