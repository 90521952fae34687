/*
 * Plain data holder linking a vendor ID, a part account ID and a vehicle make code.
 */
namespace FENSALIX.Common.DomainObjects
{
    public sealed class PreferredVendorEntry
    {
        public long VendorID { get; set; }
        public int PartAccountId { get; set; }
        public string VehicleMakeCode { get; set; }
    }
}
