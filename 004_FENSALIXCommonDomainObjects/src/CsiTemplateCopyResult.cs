/*
 * Reports, for one repair facility, the status of a template copy as a CsiTemplateCopyMessage
 * value, with an optional facility name, and converts it to and from versioned XML.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class CsiTemplateCopyResult : XmlVersionConvertableBase
    {
        public int RepairFacilityID { get; set; }
        public string RepairFacilityName { get; set; }
        /// <summary>
        /// Stored in the XML under the csiTemplateCopyStatus tag, not under a name matching this
        /// property.
        /// </summary>
        public CsiTemplateCopyMessage TemplateCopyStatus { get; set; }

        #region Xml Conversion Implementation
        private class XmlTag
        {
            public const string Root = "csiTemplateCopyResult";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityName = "repairFacilityName";
            public const string CsiTemplateCopyStatus = "csiTemplateCopyStatus";
        }

        /// <summary>
        /// Reads contents of Xml for the domain object.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // The status is read through the generic enum-ID helper and written in WriteXml as a
            // plain int cast. The XML therefore holds the enum's number, not its name.
            TemplateCopyStatus = XmlUtility.ReadRequiredElementAsEnumID<CsiTemplateCopyMessage>(xmlReader, XmlTag.CsiTemplateCopyStatus );
            // The name is optional and comes last in both methods, after the status.
            RepairFacilityName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairFacilityName);
        }

        /// <summary>
        /// Writes all the contents of the domain to Xml.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CsiTemplateCopyStatus, (int)TemplateCopyStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityName, RepairFacilityName);
        }

        #region IXmlConvertable<CsiTemplateCopyResult> members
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
