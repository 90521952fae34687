/*
 * Links a repair facility and a repairer to a carrier code and converts that link to and from XML.
 * The 64-bit ID is optional, while the facility ID, repairer ID and carrier code are required.
 * ReadXml and WriteXml handle the four elements in the same order, and neither consults
 * versionNumber.
 */
using System;

using FENSALIX.Framework;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class RepairFacilityCarrier : XmlVersionConvertableBase
    {
        /// <summary>
        /// The only nullable member, so it alone goes through the optional reader and writer; the
        /// two other IDs are 32-bit and required.
        /// </summary>
        public Int64? ID { get; set; }
        public int RepairFacilityID { get; set; }
        public int RepairerID { get; set; }
        public string CarrierCode { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #region | Overrides

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            RepairerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairerID);
            // CarrierCode is a required string element and is read last, matching WriteXml.
            CarrierCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierCode);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairerID, this.RepairerID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierCode, this.CarrierCode);
        }

        #endregion

        #region | XML Constants

        private class XmlTag
        {
            public const string Root = "repairFacilityCarrier";
            public const string ID = "id";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairerID = "repairerID";
            public const string CarrierCode = "carrierCode";
        }

        #endregion
    }
}
