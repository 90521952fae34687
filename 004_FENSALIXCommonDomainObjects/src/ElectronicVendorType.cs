/*
 * Byte-backed vendor document types numbered 1 and 2.
 */
#region Namespace Imports


#endregion

namespace FENSALIX.Common.DomainObjects
{
    public enum ElectronicVendorType : byte
    {
        PurchaseOrder = 1,
        Invoice = 2,
    }
}
