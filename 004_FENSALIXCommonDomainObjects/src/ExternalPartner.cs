/*
 * Identifies an outside partner by GUID and name, and converts both to and from versioned XML as
 * required elements. The class is not sealed. CsiPartner derives from it, writes its own elements
 * first and then calls these methods, so in that case both fields come after the subclass
 * elements.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Caching;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class ExternalPartner : XmlVersionConvertableBase
    {
        public Guid PartnerGuid { get; set; }
        public string PartnerName { get; set; }

        #region Xml Conversion Implementation
        private class XmlTag
        {
            public const string Root = "externalPartner";
            public const string PartnerGuid = "partnerGuid";
            public const string PartnerName = "partnerName";
        }

        /// <summary>
        /// Reads contents of Xml for the domain object.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            PartnerGuid = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.PartnerGuid);
            PartnerName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartnerName );
        }

        /// <summary>
        /// Writes all the contents of the domain to Xml.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartnerGuid, PartnerGuid);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartnerName, PartnerName);
        }

        #region IXmlConvertable<ExternalPartner> members
        /// <summary>
        /// Subclasses that do not override XmlTagRoot, such as CsiPartner, inherit this root name.
        /// </summary>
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
