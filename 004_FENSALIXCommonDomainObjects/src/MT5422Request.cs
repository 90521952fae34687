/*
 * Names a repair order and the vendor quotes to delete from it for message type 5422, with no
 * version number in its conversion. The repair order ID is written first, and the quote
 * identifiers follow inside a vendorQuoteIdentifiers wrapper. ReadXml reads them back in that
 * order into the list the property already holds.
 */
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request object for MT ID 5422.
    /// Delete vendor quote.
    /// </summary>
    public sealed class MT5422Request : XmlConvertableBase
    {
        public MT5422Request()
        {
            // The parameterless constructor supplies an empty list for ReadXml to fill.
            VendorQuoteIdentifiers = new List<VendorQuoteIdentifier>();
        }

        public MT5422Request(long repairOrderID, List<VendorQuoteIdentifier> vendorQuoteIdentifiers)
        {
            RepairOrderID = repairOrderID;
            // The caller's list instance is stored directly, not copied, so passing null leaves
            // the property null for later reads and writes.
            VendorQuoteIdentifiers = vendorQuoteIdentifiers;
        }

        /// <summary>
        /// Repair order to be retrieved.
        /// </summary>
        public long RepairOrderID { get; set; }

        /// <summary>
        /// Specifies which vendor quotes to delete.
        /// </summary>
        public List<VendorQuoteIdentifier> VendorQuoteIdentifiers { get; set; }


        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);

            CollectionXmlConverter.ReadFullXml(xmlReader, VendorQuoteIdentifiers, XmlTag.VendorQuoteIdentifiers);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);

            CollectionXmlConverter.WriteFullXml(xmlWriter, VendorQuoteIdentifiers, XmlTag.VendorQuoteIdentifiers);
        }

        private static class XmlTag
        {
            public const string Root = "mt5422Request";
            public const string RepairOrderID = "repairOrderID";
            public const string VendorQuoteIdentifiers = "vendorQuoteIdentifiers";
        }

        #endregion
    }
}
