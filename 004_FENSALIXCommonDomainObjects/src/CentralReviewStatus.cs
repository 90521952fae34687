/*
 * Byte-backed central review states numbered 1 to 3, each with a lower-case Description phrase.
 */
using System;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    public enum CentralReviewStatus : byte
    {
        [Description("Ready for review")]
        ReadyForReview = 1,

        [Description("Review complete")]
        ReviewComplete = 2,

        [Description("Action required")]
        ActionRequired = 3
    }
}
