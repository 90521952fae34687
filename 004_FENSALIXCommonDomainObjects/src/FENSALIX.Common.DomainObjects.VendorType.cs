/*
 * Defines vendor part types and vendor service kinds, both numbered from 1.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using FENSALIX.Framework;


    /// <summary>
    /// Reconditioned has no Description, unlike the other two members.
    /// </summary>
    public enum VendorType {
        [Description("Aftermarket")]
        AfterMarket = 1,

        [Description("Optional OEM")]
        OptionalOem = 2,

        Reconditioned = 3,
    }

    
    public enum VendorServices {
        [Description("Parts and Sublet")]
        PartsAndSublet = 1,

        Rental = 2,

        Towing = 3,

        Other = 4
    }
}
