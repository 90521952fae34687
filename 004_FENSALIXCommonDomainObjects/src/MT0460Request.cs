/*
 * Looks something up by a 32-bit repair facility ID, a carrier code and a claim number. These
 * travel as three required XML elements in that order.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    public sealed class MT0460Request : XmlConvertableBase
    {
        /// <summary>
        /// Leaves the ID at 0 and both strings null until ReadXml runs.
        /// </summary>
        public MT0460Request()
        {
        }

        /// <summary>
        /// The values are stored as given, with no checks in this constructor.
        /// </summary>
        public MT0460Request(int repairFacilityID, string carrierCode, string claimNumber)
        {
            RepairFacilityID = repairFacilityID;
            CarrierCode      = carrierCode;
            ClaimNumber      = claimNumber;
        }

        public int RepairFacilityID { get; private set; }

        public string CarrierCode { get; private set; }

        public string ClaimNumber { get; private set; }
		
        #region XmlConvertableBase Implementation
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The facility ID is read as a 32-bit integer, while the neighbouring requests use
            // 64-bit IDs for their repair orders and items.
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // The codes are read as plain strings in the same order WriteXml emits them, and both
            // elements are required.
            CarrierCode      = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierCode);
            ClaimNumber      = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ClaimNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierCode,      CarrierCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClaimNumber,      ClaimNumber);
        }
        #endregion

        #region XmlTag Helper Class
        private static class XmlTag
        {
            public const string Root              = "mt0460Request";
            public const string RepairFacilityID  = "repairFacilityID";
            public const string CarrierCode       = "carrierCode";
            public const string ClaimNumber       = "claimNumber";
        }
        
        #endregion
    }
}
