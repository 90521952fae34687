/*
 * Result codes for a pay period change: Success is 0, and codes 1 to 6 each name one reason the
 * change did not happen. Each Description holds the full sentence for the user, such as code 2,
 * which asks for search results to be refreshed because the period was modified, or code 4, which
 * reports that another pay period is already open.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
  public enum PayPeriodChangeResultCode
  {
    [Description("The pay period change was successful.")]
		Success = 0,

    [Description("The pay period could not be updated because it is already Finalized.")]
		InvalidPayPeriodState = 1,

    [Description("The selected pay period has been modified.  Please refresh search results.")]
		InvalidPayPeriodTimestamp = 2,

    [Description("The pay period could not be created it already exists for the repair facility.")]
		InvalidPayPeriod = 3,

    [Description("The pay period could not be opened because another pay period is already open.")]
		OpenPayPeriodExists = 4,

    [Description("The pay period could not be finalized because allocated team earnings do not balance.")]
    PayPeriodTeamPayUnbalanced = 5,

    [Description("The pay period could not be modified because other pay periods have been used after the period's end date.")]
    DependentPayPeriodExists = 6
  }
}
