/*
 * Byte-backed choice of export customer format: owner name (1) or repair order number (2), each
 * with display text.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
  public enum AccountingExportCustomerFormatType : byte
  {
    [Description("Owner Name")]
    OwnerName = 1,

    [Description("Repair Order Number")]
    RepairOrderNumber = 2
  }
}
