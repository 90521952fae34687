/*
 * Defines whether a timecard is paid and the kinds of timecard revision recorded.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using FENSALIX.Framework;
    using System.Web;

    public enum TimecardPaidStatus {
        Unpaid = 0,
        Paid = 1
    }

    /// <summary>
    /// TimecardCreated = 0 is the default revision kind.
    /// </summary>
    public enum TimecardRevision {

        [Description("Timecard Created")]
        TimecardCreated = 0,

        [Description("Revised Hours")]
        RevisedHours = 1,

        [Description("Added Line")]
        AddedLine = 2
    }
}
