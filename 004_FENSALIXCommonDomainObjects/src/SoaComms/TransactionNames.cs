namespace FENSALIX.Common.DomainObjects.SoaComms
{
    /// <summary>
    /// Names of the message transactions. These are consts, so their values are compiled into the
    /// code that uses them. Changing a value needs a rebuild of every assembly that uses it.
    /// Renaming a field does not change the name that is sent.
    /// </summary>
    public class TransactionNames
    {
        /// <summary>
        /// An XML file, used to assign a workfile to another system.
        /// </summary>
        public const string Assignment = "Assignment";

        /// <summary>
        /// An XML file, used to send notes to a system.
        /// </summary>
        public const string AssignmentNotes = "AssignmentNotes";
        
        /// <summary>
        /// A Binary File.
        /// </summary>
        public const string DigitalImage = "DigitalImage";

        /// <summary>
        /// An XML file, used to send an event to a system.
        /// </summary>
        public const string Events = "Events";

        /// <summary>
        /// Transaction name with the same text as its field name.
        /// </summary>
        public const string ClaimMessage = "ClaimMessage";

        /// <summary>
        /// A JPEG File representing printer output.
        /// </summary>
        public const string PrintImage = "PrintImage";

        /// <summary>
        /// A transaction requesting and returning settings about routing.
        /// </summary>
        public const string RoutingSettings = "RoutingSettings";

        /// <summary>
        /// A Zip File containing data about a repair plan, usually sent from a valuation system.
        /// </summary>
        public const string RPS = "RPS";

        /// <summary>
        /// A transaction requesting and returning preferred supplier information.
        /// </summary>
        public const string RPSPreferredSuppliers = "RPSPreferredSuppliers";

        /// <summary>
        /// ! Deprecated. A Zip File containing just estimate data, ready for opening in a repair.
        /// </summary>
        public const string Workfile = "Workfile";

        /// <summary>
        /// A Binary File representing the Workfile
        /// </summary>
        public const string WorkfileBLOB = "WorkfileBLOB";

        /// <summary>
        /// A Workfile that has had its Workfile and Settings replaced with a Discarded marker.
        /// </summary>
        public const string WorkfileDiscard = "WorkfileDiscard";

        /// <summary>
        /// A Workfile retrieval for a remote shop publisher.
        /// </summary>
        public const string WorkfileRetrieval = "WorkfileRetrieval";

        /// <summary>
        /// Workfile Header Data. We use this to get at the guts of a Workfile.
        /// </summary>
        public const string Worklist = "Worklist";

        /// <summary>
        /// An XML file, containing the SDC Estimate Data.
        /// </summary>
        public const string SDC = "SDC";

        /// <summary>
        /// An XML file, containing the VIS Estimate Data.
        /// </summary>
        public const string VIS = "VIS";

        /// <summary>
        /// A transaction that contains all data necessary for a Salvage Assignment.
        /// </summary>
        public const string SalvageAssignment = "SalvageAssignment";

        /// <summary>
        /// An XML file, containing the Valuescope Estimate Data.
        /// </summary>
        public const string Valuescope = "Valuation";

        /// <summary>
        /// Transfer WorkfileProfile
        /// </summary>
        public const string ValuescopeProfile = "ValuationProfile";

        /// <summary>
        /// Transfer AccumarkData
        /// </summary>
        public const string AccumarkAdvisor = "EstimateReviewData";

        /// <summary>
        /// Transfer EstimaticIndicator
        /// </summary>
        public const string EstimaticIndicators = "EstimaticIndicators";

        /// <summary>
        /// Announce a profile to a server.
        /// </summary>
        public const string Profile = "Profile";

        /// <summary>
        /// Both association names are distinct from every other value in this class, so no two
        /// transactions share a name.
        /// </summary>
        public const string OfficeAssociation = "OfficeAssociation";

        public const string DeleteAssociation = "DeleteAssociation";
    }
}
