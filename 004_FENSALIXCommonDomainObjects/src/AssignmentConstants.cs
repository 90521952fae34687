namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// These sentinel strings stand in for unknown or absent values. They must not collide with any
    /// real insurance, branch or claim code.
    /// </summary>
    public static class AssignmentConstants
    {
        // Specifies value used when creating manual opportunity with unknown Insurance Code
        public const string ManualInsuranceCode = "<><>";
        
        // Specifies value used when creating manual opportunity with unknown Branch Code
        public const string ManualBranchCode = "-_-_";

        // This is used when there is no claim number
        public const string EmptyClaimNumber = "[{}]";

        // This indicates that a claim is a customer pay claim
        public const string CustomerPayCarrierCode = "CPT1";
    }
}
