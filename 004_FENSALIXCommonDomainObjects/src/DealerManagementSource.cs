using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// System that is the source of dealer management data
    /// </summary>
    public enum DealerManagementSource : byte
    {
        /// <summary>
        /// FensalixOne is 0, so an unset value reads as FensalixOne.
        /// </summary>
        [Description("FENSALIX ONE")]
        FensalixOne = 0,

        [Description("ADP DMS")]
        AdpDms = 1,
    }
}
