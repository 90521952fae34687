using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Base class for Workfile and Assignment search criteria, encapsulating common properties.
    /// </summary>
    [Serializable]
    public abstract class OpportunitySearchCriteriaBase : XmlConvertableBase
    {
        #region Constructor(s)

        /// <summary>
        /// Shared class constructor logic.
        /// </summary>
        internal OpportunitySearchCriteriaBase()
        {
            // Defaults for a new search; ReadXml replaces both because their elements are
            // required.
            MaxResultCount = 100;
            RetrieveLatestNotes = true;
        }

        /// <summary>
        /// Shared class constructor logic.
        /// </summary>
        internal OpportunitySearchCriteriaBase(OpportunitySearchScope searchScope)
        {
            MaxResultCount = 100;
            RetrieveLatestNotes = true;

            // Only this constructor sets the scope; the parameterless one leaves the enum's
            // default value.
            this.SearchScope = searchScope;
        }

        #endregion

        #region Properties

        /// <summary>
        /// This property determines how the caller interprets the search results - whether they are represented as 
        /// LeadID groups of AssignmentIDs, or Workfiles.
        /// </summary>
        public OpportunitySearchScope SearchScope { get; set; }

        /// <summary>
        /// Optional, identifies the repair facility that performed the repair order. 
        /// </summary>
        public Int32? RepairFacilityID { get; set; }

        /// <summary>
        /// Optional, restricts the search to a certain stage. A search can optionally also specify a secondary stage 
        /// (i.e., first stage "or" second stage). 
        /// </summary>
        public CustomerVisitStage? Stage { get; set; }

        /// <summary>
        /// Optional, restricts the search to a secondary stage (see discussion on <see cref="Stage"/>).
        /// </summary>
        public CustomerVisitStage? SecondaryStage { get; set; }

        /// <summary>
        /// Optional, indicates whether to return results that match the value specified.
        /// </summary>
        public FileStatus? Status { get; set; }

        /// <summary>
        /// Optional, indicates whether to return workfiles based on their cancelled status.
        /// </summary>
        public bool? Cancelled { get; set; }

        /// <summary>
        /// Indicates whether, after the search is run on the database and returns a list of unique IDs, the application should
        /// run a second query on the database and return the latest notes - if a search is purely mechanical, this step is not
        /// necessary. In addition, the options screen determines whether to show notes, etc.
        /// </summary>
        public bool RetrieveLatestNotes { get; set; }

        /// <summary>
        /// Maximum records to return per page, supply 0 to request all records. Defaults to 100.
        /// </summary>
        public int MaxResultCount { get; set; }

        #endregion

        #region XML Serialization

        private class XmlTag
        {
            public const string Root = "opportunitySearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string CustomerVisitStage = "customerVisitStage";
            public const string CustomerVisitSecondaryStage = "customerVisitSecondaryStage";
            /// <summary>
            /// Read only, never written: its presence in an incoming document forces SearchScope to
            /// New.
            /// </summary>
            public const string CustomerVisitTernaryStage = "customerVisitTernaryStage";
            public const string FileStatus = "fileStatus";
            public const string Cancelled = "cancelled";
            public const string SearchScope = "searchScope";
            public const string RetrieveLatestNotes = "retrieveLatestNotes";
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
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            Stage = XmlUtility.ReadOptionalElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
            SecondaryStage = XmlUtility.ReadOptionalElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitSecondaryStage);
            // Its value is not kept; only whether the element exists matters.
            CustomerVisitStage? tertiaryStage = XmlUtility.ReadOptionalElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitTernaryStage);

            // Held until after the required searchScope element is read, because that read would
            // otherwise overwrite the forced value.
            OpportunitySearchScope? originalSearchScope = null;

            if (tertiaryStage != null)
            {
                originalSearchScope = OpportunitySearchScope.New;
            }

            Status = XmlUtility.ReadOptionalElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            Cancelled = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.Cancelled);
            // Required, so a document without it fails to load even when the tertiary stage
            // element is present.
            SearchScope = XmlUtility.ReadRequiredElementAsEnumName<OpportunitySearchScope>(xmlReader, XmlTag.SearchScope);

            // Applied after reading so a document with a tertiary stage always ends up with scope
            // New, whatever searchScope it carried.
            if (originalSearchScope != null)
            {
                SearchScope = originalSearchScope.Value;
            }

            RetrieveLatestNotes = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.RetrieveLatestNotes);
            // 0 means all records, per the property comment; the value is read as given with no
            // range check.
            MaxResultCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.MaxResultCount);
        }

        /// <summary>
        /// The tertiary stage is not written, so a document that round-trips through here loses the
        /// marker and keeps the New scope it was given.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerVisitStage, Stage);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerVisitSecondaryStage, SecondaryStage);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FileStatus, Status);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Cancelled, Cancelled);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SearchScope, SearchScope);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RetrieveLatestNotes, RetrieveLatestNotes);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MaxResultCount, MaxResultCount);
        }

        #endregion
    }
}
