/*
 * Names the reference dates a value can be taken as of. No values are given explicitly, so the
 * compiler numbers them from Today = 0 to Custom = 11 in declaration order, and inserting or
 * reordering members shifts every later number.
 */
#region Namespace Imports


#endregion

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// See PerformanceExpectationDao.cs for custom data values interpretation
    /// </summary>
    public enum AsOfDateType
    {
        Today,
        [System.ComponentModel.Description("End of This Week")]
        EndOfThisWeek,
        [System.ComponentModel.Description("End of This Month")]
        EndOfThisMonth,
        [System.ComponentModel.Description("End of This Quarter")]
        EndOfThisQuarter,
        [System.ComponentModel.Description("End of This Year")]
        EndOfThisYear,
        Yesterday,
        [System.ComponentModel.Description("End of Last Week")]
        EndOfLastWeek,
        [System.ComponentModel.Description("End of Last Month")]
        EndOfLastMonth,
        [System.ComponentModel.Description("End of Last Quarter")]
        EndOfLastQuarter,
        [System.ComponentModel.Description("End of Last Year")]
        EndOfLastYear,
        /// <summary>
        /// By position, EndOfNextWeek is 10 and Custom is 11.
        /// </summary>
        [System.ComponentModel.Description("End of Next Week")]
        EndOfNextWeek,
        Custom,
    }
}
