namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Pathways event codes.
    /// </summary>
    public sealed class PathwaysEventCode
    {
        #region Event codes for workfile events

        /// <summary>
        /// Repair order is re-opened.
        /// </summary>
        public const string RepairOrderReOpened = "RSMOP";

        /// <summary>
        /// Repair work is started.
        /// </summary>
        public const string RepairWorkStarted = "RSMST";

        /// <summary>
        /// Repair work is completed.
        /// </summary>
        public const string RepairWorkCompleted = "RSMCL";

        /// <summary>
        /// Repair work is cancelled.
        /// </summary>
        public const string RepairWorkCancelled = "RSMXR";

        /// <summary>
        /// Assignment is cancelled.
        /// </summary>
        public const string AssignmentCancelled = "RSMXA";

        /// <summary>
        /// Correspondence is printed.
        /// </summary>
        public const string CorrespondencePrinted = "FPAA";

        /// <summary>
        /// Correspondence is reprinted.
        /// </summary>
        public const string CorrespondenceRePrinted = "FRPT";

        /// <summary>
        /// Work file has been created.
        /// </summary>
        public const string WorkFileCreated = "VWFC";

        /// <summary>
        /// The state of work file has changed.
        /// </summary>
        public const string WorkFileStateChanged = "WFST";

        /// <summary>
        /// Work file has been externalized.
        /// </summary>
        public const string WorkFileExternalized = "IEWC";

        /// <summary>
        /// The first line has been entered for a pre-liminary estimate.
        /// </summary>
        public const string PrelimEstimateFirstLineWritten = "ESLI";

        /// <summary>
        /// The first line has been entered for an update estimate.
        /// </summary>
        public const string UpdEstimateFirstLineWritten = "FUPD";
        
        /// <summary>
        /// The first line has been entered for a repair directive.
        /// </summary>
        public const string RpdEstimateFirstLineWritten = "FRPD";

        /// <summary>
        /// An estimate of record has been created.
        /// </summary>
        public const string EstimateOfRecordCreated = "EORC";

        /// <summary>
        /// A preliminary supplement has been created.
        /// </summary>
        public const string PrelimSupplementCreated = "PSCR";

        /// <summary>
        /// A supplement of record has been created.
        /// </summary>
        public const string SupplementOfRecordCreated = "SORC";

        /// <summary>
        /// An eor repair order has been printed, per event type param(eventType = 3, action = "Save" or   "Save As").
        /// </summary>
        public const string EorFirstPrinted = "EIPR";

        /// <summary>
        /// A sor repair order has been printed, per event type param(eventType = 3, action = "Save" or   "Save As").
        /// </summary>
        public const string SorFirstPrinted = "SIPR";

        /// <summary>
        /// The agreed price is not confirmed for estimate.
        /// </summary>
        public const string AgreedPriceNotConfirmedForEstimate = "VWPU";

        /// <summary>
        /// The agreed price is confirmed for estimate.
        /// </summary>
        public const string AgreedPriceConfirmedForEstimate = "VWPC";

        /// <summary>
        /// The agreed price is not confirmed for supplement.
        /// </summary>
        public const string AgreedPriceNotConfirmedForSupplement = "VWSU";

        /// <summary>
        /// The agreed price is confirmed for supplement.
        /// </summary>
        public const string AgreedPriceConfirmedForSupplement = "VWSC";

        /// <summary>
        /// The agreed price is not confirmed for UPD.
        /// </summary>
        public const string AgreedPriceNotConfirmedForUpd = "VWUU";

        /// <summary>
        /// The agreed price is confirmed for UPD.
        /// </summary>
        public const string AgreedPriceConfirmedForUpd = "VWUC";

        /// <summary>
        /// Vehicle options changed after starting estimate.
        /// </summary>
        public const string VehicleOptionsChangedAfterStartingEstimate = "WOPC";

        /// <summary>
        /// Vehicle options changed after locking estimate.
        /// </summary>
        public const string VehicleOptionsChangedAfterLockingEstimate = "OPAF";

        /// <summary>
        /// Vehicle options changed after locking supplement.
        /// </summary>
        public const string VehicleOptionsChangedAfterLockingSupplement = "WFOS";

        /// <summary>
        /// Advisor report on estimate is requested.
        /// </summary>
        public const string AdvisorReportOnEstimateRequested = "AURQ";

        /// <summary>
        /// Advisor report on estimate is received.
        /// </summary>
        public const string AdvisorReportOnEstimateReceived = "AURC";

        /// <summary>
        /// Valuescope submission is done.
        /// </summary>
        public const string ValuescopeSubmissionDone = "VVSU";

        /// <summary>
        /// The repair response is received for vehicle valuation is received and added to the workfile.
        /// </summary>
        public const string ValuationResponseAddedToWorkfile = "VWV2";

        /// <summary>
        /// Valuescope reply transaction from ems found
        /// </summary>
        public const string EmsTransactionApplied = "EMSI";

        /// <summary>
        /// Scheduled out date is changed.
        /// </summary>
        public const string ScheduleOutDateChanged = "SODC";

        /// <summary>
        /// A schedule for RSM is created.
        /// </summary>
        public const string ScheduleInRsmCreated = "SCHD";

        /// <summary>
        /// Assignment type is changed.
        /// </summary>
        public const string AssignmentTypeChanged = "EATC";

        /// <summary>
        /// An estimate report is sent.
        /// </summary>
        public const string EstimateReportSent = "ECSN";

        /// <summary>
        /// An estimate report is resent.
        /// </summary>
        public const string EstimateReportResent = "WFRR";

        /// <summary>
        /// An estimate report file is created.
        /// </summary>
        public const string EstimateReportFileCreated = "ECOB";
        
        /// <summary>
        /// An claim summary is sent.
        /// </summary>
        public const string ClaimSummarySent = "VCCS";
        
        /// <summary>
        /// An claim summary file is created.
        /// </summary>
        public const string ClaimSummaryFileCreated = "CSOB";

        /// <summary>
        /// An claim summary is sent..
        /// </summary>
        public const string ClaimSummaryResent = "VCCR";

        /// <summary>
        /// An PriorDamage report is sent.
        /// </summary>
        public const string PriorDamageReportSent = "VCUS";

        /// <summary>
        /// An report is in out box.
        /// </summary>
        public const string ReportInOutBox = "RPOB";

        /// <summary>
        /// A file is returned early.
        /// </summary>
        public const string FileReturnedEarly = "WFFR";

        /// <summary>
        /// A file is stored early.
        /// </summary>
        public const string FileStoredEarly = "WFFS";

        /// <summary>
        /// An upd report file is created.
        /// </summary>
        public const string UpdReportFileCreated = "UPOB";

        /// <summary>
        /// An upd report is resent.
        /// </summary>
        public const string UpdReportResent = "VCUR";

        /// <summary>
        /// An rpd report file is created.
        /// </summary>
        public const string RpdReportFileCreated = "RSOB";

        /// <summary>
        /// An rpd report is resent.
        /// </summary>
        public const string RpdReportResent = "VCRR";

        /// <summary>
        /// An image workfile file is created.
        /// </summary>
        public const string ImageWorkfileCreated = "IMOB";

        /// <summary>
        /// An image is resent.
        /// </summary>
        public const string ImagesResent = "WFIR";

        /// <summary>
        /// Work file copy resent.
        /// </summary>
        public const string WorkfileCopyResent = "WFCT";

        /// <summary>
        /// Work file copy is in out box.
        /// </summary>
        public const string WorkfileCopyInOutBox = "WFCO";

        /// <summary>
        /// Work file is in out box.
        /// </summary>
        public const string WorkfileInOutBox = "WFOB";

        /// <summary>
        /// Work file is sent.
        /// </summary>
        public const string WorkfileSent = "WFSN";

        /// <summary>
        /// A Workfile is converted to another workfile format.
        /// </summary>
        public const string WorkfileConverted = "WCVT";

        /// <summary>
        /// A Workfile is converted to BMS 4.0 format.
        /// </summary>
        public const string WorkfileConvertedToRf = "WCRF";

        /// <summary>
        /// A Workfile is sent to remote.
        /// </summary>
        public const string WorkfileSentToRemote = "WFSR";

        /// <summary>
        /// A Workfile is sent to host.
        /// </summary>
        public const string WorkfileSentToHost = "WFSH";

        /// <summary>
        /// Vis request is sent.
        /// </summary>
        public const string VisRequestSent = "VISS";

        /// <summary>
        /// Vis report is received.
        /// </summary>
        public const string VisReceived = "VISR";
    
		/// <summary>
        /// Workfile replica imported into Pathways.
        /// </summary>
        public const string WorkfileReplicaImported = "WFDI";

        /// <summary>
        /// Rate page data is requested.
        /// </summary>
        public const string RpsDataRequested = "RRPS";

        /// <summary>
        /// Rate page data is resent.
        /// </summary>
        public const string RpsDataResent = "RPLS";

        /// <summary>
        /// Rate page data is retrieved and added.
        /// </summary>
        public const string RpsDataAdded = "RPLA";

        /// <summary>
        /// There is an error retrieving rate page data.
        /// </summary>
        public const string RpsDataError = "RPER";
    
        /// <summary>
        /// ClaimType is converted
        /// </summary>
        public const string ClaimTypeConverted = "WCTC";

        /// <summary>
        /// Assignment is date asisgned
        /// </summary>
        public const string DateAssigned = "DTAS";

        /// <summary>
        /// Assignment retrieved
        /// </summary>
        public const string AssignmentRetrieved = "ARTV";

        /// <summary>
        /// Workfile's associated notes were added
        /// </summary>
        public const string AssociatedNotesAdded = "ANAD";

        /// <summary>
        /// Merged.
        /// </summary>
        public const string WorkfileMerged = "JOBM";

        /// <summary>
        /// Estimate deleted.
        /// </summary>
        public const string EstimateDeleted = "PEDL";

        /// <summary>
        /// Supplement delete.
        /// </summary>
        public const string SupplementDeleted = "PSDL";
        
        #endregion
    }
}
