/*
 * Returns a repair facility vendor and its repair quotes for message type 5420. The vendor is
 * written first as its own element through the unversioned conversion, followed by the quotes
 * inside a vendorQuotes wrapper converted with the caller's version number. ReadXml follows the
 * same order.
 */
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Response object from MT ID 5420.
    /// Retrieve repair quote from vendor.
    /// </summary>
    public sealed class MT5420Response : XmlVersionConvertableBase
    {
        public readonly List<VendorQuote> VendorQuotes = new List<VendorQuote>();

        public MT5420Response()
        {
        }

        /// <summary>
        /// Quotes are copied into the field's own list rather than replacing it, and a null or
        /// empty argument leaves that list empty; passing two quotes, for example, yields a list of
        /// two.
        /// </summary>
        public MT5420Response(List<VendorQuote> vendorQuotes, RepairFacilityVendor repairFacilityVendor)
        {
            if (vendorQuotes != null && vendorQuotes.Any())
            {
                VendorQuotes.AddRange(vendorQuotes);
            }
            RepairFacilityVendor = repairFacilityVendor;
        }

        /// <summary>
        /// Details about the vendor
        /// </summary>
        public RepairFacilityVendor RepairFacilityVendor { get; set; }

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            RepairFacilityVendor = new RepairFacilityVendor();
            RepairFacilityVendor.ReadFullXml(xmlReader);

            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, VendorQuotes, XmlTag.VendorQuotes);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // RepairFacilityVendor is dereferenced directly, so it must be set before writing.
            RepairFacilityVendor.WriteFullXml(xmlWriter);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, VendorQuotes, XmlTag.VendorQuotes);            
        }

        private static class XmlTag
        {
            public const string Root = "mt5420Response";
            public const string VendorQuotes = "vendorQuotes";
        }

        #endregion
    }
}
