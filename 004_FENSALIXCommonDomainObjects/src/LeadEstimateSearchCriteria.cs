/*
 * Carries the filter for a lead estimate search, an optional repair facility ID and optional
 * search terms, and converts it to and from XML through the unversioned base class; ReadXml reads
 * the two elements in the same order WriteXml writes them.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class LeadEstimateSearchCriteria : XmlConvertableBase
    {
        #region private class XmlTag ......................................................
        private class XmlTag
        {
            public const string Root = "leadEstimateSearchCriteria";

            public const string RepairFacilityID = "repairFacilityID";
            public const string SearchTerms = "searchTerms";
        }

        #endregion

        /// <summary>
        /// Both filters start as null and stay so until a caller or ReadXml assigns them.
        /// </summary>
        private int? _repairFacilityID = null;
        private string _searchTerms = null;

        public int? RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        public string SearchTerms
        {
            get { return _searchTerms; }
            set { _searchTerms = value; }
        }

        #region abstract XmlConvertableBase override ......................................

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Assigns the backing fields directly, which has the same effect as the plain property
        /// setters; repairFacilityID must come before searchTerms.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            _repairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _searchTerms = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SearchTerms);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, _repairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchTerms, _searchTerms);
        }

        #endregion
    }
}
