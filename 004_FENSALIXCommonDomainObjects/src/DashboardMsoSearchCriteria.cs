/*
 * Search criteria for a dashboard lookup, made of an optional facility ID, optional search text
 * and a page number, serialized through XmlVersionConvertableBase.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class DashboardMsoSearchCriteria : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "dashboardMsoSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string SearchText = "searchText";
            public const string PageNumber = "pageNumber";
        }

        public int? RepairFacilityID { get; set; }
        public string SearchText { get; set; }
        public int PageNumber { get; set; }

        #region XmlConvertableBase

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairFacilityID = xmlReader.ReadOptionalElementAsInt32(XmlTag.RepairFacilityID);
            SearchText = xmlReader.ReadOptionalElement(XmlTag.SearchText);
            // A missing page number reads as 0, so PageNumber always has a value even though it is
            // read optionally.
            PageNumber = xmlReader.ReadOptionalElementAsInt32(XmlTag.PageNumber) ?? 0;
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchText, SearchText);
            // The page number goes through the required versioned helper with the literal 47 as
            // its version argument. The other two elements are written without regard to
            // versionNumber.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.PageNumber, versionNumber, 47, PageNumber);
        }

        #endregion
    }
}
