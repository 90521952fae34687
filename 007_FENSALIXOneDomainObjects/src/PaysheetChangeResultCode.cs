/*
 * Result codes for a paysheet change: Success is 0, and codes 1 to 7 each name one reason it did
 * not happen, with the user-facing sentence in the Description. The reasons cover a finalized pay
 * period, a paysheet modified since it was loaded, a duplicate worker, a dependency on another
 * paysheet, unbalanced team earnings, a timecard session already on another paysheet, and a
 * paysheet that no longer exists.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
  public enum PaysheetChangeResultCode
  {
    [Description("The paysheet change was successful.")]
		Success = 0,

    [Description("The paysheet could not be updated because the pay period it belongs to is already Finalized.")]
		InvalidPayPeriodState = 1,

    [Description("The selected paysheet has been modified.  Please refresh search results.")]
		InvalidPayPeriodTimestamp = 2,

    [Description("The paysheet could not be created because another Paysheet already exists for the worker.")]
		InvalidPaysheetWorker = 3,

    [Description("The paysheet could not be deleted because it is dependent on another paysheet within the payroll.")]
		DependencyDetected = 4,

    [Description("The paysheet could not be approved because allocated team earnings do not balance.")]
    PaysheetTeamPayUnbalanced = 5,

    [Description("The paysheet could not be modified because an included timecard session already belongs to another paysheet.")]
    PaysheetDuplicateTimecard = 6,

    [Description("The paysheet could not be modified because it no longer exists.")]
    PaysheetNoLongerExists = 7
  }
}
