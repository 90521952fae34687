using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The search criteria for a dashboard search.
    /// </summary>
    public sealed class DashboardSearchCriteria : XmlConvertableBase
    {
        /// <summary>
        /// ID of repair facility.
        /// </summary>
        public int RepairFacilityID { get; set; }

        /// <summary>
        /// Text to search by.
        /// </summary>
        public string SearchText { get; set; }

        #region XML Serialization Support

        /// <summary>
        /// Root XML tag name for this object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Write object.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, RepairFacilityID);
            // SearchText is optional, so a null value is simply left out of the XML and the round
            // trip returns null.
            xmlWriter.WriteOptionalElement(XmlTag.SearchText, SearchText);
        }


        /// <summary>
        /// Read object.
        /// </summary>
        /// <param name="xmlReader">The XmlReader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the same order they are written: the facility ID first, then
            // the optional search text.
            RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
            SearchText = xmlReader.ReadOptionalElement(XmlTag.SearchText);
        }

        /// <summary>
        /// XML tag names for <see cref="DashboardSearchCriteria"/> class.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// The root XML tag for this class.
            /// </summary>
            public const string Root = "dashboardSearchCriteria";

            /// <summary>
            /// The XML tag for the RepairFacilityID property of this object.
            /// </summary>
            public const string RepairFacilityID = "repairFacilityID";

            /// <summary>
            /// The XML tag for the SearchText property of this object.
            /// </summary>
            public const string SearchText = "searchText";
        }
        #endregion
    }
}
