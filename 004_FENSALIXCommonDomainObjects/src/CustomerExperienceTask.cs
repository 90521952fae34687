/*
 * Customer experience tasks numbered from 0 in declaration order, each with a Description text.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Customer experience tasks
    /// </summary>
    public enum CustomerExperienceTask
    {
        /// <summary>
        /// CallForPickup is 0, so a default value of this enum equals CallForPickup rather than no
        /// task.
        /// </summary>
        [Description("Call for pick up")] CallForPickup = 0,
        [Description("Notify repairs delayed")] NotifyRepairsDelayed = 1,
        [Description("Reply to customer")] ReplyToCustomer = 2,
        [Description("status update")] StatusUpdate = 3,
        [Description("Sell Repair")] SellRepair = 4,
        [Description("Review hot sheet")] ReviewHotSheet = 5,
        [Description("Follow-up call")] FollowUpCall = 6,
        [Description("Reply to email")] ReplyToEmail = 7,
        [Description("Reply to text message")] ReplyToTextMessage = 8,
    }
}
