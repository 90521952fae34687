using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Identifies the type of appointment being scheduled
    /// </summary>
    public enum DispatchScheduleType : byte
    {
        /// <summary>
        /// Byte-backed and starting at 1, so 0 is not a valid appointment type.
        /// </summary>
        [Description("Estimate")]
        Estimate = 1,
        [Description("Repair")]
        Repair = 2
    }
}
