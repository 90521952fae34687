using System;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{  
    /// <summary>
    /// Represents a part in a Carrier eStore order.
    /// </summary>
    public sealed class PurchaseOrderItem : XmlVersionConvertableBase
    {
        private Account _account;
        private string _partNumber;
        private string _partDescription;
        private decimal _unitListPrice;
        private decimal _unitCost;
        private decimal _extendedCost;

        public PurchaseOrderItem()
        {
            // Guid.Empty marks an item the client gave no correlation value.
            ClientItemCorrellationGuid = Guid.Empty;
        }

         /// <summary>
        /// Unique database identifier for this purchase order item.
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// Unique database identifier for the repair order item that generated this purchase order item.
        /// 
        /// Set to null for completely new orphan items not in repair order such as used during a "manual" order.
        /// 
        /// Can also be null if deleted from repair order during a later journey.
        /// </summary>
        public long? RepairOrderItemID { get; set; }

        /// <summary>
        /// Indicates if the part may need special attention, handling, or in a time-critical manner. 
        /// </summary>
        public bool IsCritical { get; set; }

        /// <summary>
        /// Identifies if this PO item has anly correllation to a previous Failed item, this is not required, but can be used to link the two together for post failure tracking.
        /// </summary>
        public long? FailedPurchaseOrderItemID {get;set;}

        #region SIP Apptrax AftermarketPartNumberOrderRequest fields

        /// <summary>
        /// The unique number assigned to each Aftermarket part Line Items of a PO.
        /// The Unique Sequence Number is unique for an aftermarket part for a given claim.
        /// Available as of XML Version 34
        /// </summary>
        public int? UniqueSequenceNumber { get; set; }

        #endregion

        /// <summary>
        /// The quantity of the part to order.
        /// First two digits always implicit decimals. 
        /// Therefore minimum value representable is 0.01.
        /// </summary>
        public short OrderQuantity { get; set; }

        public bool IsOrphan
        {
            get
            {
                // Orphan means no repair-order item is linked, as for manual orders or when the
                // repair-order item was deleted.
                return RepairOrderItemID == null;
            }
        }

        /// <summary>
        /// Part or labor account (includes Hours Counter) for this line on the Purchase Order
        /// </summary>
        public Account Account
        {
            get
            {
                return _account;
            }

            set
            {
                // Null accounts are rejected here; ReadXml sets the field directly and skips this
                // check.
                Asserter.AssertIsNotNull("Account", value);
                _account = value;
            }
        }
      
        /// <summary>
        /// Vendor-specific short description of the part.
        /// </summary>
        public string PartNumber
        {
            get
            {
                return _partNumber;
            }

            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                // At most 35 characters after trimming.
                Asserter.AssertIsValidString("PartNumber", trimmedValue, 0, 35, true);
                _partNumber = trimmedValue;
            }
        }

        /// <summary>
        /// Tightly worded description of the part.
        /// Abbreviated expansions: R&R = "Remove and Replace"  R/I = Remove/Install   LT = Left   RT = Right   Fnt = Front   Blk = Black.
        /// </summary>
        public string PartDescription
        {
            get
            {
                return _partDescription;
            }

            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                // At most 255 characters after trimming.
                Asserter.AssertIsValidString("PartDescription", trimmedValue, 0, 255, true);
                _partDescription = trimmedValue;
            }
        }

        /// <summary>
        /// Price from vendor before discount.
        /// Rounded to 2 decimal places, ignoring ticks.
        /// </summary>
        public decimal UnitListPrice
        {
            get
            {
                return _unitListPrice;
            }

            set
            {
                // Rounds to 2 places, midpoint away from zero: 12.345 becomes 12.35.
                _unitListPrice = decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Price from vendor after any vendor discount.
        /// Rounded to 2 decimal places, ignoring ticks.
        /// </summary>
        /// <remarks><para>
        /// Because this number is most likely provided by a vendor in another system, the rounding is done just in case.
        /// 
        /// Rounding must still occur in XAML for some cases - for example, URD 75 addresses usage in RadAPS.
        /// </para></remarks>
        public decimal UnitCost
        {
            get
            {
                return _unitCost;
            }

            set
            {
                // Same rounding as UnitListPrice, so -1.005 becomes -1.01.
                _unitCost = decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Total price from vendor after any vendor discount.
        /// Rounded to 2 decimal places, ignoring ticks.
        /// </summary>
        /// <remarks><para>
        /// Because this number is most likely provided by a vendor in another system, the rounding is done just in case.</para></remarks>
        public decimal ExtendedCost
        {
            get
            {
                return _extendedCost;
            }

            set
            {
                // Stored separately and not derived from unit cost and quantity, so the two may
                // disagree.
                _extendedCost = decimal.Round(value * 1.00M, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Value provided by client to remember what they had wanted to do before they communicate with APS.
        /// Useful for mapping optimistic locking results back.
        /// </summary>
        public Guid ClientItemCorrellationGuid { get; set; }

        /// <summary>
        /// Correllates with VendorQuoteItem.ID for later quotes.
        /// Must be null for "Bodyshop eStore" to avoid pass through price.
        /// </summary>
        public long? VendorQuoteItemID { get; set; }

        /// <summary>
        /// Optional alphanumeric code representing the vendor's manufacturer or alternative part number.
        /// </summary>
        public string StockNumber { get; set; }

        /// <summary>
        /// SIP protocol - part quote ID
        /// </summary>
        public long? SIPQuoteID { get; set; }

        /// <summary>
        /// SIP protocol - part quote item id
        /// </summary>
        public long? SIPQuoteItemID { get; set; }

        /// <summary>
        /// SIP protocol - aftermarket part type
        /// </summary>
        public string ApsPartType { get; set; }

        /// <summary>
        /// SIP protocol - OEM part type
        /// </summary>
        public int? SIPPartTypeID { get; set; }

        /// <summary>
        /// SIP protocol - shipper information
        /// </summary>
        public string CarrierCode { get; set; }

        public string SupplierQuoteNumber { get; set; }


        /// <summary>
        /// Always "purchaseOrderItem" because WhatsNewDataSet expects this hard-coded value.
        /// </summary>
        public static string XmlRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Not intended to be used directly.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);
            RepairOrderItemID = xmlReader.ReadOptionalElementAsInt64(XmlTag.RepairOrderItemID);
            IsCritical = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsCritical);
            // Part number and description are required elements but may be empty strings, since
            // the setters allow length 0.
            PartNumber = xmlReader.ReadRequiredElement(XmlTag.PartNumber);
            PartDescription = xmlReader.ReadRequiredElement(XmlTag.PartDescription);
            OrderQuantity = xmlReader.ReadRequiredElementAsInt16(XmlTag.OrderQuantity);
            // The element is named unitPrice but holds the list price.
            UnitListPrice = xmlReader.ReadRequiredElementAsDecimal(XmlTag.UnitPrice);
            UnitCost = xmlReader.ReadRequiredElementAsDecimal(XmlTag.UnitCost);
            ExtendedCost = xmlReader.ReadRequiredElementAsDecimal(XmlTag.ExtendedCost);
            ClientItemCorrellationGuid = xmlReader.ReadRequiredElementAsGuid(XmlTag.ClientItemCorrellationGuid);
            // Account is set on the field directly, skipping the property's null check; WriteXml
            // checks it again before writing.
            _account = AccountXmlUtility.Read(xmlReader, versionNumber);

            // Optional elements follow in the same order WriteXml writes them; readers of older
            // versions simply find them absent.
            VendorQuoteItemID = xmlReader.ReadOptionalElementAsInt64(XmlTag.VendorQuoteItemID);
            StockNumber = xmlReader.ReadOptionalElement(XmlTag.StockNumber);
            SIPQuoteID = xmlReader.ReadOptionalElementAsInt64(XmlTag.SIPQuoteID);
            SupplierQuoteNumber = xmlReader.ReadOptionalElement(XmlTag.SupplierQuoteNumber);
            FailedPurchaseOrderItemID = xmlReader.ReadOptionalElementAsInt64(XmlTag.FailedPurchaseOrderID);
            UniqueSequenceNumber = xmlReader.ReadOptionalElementAsInt32(XmlTag.UniqueSequenceNumber);
            ApsPartType = xmlReader.ReadOptionalElement(XmlTag.ApsPartType);
            SIPPartTypeID = xmlReader.ReadOptionalElementAsInt32(XmlTag.SIPPartTypeID);
            CarrierCode = xmlReader.ReadOptionalElement(XmlTag.CarrierCode);
            SIPQuoteItemID = xmlReader.ReadOptionalElementAsInt64(XmlTag.SIPQuoteItemID);
        }

        /// <summary>
        /// Not intended to be used directly.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);
            xmlWriter.WriteOptionalElement(XmlTag.RepairOrderItemID, RepairOrderItemID);            
            xmlWriter.WriteRequiredElement(XmlTag.IsCritical, IsCritical);
            xmlWriter.WriteRequiredElement(XmlTag.PartNumber, PartNumber);
            xmlWriter.WriteRequiredElement(XmlTag.PartDescription, PartDescription);
            xmlWriter.WriteRequiredElement(XmlTag.OrderQuantity, OrderQuantity);
            // The backing fields are written directly; they already hold the rounded values.
            xmlWriter.WriteRequiredElement(XmlTag.UnitPrice, _unitListPrice);
            xmlWriter.WriteRequiredElement(XmlTag.UnitCost, _unitCost);
            xmlWriter.WriteRequiredElement(XmlTag.ExtendedCost, _extendedCost);
            xmlWriter.WriteRequiredElement(XmlTag.ClientItemCorrellationGuid, ClientItemCorrellationGuid);
            Asserter.AssertIsNotNull("account", _account);
            _account.WriteFullXml(xmlWriter, versionNumber);            

            // Each optional element below is written only from the version number given with it,
            // from 31 up to 46.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.VendorQuoteItemID, versionNumber, 31, VendorQuoteItemID);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.StockNumber, versionNumber, 31, StockNumber);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.SIPQuoteID, versionNumber, 31, SIPQuoteID);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.SupplierQuoteNumber, versionNumber, 31, SupplierQuoteNumber);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.FailedPurchaseOrderID, versionNumber, 31, FailedPurchaseOrderItemID);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.UniqueSequenceNumber, versionNumber, 34, UniqueSequenceNumber);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.ApsPartType, versionNumber, 41, ApsPartType);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.SIPPartTypeID, versionNumber, 42, SIPPartTypeID);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.CarrierCode, versionNumber, 42, CarrierCode);
            // SIP quote item ID appears only from version 46 on.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.SIPQuoteItemID, versionNumber, 46, SIPQuoteItemID);
        }

        #region nested class: XmlTag

        /// <summary>
        /// Element names are part of the wire format; FailedPurchaseOrderID's tag holds the failed
        /// item ID.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "purchaseOrderItem";
            public const string ID = "id";
            public const string RepairOrderItemID = "repairOrderItemID";
            public const string IsCritical = "isCritical";
            public const string PartNumber = "partNumber";
            public const string PartDescription = "partDescription";
            public const string OrderQuantity = "orderQuantity";
            public const string UnitPrice = "unitPrice";
            public const string UnitCost = "unitCost";
            public const string ExtendedCost = "extendedCost";
            public const string ClientItemCorrellationGuid = "clientItemCorrellationGuid";
            public const string VendorQuoteItemID = "vendorQuoteItemID";
            public const string StockNumber = "stockNumber";
            public const string SIPQuoteID = "sipQuoteID";
            public const string SupplierQuoteNumber = "supplierQuoteNumber";
            public const string FailedPurchaseOrderID = "failedPurchaseOrderID";
            public const string UniqueSequenceNumber = "uniqueSequenceNumber";
            public const string ApsPartType = "apsPartType";
            public const string SIPPartTypeID = "sipPartTypeID";
            public const string CarrierCode = "carrierCode";
            public const string SIPQuoteItemID = "sipQuoteItemID";
        }

        #endregion
    }
}
