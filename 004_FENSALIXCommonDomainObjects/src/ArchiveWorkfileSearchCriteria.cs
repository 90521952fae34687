using System;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Encapsulates the criteria used to search the archive workfile, which is not exposed to the user.
    /// </summary>
    [Serializable]
    public class ArchiveWorkfileSearchCriteria : Framework.XmlConvertableBase
    {
        #region Constructor(s)

        /// <summary>
        /// Initializes the criteria with default values - you need to set <see cref="RepairFacilityID"/> before using it.
        /// </summary>
        public ArchiveWorkfileSearchCriteria()
        {
            // Default cap; ReadXml overwrites it because the element is required.
            MaxResultCount = 100;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Optional, identifies the repair facility that performed the repair order. 
        /// </summary>
        public Int32? RepairFacilityID { get; set; }

        /// <summary>
        /// Optional, free-text terms the application will try to match on within the archive workfile.
        /// </summary>
        public string QuickSearchTerms { get; set; }

        /// <summary>
        /// Optional, by default the search will retrive the first 100 records.
        /// </summary>
        public Int32 MaxResultCount { get; set; }

        #endregion

        #region XML Serialization

        /// <summary>
        /// Element names define the exchange format and must match between client and server.
        /// </summary>
        static class XmlTag
        {
            internal const string Root = "archiveWorkfileSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string QuickSearchTerms = "quickSearchTerms";
            public const string MaxResultCount = "maxResultCount";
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
            // Order must match WriteXml since each element is read positionally.
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            QuickSearchTerms = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.QuickSearchTerms);
            MaxResultCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.MaxResultCount);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.QuickSearchTerms, QuickSearchTerms);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MaxResultCount, MaxResultCount);
        }

        #endregion
    }
}
