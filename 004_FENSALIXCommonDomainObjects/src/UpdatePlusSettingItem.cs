/*
 * Holds payer settings for one repair facility and carrier code: an optional ID, the facility ID,
 * an optional carrier code and seven booleans marking which payer types apply. ReadXml and
 * WriteXml handle the same ten elements in the same order, with ID and CarrierCode optional and
 * the rest required. UpdatePlusSettings keeps a list of these items, sorts it by ID and writes it
 * inside its own items element.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Update payer setting item
    /// </summary>
    public sealed class UpdatePlusSettingItem : XmlConvertableBase
    {
        /// <summary>
        /// Element names shared by ReadXml and WriteXml; renaming one without the other stops XML
        /// produced by one side from matching what the other expects.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "updatePlusSettingItem";
            public const string ID = "id";
            public const string RepairFacilityID = "repairFacilityID";
            public const string CarrierCode = "carrierCode";
            public const string IsPayerInsuranceCompany = "isPayerInsuranceCompany";
            public const string IsPayerInternal = "isPayerInternal";
            public const string IsPayerWarranty = "isPayerWarranty";
            public const string IsPayerSelfPay = "isPayerSelfPay";
            public const string IsPayerFleet = "isPayerFleet";
            public const string IsPayerOther = "isPayerOther";
            public const string IsPayerNotSpecified = "isPayerNotSpecified";
        }

        /// <summary>
        /// ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// Repair facility ID
        /// </summary>
        public int RepairFacilityID { get; set; }

        /// <summary>
        /// Carrier code
        /// </summary>
        public string CarrierCode { get; set; }

        /// <summary>
        /// Payer type of insurance company
        /// </summary>
        public bool IsPayerInsuranceCompany { get; set; }

        /// <summary>
        /// Payer type of internal
        /// </summary>
        public bool IsPayerInternal { get; set; }

        /// <summary>
        /// Payer type of warranty
        /// </summary>
        public bool IsPayerWarranty { get; set; }

        /// <summary>
        /// Payer type of self pay
        /// </summary>
        public bool IsPayerSelfPay { get; set; }

        /// <summary>
        /// Payer type of fleet
        /// </summary>
        public bool IsPayerFleet { get; set; }

        /// <summary>
        /// Payer type of others
        /// </summary>
        public bool IsPayerOther { get; set; }

        /// <summary>
        /// Payer type of not specified
        /// </summary>
        public bool IsPayerNotSpecified { get; set; }

        /// <summary>
        /// Reads in the same order as WriteXml writes. ID is optional, so an item saved without one
        /// comes back with a null ID. CarrierCode may likewise come back null.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            this.CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
            // The seven payer flags are independent required booleans. Nothing here ties them
            // together, so any mix, including several true at once or none at all, is read as
            // given.
            this.IsPayerInsuranceCompany = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerInsuranceCompany);
            this.IsPayerInternal = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerInternal);
            this.IsPayerWarranty = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerWarranty);
            this.IsPayerSelfPay = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerSelfPay);
            this.IsPayerFleet = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerFleet);
            this.IsPayerOther = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerOther);
            this.IsPayerNotSpecified = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerNotSpecified);
        }

        /// <summary>
        /// ID and CarrierCode are written as optional elements to match the optional reads.
        /// Reordering any call here without the same change in ReadXml would misalign the two
        /// sequences.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, this.CarrierCode);
            // Each flag is written as a required element even when false, so a reader always finds
            // all seven in sequence after the carrier code.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerInsuranceCompany, this.IsPayerInsuranceCompany);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerInternal, this.IsPayerInternal);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerWarranty, this.IsPayerWarranty);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerSelfPay, this.IsPayerSelfPay);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerFleet, this.IsPayerFleet);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerOther, this.IsPayerOther);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerNotSpecified, this.IsPayerNotSpecified);
        }

        /// <summary>
        /// Root tag for one item; UpdatePlusSettings passes its list of these items, together with
        /// its items tag, to CollectionXmlConverter.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
    }
}
