using System;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Describes the type of worker
    /// </summary>
    public enum AbstractWorkerType
    {
        /// <summary>
        /// Single employee
        /// </summary>
        Worker = 1,

        /// <summary>
        /// Multiple employees grouped together
        /// </summary>
        Team = 2,

        /// <summary>
        /// The principal of a timecard
        /// </summary>
        Principal = 3
    }
}
