/*
 * Less than (-2) or greater than (2) for hours; no member is 0, so the default value matches
 * neither.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
  public enum TimecardHoursInequality
  {
    [Description("Less than")]
    LessThan = -2,

    [Description("Greater than")]
    GreaterThan = 2,
  }
}
