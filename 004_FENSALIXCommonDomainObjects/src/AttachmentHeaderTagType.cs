using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// attachment priority used to put certain attachments on the estimate report.
    /// </summary>
    public enum AttachmentHeaderTagType
    {
        /// <summary>
        /// The descriptions are written for the user and state whether the attachment goes to the
        /// insurance company.
        /// </summary>
        [Description("Send to insurance company")]
        IncludeWithWorkFile = 1,
        [Description("Do not send to insurance company")]
        InternalOnly = 2,
    }
}
