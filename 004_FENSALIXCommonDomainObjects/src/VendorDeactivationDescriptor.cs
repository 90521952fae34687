/*
 * Plain data holder with no behaviour: a vendor ID, a repair facility ID, a deactivation type that
 * starts as NotSet, and two external supplier information objects, an original and a current one.
 */
namespace FENSALIX.Common.DomainObjects
{
    public class VendorDeactivationDescriptor
    {
        public VendorDeactivationDescriptor()
        {
            this.DeactivationType = VendorDeactivationType.NotSet;
        }


        #region Properties

        public long VendorId { get; set; }

        public int RepairFacilityID { get; set; }

        public VendorDeactivationType DeactivationType { get; set; }

        public VendorExternalSupplierInformation OriginalExternalSupplierInformation { get; set; }

        public VendorExternalSupplierInformation VendorExternalSupplierInformation { get; set; }

        #endregion
    }
}
