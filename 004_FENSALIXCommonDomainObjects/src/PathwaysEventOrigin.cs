namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;

    /// <summary>
    /// Represents the originator of Pathways events with respect to the file.
    /// </summary>
    public enum PathwaysEventOrigin
    {
        /// <summary>
        /// Indicates an undefined originator.
        /// </summary>
        [Description("NONE")]
        None,

        /// <summary>
        /// The repair facility envelope.
        /// </summary>
        [Description("REPAIR_FACILITY")]
        RepairFacility,

        /// <summary>
        /// The insurance company envelope.
        /// </summary>
        [Description("INSURANCE_COMPANY")]
        InsuranceCompany,

        /// <summary>
        /// The claim office envelope.
        /// </summary>
        [Description("EVORG_CLAIM_OFFICE")]
        ClaimOffice,

        /// <summary>
        /// The independent appraiser company envelope.
        /// </summary>
        [Description("INDAPPR_COMPANY")]
        IndependentAppraiserCompany,

        /// <summary>
        /// The independent appraiser office envelope.
        /// </summary>
        [Description("INDAPPR_OFFICE")]
        IndependentAppraiserOffice,
    }
}
