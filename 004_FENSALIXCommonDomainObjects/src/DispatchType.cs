/*
 * Byte-backed dispatch kinds: an assignment (1) or a supplement assignment (2).
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Types of Dispatch
    /// </summary>
    public enum DispatchType : byte
    {
        [Description("Assignment")]
        Assignment = 1,
        [Description("Supplement Assignment")]
        SupplementAssignment = 2
    }
}
