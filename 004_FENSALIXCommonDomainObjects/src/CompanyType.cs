using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Identifiers used int the business unit table. See ParametersDAO for Db representation.
    /// </summary>
    public enum CompanyType : byte
    {
        /// <summary>
        /// Byte-backed and starting at 1. IndependentAppraiser is displayed with a space.
        /// </summary>
        [Description("Repairer")]
        Repairer = 1,
        [Description("Independent Appraiser")]
        IndependentAppraiser = 2
    }
}
