namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Defines a class of constants to be used with our InfrastructureMessage related communications.
    /// </summary>
    public sealed class InfrastructureMessageConstants
    {
        /// <summary>
        /// Defines the FENSALIX base uri used for consistent reference links.
        /// </summary>
        public const string ReferenceBaseUri = "http://services.portal.example";

        /// <summary>
        /// constants for known company type names.
        /// </summary>
        public sealed class CompanyTypeNames
        {
            /// <summary>
            /// value representing a Consolidator.
            /// </summary>
            public const string Consolidator = "Consolidator";

            /// <summary>
            /// value representing an Insurer.
            /// </summary>
            public const string Insurer = "Insurer";

            /// <summary>
            /// value representing a Dispatcher.
            /// </summary>
            public const string Dispatcher = "Dispatcher";

            /// <summary>
            /// value representing a behavior when we can't determine a valid company type.
            /// </summary>
            public const string Unknown = "Unknown";
        }

        /// <summary>
        /// constants for known company contact types.
        /// </summary>
        public sealed class LocationTypeNames
        {
            /// <summary>
            /// value representing a CompanyType of a Claim Office.
            /// </summary>
            public const string ClaimOffice = "ClaimOffice";

            /// <summary>
            /// value representing a CompanyType of an Appraisal Office.
            /// </summary>
            public const string AppraisalOffice = "AppraisalOffice";

            /// <summary>
            /// value representing a CompanyType of a Repair Facility.
            /// </summary>
            public const string RepairFacility = "RepairFacility";

            /// <summary>
            /// value representing a CompanyType of an Independent Appraiser.
            /// </summary>
            public const string IndependentAppraiser = "IndependentAppraiser";

            /// <summary>
            /// value representing a behavior when we can't determine a valid Location type.
            /// </summary>
            public const string Unknown = "Unknown";
        }

        /// <summary>
        /// constants that we will use for referencing secondaryIDs.
        /// </summary>
        public sealed class SecondaryLocationIDKeys
        {
            /// <summary>
            /// Gets the string for a Uuid identifier.
            /// </summary>
            public const string UUID = "FENSALIX-UUID";
            
            /// <summary>
            /// Gets the string for a ReferenceUri identifier.
            /// </summary>
            public const string ReferenceUri = "FENSALIX-Reference";

            /// <summary>
            /// Gets the string for a DLCustID identifier.
            /// </summary>
            public const string DLCustID = "FENSALIX-EDS-Location-DLCustID";

            /// <summary>
            /// Gets the string for a LocationID identifier.
            /// </summary>
            public const string LocationID = "FENSALIX-EDS-LocationID";

            /// <summary>
            /// Gets the string for a MailboxID identifier.
            /// </summary>
            public const string MailboxID = "FENSALIX-EZNet-MailboxID";

            /// <summary>
            /// Gets the string for a OfficeCode identifier.
            /// </summary>
            public const string OfficeCode = "FENSALIX-Vantive-OfficeCode";

            /// <summary>
            /// Gets the string for a BillingLocationID identifier.
            /// </summary>
            public const string BillingLocationID = "FENSALIX-Billing-LocationID";

            /// <summary>
            /// Gets the string for an SSN idenifier.
            /// </summary>
            public const string SSN = "FENSALIX-Vantive-RepairLocation-SSN";
            
            /// <summary>
            /// Gets the string for an independent appraiser SSN idenifier.
            /// </summary>
            public const string IndependentAppraiserSSN = "FENSALIX-Vantive-IndependentAppraiser-SSN";

            /// <summary>
            /// Gets the string for the BAR identifier.
            /// </summary>
            public const string Bar = "BAR";

            /// <summary>
            /// Gets the string for the FI identifier.
            /// </summary>
            public const string FI = "FI";
            
            /// <summary>
            /// Gets the string for the UnitCode identifier.
            /// </summary>
            public const string UnitCode = "FENSALIX-UnitCode";
        }
    }
}
