/*
 * Carries a repair facility ID, a repair order number and an optional insurance claim number as an
 * XML message under the mt0306Request root. ReadXml and WriteXml handle the three elements in the
 * same order. The first two go through the required helpers and the claim number through the
 * optional ones.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT0306Request : XmlConvertableBase
    {
        #region Properties

        /// <summary>
        /// RepairFacilityID is a plain int: it defaults to 0, is always written, and is not
        /// range-checked.
        /// </summary>
        public int RepairFacilityID { get; set; }
        public string RepairOrderNumber { get; set; }
        /// <summary>
        /// InsuranceClaimNumber may be null; it is the only element handled by the optional
        /// helpers.
        /// </summary>
        public string InsuranceClaimNumber { get; set; }

        #endregion

        #region XmlConvertableBase Members

        /// <summary>
        /// Tag names shared by ReadXml and WriteXml; changing one alters the message format in both
        /// directions.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt0306Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string InsuranceClaimNumber = "insuranceClaimNumber";
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // No trimming or check is applied to the order number after reading; it is stored as
            // returned.
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);
        }
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceClaimNumber, InsuranceClaimNumber);
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor for this class. This constructor is required for XML deserialization.
        /// </summary>
        public MT0306Request()
        {
            // Intentionally left blank
        }
    }
    #endregion
}
