/*
 * Byte-backed sub-types of a central review audit, each with a Description text.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    public enum CentralReviewAuditSubType : byte
    {
        [Description("Advisor Score")]
        AdvisorScore = 1,
        [Description("Estimate Total")]
        EstimateTotal = 2
    }
}
