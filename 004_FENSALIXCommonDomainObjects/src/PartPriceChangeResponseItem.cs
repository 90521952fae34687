/*
 * Represents one line of a part price change, holding both the repair order's and the invoice's
 * list unit amounts for a part, and serialises it in a layout that varies by version number.
 * Versions 2 and later start with the item ID and type. Versions below 12 carry the part number as
 * oemPartNumber plus an isAlternate flag in the middle, while version 12 and later place
 * partNumber and originalPartNumber at the end. ReadXml and WriteXml apply the same version tests
 * in the same order, which the forward-only reader depends on.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class PartPriceChangeResponseItem : XmlVersionConvertableBase
    {

        public PartPriceChangeResponseItem()
        {
        }

        /// <summary>
        /// Arguments are positional and several share a type (two shorts, two decimals and four
        /// trailing strings), so swapping two of them compiles without complaint.
        /// </summary>
        public PartPriceChangeResponseItem(long partPriceChangeItemID, PartPriceChangeItemType partPriceChangeItemType, long? repairOrderItemID, long invoiceItemID
            , short lineNumber, int? uniqueSequenceNumber, int? dbReference, string itemDescription, PartType partType, decimal repairOrderListUnitAmount, decimal invoiceListUnitAmount
            , short quantity, string vendorName, string invoiceNumber, string partNumber, string originalPartNumber)
        {
            PartPriceChangeItemID = partPriceChangeItemID;
            PartPriceChangeItemType = partPriceChangeItemType;
            RepairOrderItemID = repairOrderItemID;
            InvoiceItemID = invoiceItemID;
            LineNumber = lineNumber;
            UniqueSequenceNumber = uniqueSequenceNumber;
            DbReference = dbReference;
            ItemDescription = itemDescription;
            PartType = partType;
            RepairOrderListUnitAmount = repairOrderListUnitAmount;
            InvoiceListUnitAmount = invoiceListUnitAmount;
            Quantity = quantity;
            VendorName = vendorName;
            InvoiceNumber = invoiceNumber;
            PartNumber = partNumber;
            OriginalPartNumber = originalPartNumber;

        }
        /// <summary>
        /// No public setters: after construction, ReadXml is the only member here that changes
        /// these values.
        /// </summary>
        public long PartPriceChangeItemID { get; private set; }
        public PartPriceChangeItemType PartPriceChangeItemType { get; private set; }
        public long? RepairOrderItemID { get; private set; }
        public long InvoiceItemID { get; private set; }
        public short LineNumber { get; private set; }
        public int? UniqueSequenceNumber { get; private set; }
        public int? DbReference { get; private set; }
        public string ItemDescription { get; private set; }
        public PartType PartType { get; private set; }
        public decimal RepairOrderListUnitAmount { get; private set; }
        public decimal InvoiceListUnitAmount { get; private set; }
        /// <summary>
        /// Int16 like LineNumber, so both are read with the Int16 helper and hold values from
        /// -32768 to 32767.
        /// </summary>
        public Int16 Quantity { get; private set; }
        public string VendorName { get; private set; }
        public string InvoiceNumber { get; private set; }
        public string PartNumber { get; private set; }
        public string OriginalPartNumber { get; private set; }


        #region XmlVersionConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // Version 1 data has no item ID or type, so on a fresh object PartPriceChangeItemID
            // stays 0 and PartPriceChangeItemType keeps its enum default.
            if (versionNumber >= 2)
            {
                PartPriceChangeItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PartPriceChangeItemID);
                // The type is read with the enum-name helper, while WriteXml casts it to Enum to
                // pick the matching overload; PartType below instead travels as its integer value.
                PartPriceChangeItemType = XmlUtility.ReadRequiredElementAsEnumName<PartPriceChangeItemType>(xmlReader, XmlTag.PartPriceChangeItemType);
            }
            RepairOrderItemID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderItemID);
            InvoiceItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.InvoiceItemID);
            LineNumber = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.LineNumber);
            UniqueSequenceNumber = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.UniqueSequenceNumber);
            DbReference = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.DbReference);
            // Before version 12 the part number sits here under the oemPartNumber name, followed
            // by isAlternate, whose value is read only to move past it and then discarded;
            // OriginalPartNumber is not carried at all and stays null on a fresh object.
            if (versionNumber < 12)
            {
                PartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.OemPartNumber);
                XmlUtility.ReadRequiredElement(xmlReader, XmlTag.IsAlternate);
            }
            ItemDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ItemDescription);
            // PartType travels as the enum's numeric value, so renumbering its members would
            // change how existing XML is read.
            PartType = (PartType)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PartType);
            RepairOrderListUnitAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.RepairOrderListUnitAmount);
            InvoiceListUnitAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.InvoiceListUnitAmount);
            Quantity = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.Quantity);
            VendorName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.VendorName);
            InvoiceNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.InvoiceNumber);
            // Both part numbers are read at the end only from version 12, matching what WriteXml
            // produces for the version in use.
            if (versionNumber >= 12)
            {
                PartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartNumber);
                OriginalPartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.OriginalPartNumber); 
            }
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // The thresholds 2 and 12 used by the versioned write helper here and below must match
            // the version tests in ReadXml; otherwise reader and writer disagree on which elements
            // are present.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.PartPriceChangeItemID, versionNumber, 2, PartPriceChangeItemID);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.PartPriceChangeItemType, versionNumber, 2, (Enum)PartPriceChangeItemType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderItemID, RepairOrderItemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceItemID, InvoiceItemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LineNumber, LineNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UniqueSequenceNumber, UniqueSequenceNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DbReference, DbReference);
            // Writes the older layout: PartNumber under the oemPartNumber name and isAlternate
            // always false, since this class keeps no alternate flag.
            if (versionNumber < 12)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OemPartNumber, PartNumber);
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAlternate, false);
            }
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemDescription, ItemDescription);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartType, (int)PartType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderListUnitAmount, RepairOrderListUnitAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceListUnitAmount, InvoiceListUnitAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Quantity, Quantity);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorName, VendorName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceNumber, InvoiceNumber);
            // For version 12 onward both part numbers are written last; the outer test already
            // selects this version range, and the helper's own threshold of 12 agrees with it.
            if (versionNumber >= 12)
            {
                XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.PartNumber, versionNumber, 12, PartNumber);
                XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.OriginalPartNumber, versionNumber, 12, OriginalPartNumber);
            }
        }
        /// <summary>
        /// Element names for every version; which ones appear in a given document depends on the
        /// version tests in ReadXml and WriteXml.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "partPriceChangeResponseItem";
            public const string PartPriceChangeItemID = "partPriceChangeItemID";
            public const string PartPriceChangeItemType = "partPriceChangeItemType";
            public const string RepairOrderItemID = "repairOrderItemID";
            public const string InvoiceItemID = "invoiceItemID";
            public const string LineNumber = "lineNumber";
            public const string UniqueSequenceNumber = "uniqueSequenceNumber";
            public const string DbReference = "dbReference";
            /// <summary>
            /// These two tags are only ever used for versions below 12.
            /// </summary>
            public const string OemPartNumber = "oemPartNumber";
            public const string IsAlternate = "isAlternate";
            public const string ItemDescription = "itemDescription";
            public const string PartType = "partType";
            public const string RepairOrderListUnitAmount = "repairOrderListUnitAmount";
            public const string InvoiceListUnitAmount = "invoiceListUnitAmount";
            public const string Quantity = "quantity";
            public const string VendorName = "vendorName";
            public const string InvoiceNumber = "invoiceNumber";
            public const string PartNumber = "partNumber";
            public const string OriginalPartNumber = "originalPartNumber";
        }
        #endregion
    }
}
