/*
 * Describes a CSI template owned by one repair facility, optionally linked to a partner by GUID
 * and name, with a nested list of CsiTemplateItem rows, and converts it to and from versioned XML.
 * Both methods use the same order: ID, name, facility, shareData, partnerGuid, partnerName, then
 * the items under a "csiTemplateItems" wrapper. This order differs from the order in which the
 * properties are declared.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class CsiTemplate : XmlVersionConvertableBase
    {
        /// <summary>
        /// Nullable and optional in the XML, whereas the name, facility and ShareData flag are
        /// required elements.
        /// </summary>
        public int? CsiTemplateID { get; set; }
        public string CsiTemplateName { get; set; }
        public int RepairFacilityID { get; set; }
        public Guid? PartnerGuid { get; set; }
        public string PartnerName { get; set; }
        public bool ShareData { get; set; }

        /// <summary>
        /// A public, non-readonly field, so unlike CsiSurvey.Responses the list instance itself can
        /// be replaced by callers. ReadXml hands CollectionXmlConverter whatever instance is held
        /// at call time.
        /// </summary>
        public List<CsiTemplateItem> CsiTemplateItems = new List<CsiTemplateItem>();

        #region Xml Conversion Implementation
        private class XmlTag
        {
            public const string Root = "csiTemplate";
            public const string CsiTemplateID = "csiTemplateID";
            public const string CsiTemplateName = "csiTemplateName";
            public const string RepairFacilityID = "repairFacilityID";
            public const string PartnerGuid = "partnerGuid";
            public const string PartnerName = "partnerName";
            public const string ShareData = "shareData";
            public const string CsiTemplateItems = "csiTemplateItems";
        }

        /// <summary>
        /// Reads contents of Xml for the domain object.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            CsiTemplateID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CsiTemplateID);
            CsiTemplateName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CsiTemplateName);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // ShareData is read before the partner fields, mirroring WriteXml rather than the
            // declaration order. Keep both methods in step when reordering, since XmlReader only
            // moves forward.
            ShareData = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ShareData);
            PartnerGuid = XmlUtility.ReadOptionalElementAsGuid(xmlReader, XmlTag.PartnerGuid);
            PartnerName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PartnerName);
            CollectionXmlConverter.ReadFullXml(xmlReader, CsiTemplateItems, XmlTag.CsiTemplateItems);
        }

        /// <summary>
        /// Writes all the contents of the domain to Xml.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CsiTemplateID, CsiTemplateID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CsiTemplateName, CsiTemplateName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ShareData, ShareData);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartnerGuid, PartnerGuid);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartnerName, PartnerName);
            CollectionXmlConverter.WriteFullXml(xmlWriter, CsiTemplateItems, XmlTag.CsiTemplateItems);
        }

        #region IXmlConvertable<CsiTemplate> members
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        #endregion
        #endregion
    }
}
