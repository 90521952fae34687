/*
 * Defines byte-backed codes for where a vendor quote came from and which image size a quote item
 * has.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.Xml.Serialization;
    using FENSALIX.Framework;
    using System.Web;

    public enum VendorQuoteSource : byte {
        RFDesktop = 1,
        TouchPartsShopping = 2
    }

    public enum VendorQuoteItemImageType : byte {
        Thumbnail = 1,
        Full = 2
    }
}
