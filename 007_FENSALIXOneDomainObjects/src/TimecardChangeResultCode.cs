/*
 * Result of a timecard change: 0 for success, or InvalidState when the pay period is already
 * finalized.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
  public enum TimecardChangeResultCode
  {
    [Description("The timecard change was successful.")]
    Success = 0,

    /// <summary>
    /// InvalidState has no explicit value, so C# gives it 1, one more than Success.
    /// </summary>
    [Description("The timecard could not be updated because the pay period it belongs to is already Finalized.")]
    InvalidState
  }
}
