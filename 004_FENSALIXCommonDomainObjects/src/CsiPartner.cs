/*
 * Extends the external-partner record with a required repair facility number and an optional
 * company number, and writes both ahead of the inherited partner fields.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Caching;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class CsiPartner : ExternalPartner
    {
        public int RepairFacilityID { get; set; }
        public int? CompanyID { get; set; }

        #region Xml Conversion Implementation
        /// <summary>
        /// Has no Root tag, so XmlTagRoot comes from ExternalPartner and a CsiPartner is written
        /// under the same root element name as its base class.
        /// </summary>
        private class XmlTag
        {
            public const string RepairFacilityID = "repairFacilityID";
            public const string CompanyID = "companyID";
        }

        /// <summary>
        /// Reads contents of Xml for the domain object.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            CompanyID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CompanyID);
            // The base call comes after this class's own elements, so partnerGuid and partnerName
            // follow companyID in the stream. WriteXml keeps the same order.
            base.ReadXml(xmlReader, versionNumber); 
        }

        /// <summary>
        /// Writes all the contents of the domain to Xml.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompanyID, CompanyID);
            base.WriteXml(xmlWriter, versionNumber); 
        }
        #endregion
    }
}
