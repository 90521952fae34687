/*
 * Worker phone kinds 1 and 2; only EmergencyContact has a Description, which spaces its name.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
  public enum WorkerPhoneNumberType
  {
    Contact				= 1,
    [Description("Emergency Contact")]
    EmergencyContact	= 2
  }
}
