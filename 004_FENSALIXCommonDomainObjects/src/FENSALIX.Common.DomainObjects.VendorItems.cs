/*
 * Actions for vendor deactivation, with NotSet = 0 as the default.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.Xml.Serialization;
    using FENSALIX.Framework;


    public enum VendorDeactivationType {
        NotSet = 0,
        Deactivate = 1,
        UpdateExternalSupplierInfo = 2
    }

}
