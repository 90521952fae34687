using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    //------------------------------------------------------------------------------------------------
    /// <summary>
    /// The MT0330Request for saving a repair order and releasing the lock.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "It is used in other business line.")]
    public sealed class MT0330Request : XmlVersionConvertableBase
    {
        #region XmlTag
        static class XmlTag
        {
            public const string Root = "mt0330Request";
            public const string LeadID = "leadID";
            public const string PathwaysWorkfileID = "pathwaysWorkfileID";
            public const string CreationSourceStage = "creationSourceStage";
            public const string CreationSourceID = "creationSourceID";
            public const string MergeSourceID = "mergeSourceID";
            public const string MergeSourceStage = "mergeSourceStage";
            public const string IsLockRetained = "isLockRetained";
            public const string PerformDuplicateClaimCheck = "performDuplicateClaimCheck";
            public const string RepairsCompletedChangeReasonType = "repairsCompletedChangeReasonType";
            public const string RepairsCompletedChangeReasonNotes = "repairsCompletedChangeReasonNotes";
            public const string SkipRepairOrderVersionCreation = "skipRepairOrderVersionCreation";
            public const string SkipRepairOrderMilestonesUpdate = "skipRepairOrderMilestonesUpdate";
            public const string ReturnPathwaysXmlIfSuccessful = "returnPathwaysXmlIfSuccessful";
            public const string ItemHistoryEntriesForCreation = "itemHistoryEntriesForCreation";
            public const string RepairOrderUpdateAction="repairOrderUpdateAction";
        }
        #endregion

        #region Constructors
        //------------------------------------------------------------------------------------------------
        /// <summary>
        /// Reconstitution Constructor
        /// </summary>
        public MT0330Request()
        {
        }

        //------------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor used for RO updates
        /// </summary>
        /// <param name="repairOrder">RepairOrder to update</param>
        /// <param name="isLockRetained"></param>
        /// <param name="skipRepairOrderVersionCreation">If set to true this will skip the creation of a new RepairOrderVersion</param>
        public MT0330Request(RepairOrder repairOrder, bool isLockRetained, bool skipRepairOrderVersionCreation)
        {
            this.RepairOrder = repairOrder;

            this.IsLockRetained = isLockRetained;
            this.SkipRepairOrderVersionCreation = skipRepairOrderVersionCreation;
        }
       
        //------------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor used for RO creation
        /// </summary>
        /// <param name="leadID">ID of the Lead used to create the RepairOrder</param>
        /// <param name="repairOrder">RepairOrder to create</param>
        /// <param name="estimateAdjustment">Estimate Adjustment associated with the RepairOrder</param>
        /// <param name="isLockRetained"></param>
        public MT0330Request(Int64 leadID, RepairOrder repairOrder, EstimateAdjustment estimateAdjustment, bool isLockRetained)
        {
            this.CreationSourceID = leadID;
            this.CreationSourceStage = CustomerVisitStage.Lead;

            this.RepairOrder = repairOrder;
            this.EstimateAdjustment = estimateAdjustment;
            this.IsLockRetained = isLockRetained;
        }
                
        //------------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor used for RO creation
        /// </summary>
        /// <param name="creationSourceID">Customer ID of the creation source (i.e. Assignment ID, Pathways Workfile ID, Archive Assignment ID, etc) used to create the RepairOrder</param>
        /// <param name="repairOrder">RepairOrder to create</param>
        /// <param name="isLockRetained"></param>
        ///<param name="creationSourceStage">Creation source of the RO</param>
        public MT0330Request(Int64 creationSourceID, CustomerVisitStage creationSourceStage, RepairOrder repairOrder, bool isLockRetained)
        {
            // Lead is not accepted here; lead-based creation goes through the constructor that
            // takes an EstimateAdjustment.
            Asserter.Assert(creationSourceStage == CustomerVisitStage.Assignment || 
                            creationSourceStage == CustomerVisitStage.PathwaysWorkfile || 
                            creationSourceStage == CustomerVisitStage.WorkfileCopy || 
                            creationSourceStage == CustomerVisitStage.SupplementAssignment ||
                            creationSourceStage == CustomerVisitStage.ArchivedWorkfile, "Source must be Assignment or Pathways Workfile Import");
            
            this.CreationSourceID = creationSourceID;
            this.CreationSourceStage = creationSourceStage;
            
            this.RepairOrder = repairOrder;
            this.IsLockRetained = isLockRetained;
        }
        #endregion

        #region CreationSourceID and CreationSourceStage
        /// <summary>
        /// The source Customer ID. Corresponds to a Lead or an Assignment
        /// </summary>
        public Int64? CreationSourceID
        {
            get;
            private set;
        }

        /// <summary>
        /// Stage of the source assoicatd with CreationSourceID
        /// </summary>
        public CustomerVisitStage? CreationSourceStage
        {
            get;
            private set;
        }
        #endregion

        #region ItemHistoryEntriesForCreation
        /// <summary>
        /// This collection will be used to manually create record in ItemHistory table. The collection will be empty 
        /// when sending WEB to MT0330 request. For MT351 the BL will populate the collection so that AppLogic can create
        /// the necessary DB record.
        /// </summary>
        public List<ItemHistory> ItemHistoryEntriesForCreation
        {
            get;
            set;
        }
        #endregion

        #region IsLockRetained
        /// <summary>
        /// Sets if the workfile should release the lock or retain it.
        /// </summary>
        public bool IsLockRetained
        {
            get;
            private set;
        }
        #endregion

        #region EstimateAdjustment
        /// <summary>
        /// The Estimate Adjustment level data (e.g. taxes, summary, etc).
        /// </summary>
        public EstimateAdjustment EstimateAdjustment
        {
            get;
            private set;
        }
        #endregion

        #region MergeSourceID and MergeSourceStage
        /// <summary>
        /// The source Customer ID that is being or has been merged. Corresponds to an Assignment
        /// </summary>
        public Int64? MergeSourceID
        {
            get;
            set;
        }

        /// <summary>
        /// Stage of the source assoicatd with MergeSourceStage
        /// </summary>
        public CustomerVisitStage? MergeSourceStage
        {
            get;
            set;
        }
        #endregion

        #region PerformDuplicateClaimCheck
        /// <summary>
        /// If this is set to true, the Business logic will make a BB call to the duplicate claims service to see whether or not
        /// there are any duplicate claims.
        /// </summary>
        public bool PerformDuplicateClaimCheck
        {
            get;
            set;
        }
        #endregion

        #region RepairsCompletedChangeReasonType / RepairsCompletedChangeReasonNotes
        public RepairsCompletedChangeReasonType? RepairsCompletedChangeReasonType
        {
            get;
            set;
        }
        public string RepairsCompletedChangeReasonNotes
        {
            get;
            set;
        }
        #endregion

        #region SkipRepairOrderVersionCreation

        public bool SkipRepairOrderVersionCreation
        {
            get; private set;
        }

        #endregion

        #region SkipRepairOrderMilestonesUpdate

        public bool SkipRepairOrderMilestonesUpdate
        {
            get;
            set;
        }

        #endregion

        #region ReturnPathwaysXmlIfSuccessful
        /// <summary>
        /// When TRUE, the Business Logic will return the Pathways formatted message to Web Service so that it can be processed without
        /// an additional web service call.
        /// </summary>
        public bool ReturnPathwaysXmlIfSuccessful
        { 
            get; set; 
        }
        #endregion
                
        #region RepairOrderUpdateAction
        public RepairOrderUpdateAction? RepairOrderUpdateAction
        {
            get;
            set;
        }
        #endregion

        #region RepairOrder

        /// <summary>
        /// The RepairOrder that is being created/updated.
        /// </summary>
        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }
            private set
            {
                Asserter.AssertIsNotNull("RepairOrder", value);
                _repairOrder = value;
            }
        }

        RepairOrder _repairOrder;
        #endregion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            Int64? leadID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.LeadID);
            Int64? pathwaysWorkfileID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.PathwaysWorkfileID);
            // Older messages carry leadID or pathwaysWorkfileID instead of the generic pair; these
            // are mapped onto CreationSourceID and CreationSourceStage, with the lead winning if
            // both are present.
            if (leadID != null || pathwaysWorkfileID != null)
            {
                this.CreationSourceID = (Int64)(leadID != null ? leadID : pathwaysWorkfileID);
                this.CreationSourceStage = (leadID != null) ? CustomerVisitStage.Lead : CustomerVisitStage.PathwaysWorkfile;
            }
            else
            {
                // The generic pair is only looked for when neither legacy element was found.
                CreationSourceID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CreationSourceID);
                CreationSourceStage = XmlUtility.ReadOptionalElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CreationSourceStage);
            }

            MergeSourceID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.MergeSourceID);
            MergeSourceStage = XmlUtility.ReadOptionalElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.MergeSourceStage);
            this.IsLockRetained = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLockRetained);
            // A missing element counts as false, while ReturnPathwaysXmlIfSuccessful below
            // defaults to true, so an older sender gets the Pathways XML returned.
            PerformDuplicateClaimCheck = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.PerformDuplicateClaimCheck) ?? false;
            RepairsCompletedChangeReasonType = XmlUtility.ReadOptionalElementAsEnumName<RepairsCompletedChangeReasonType>(xmlReader, XmlTag.RepairsCompletedChangeReasonType);
            RepairsCompletedChangeReasonNotes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairsCompletedChangeReasonNotes);
            this.SkipRepairOrderVersionCreation = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.SkipRepairOrderVersionCreation) ?? false;
            
            // Goes through the private setter, so the repair order is never null after a
            // successful read.
            this.RepairOrder = new RepairOrder();
            this.RepairOrder.ReadFullXml(xmlReader, versionNumber);

            // The estimate adjustment is optional and only read when the next element is its root
            // tag; it has to follow the repair order.
            if (xmlReader.Name == EstimateAdjustment.RootXmlTag)
            {
                this.EstimateAdjustment = new EstimateAdjustment();
                this.EstimateAdjustment.ReadFullXml(xmlReader);
            }

            SkipRepairOrderMilestonesUpdate = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.SkipRepairOrderMilestonesUpdate) ?? false;
            ReturnPathwaysXmlIfSuccessful = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.ReturnPathwaysXmlIfSuccessful) ?? true;
            
            if (xmlReader.Name == XmlTag.ItemHistoryEntriesForCreation)
            {
                this.ItemHistoryEntriesForCreation = new List<ItemHistory>();
                CollectionXmlConverter.ReadFullVersionXml<ItemHistory>(xmlReader, versionNumber, this.ItemHistoryEntriesForCreation, XmlTag.ItemHistoryEntriesForCreation);
            }

            RepairOrderUpdateAction = XmlUtility.ReadOptionalElementAsEnumName<RepairOrderUpdateAction>(xmlReader, XmlTag.RepairOrderUpdateAction);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // Only the generic creation source elements are written; the legacy leadID and
            // pathwaysWorkfileID forms are accepted on read only.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreationSourceID, CreationSourceID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreationSourceStage, CreationSourceStage);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MergeSourceID, MergeSourceID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MergeSourceStage, MergeSourceStage);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsLockRetained, this.IsLockRetained);
            // Always written although it is read as optional, so a newer reader never falls back
            // to the default.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PerformDuplicateClaimCheck, PerformDuplicateClaimCheck);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairsCompletedChangeReasonType, this.RepairsCompletedChangeReasonType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairsCompletedChangeReasonNotes, RepairsCompletedChangeReasonNotes);
            // Written only from Version19 on, so older readers never see an element they do not
            // know.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.SkipRepairOrderVersionCreation, versionNumber, 
                XmlVersionNumber.Version19, this.SkipRepairOrderVersionCreation);

            Asserter.AssertIsNotNull("RepairOrder", this.RepairOrder);
            // This sets lean serialization on the caller's RepairOrder object itself, and the flag
            // stays set after the write.
            this.RepairOrder.IsLeanSerialization = true;
            this.RepairOrder.WriteFullXml(xmlWriter, versionNumber);

            if (this.EstimateAdjustment != null)
            {
                this.EstimateAdjustment.WriteFullXml(xmlWriter);
            }

            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.SkipRepairOrderMilestonesUpdate, versionNumber, 
                XmlVersionNumber.Version37, this.SkipRepairOrderMilestonesUpdate);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ReturnPathwaysXmlIfSuccessful, versionNumber, 
                XmlVersionNumber.Version37, ReturnPathwaysXmlIfSuccessful);

            //Note: the condition is sloppy but acceptable since currently only MT0351 sends back ItemHistory data
            if (ItemHistoryEntriesForCreation != null && ItemHistoryEntriesForCreation.Count > 0)
            {
                CollectionXmlConverter.WriteFullVersionXml<ItemHistory>(xmlWriter, versionNumber, XmlVersionNumber.Version42,
                    ItemHistoryEntriesForCreation, XmlTag.ItemHistoryEntriesForCreation);
            }

            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RepairOrderUpdateAction, versionNumber, XmlVersionNumber.Version43, this.RepairOrderUpdateAction);
        }
    }
}
