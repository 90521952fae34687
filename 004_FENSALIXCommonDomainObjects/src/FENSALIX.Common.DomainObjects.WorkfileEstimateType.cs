namespace FENSALIX.Common.DomainObjects {
    using System.ComponentModel;


    /// <summary>
    /// Values run 10, 30, 50, so a lower number is more severe; a check like "severity &lt;=
    /// Warning" takes Fatal and Warning.
    /// </summary>
    public enum TranslationExceptionSeverity {
        [Description("Exception precludes translation.")]
        Fatal = 10,

        [Description("Translation completed, but totals do not match estimating software amounts.")]
        Warning = 30,

        [Description("Exception is for informational purposes only.")]
        Information = 50
    }

    public enum WorkfileEndType {
        [Description("Closed Date")]
        ClosedDate = 0,

        [Description("Vehicle Out")]
        VehicleOut = 1
    }

    /// <summary>
    /// Values are spaced out, with room left between them for later types; Supplement sits apart at
    /// 100.
    /// </summary>
    public enum WorkfileEstimateType {
        Default = 0,

        NoEstimate = 1,

        UnrelatedPriorDamage = 10,

        Audit = 20,

        RelatedPriorDamage = 30,

        TotalLoss = 40,

        Estimate = 50,

        Supplement = 100
    }

    /// <summary>
    /// The first two values match WorkfileEndType, so a value from that enum keeps its meaning
    /// here.
    /// </summary>
    public enum WorkfileOrSurveyEndType {
        [Description("Closed Date")]
        ClosedDate = 0,

        [Description("Vehicle Out")]
        VehicleOut = 1,

        [Description("Survey Complete Date")]
        SurveyCompleteDate = 2
    }

    /// <summary>
    /// Named estimating systems sit below 100; generic EMS formats start at 100.
    /// </summary>
    public enum TranslationType {
        FensalixPathways = 1,
        QuarovelUltramate = 2,
        AudatexADxE = 3,

        GenericEms201 = 100,
        GenericEms26 = 101,
    }
    
    public enum WorkfileOrigin : byte 
    {        
	    /// <summary>
	    /// Workfile was created by an insurance provider on the FENSALIX Network.
	    /// </summary>
        [Description("INTERNAL")]
        Internal = 1,
        
	    /// <summary>
        /// Workfile was created by an insurance provider outside the FENSALIX Network.
        /// </summary>
        [Description("EXTERNAL")]
        External = 2,
        
	    /// <summary>
        /// Workfile was created as a copy of an existing workfile.
        /// </summary>
        [Description("WORKFILE COPY")]
        WorkfileCopy = 3
    };

    /// <summary>
    /// EMS 201 / PWC 3.4 upload packages
    /// </summary>
    public enum UploadInputFormat {
        /// <summary>
        /// No explicit values, so EmsBinary is 0 and the default.
        /// </summary>
        EmsBinary,
        PathwaysXml
    }
}
