namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;

    /// <summary>
    /// PastAsOfDate options to display.
    /// </summary>
    public enum PastAsOfDateType
    {
        /// <summary>
        /// End of this Week
        /// </summary>
        [Description("End of This Week")]
        EndOfThisWeek,

        /// <summary>
        /// End of this Month
        /// </summary>
        [Description("End of This Month")]
        EndOfThisMonth,
        
        /// <summary>
        /// End of this Quarter
        /// </summary>
        [Description("End of This Quarter")]
        EndOfThisQuarter,
        
        /// <summary>
        /// End of this Year
        /// </summary>
        [Description("End of This Year")]
        EndOfThisYear,
        
        /// <summary>
        /// Yesterday
        /// </summary>
        Yesterday,
        
        /// <summary>
        /// End of last Week
        /// </summary>
        [Description("End of Last Week")]
        EndOfLastWeek,
        
        /// <summary>
        /// End of last Month
        /// </summary>
        [Description("End of Last Month")]
        EndOfLastMonth,
        
        /// <summary>
        /// End of last Quarter
        /// </summary>
        [Description("End of Last Quarter")]
        EndOfLastQuarter,
        
        /// <summary>
        /// End of last year
        /// </summary>
        [Description("End of Last Year")]
        EndOfLastYear,
        
        /// <summary>
        /// Custom, based on user input.
        /// </summary>
        Custom
    }
}
