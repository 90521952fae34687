/*
 * Byte-backed choice of group customer format: vehicle owner (1) or repair order number (2), each
 * carrying display text.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
  public enum AccountingGroupCustomerFormatType : byte
  {
    [Description("Vehicle Owner")]
    VehicleOwner = 1,

    [Description("Repair Order Number")]
    RepairOrderNumber = 2
  }
}
