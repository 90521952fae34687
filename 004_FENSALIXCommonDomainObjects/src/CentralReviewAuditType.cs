/*
 * Byte-backed audit types; Carrier's Description reads 'Insurance Company', not its name.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    public enum CentralReviewAuditType : byte
    {
         [Description("Estimator")]
         Estimator = 1,
         [Description("Insurance Company")]
         Carrier = 2
         
    }
}
