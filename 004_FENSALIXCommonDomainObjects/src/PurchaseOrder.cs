using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a Purchase Order in terms of XML Serialization and Deserialization.
    /// </summary>
    public sealed class PurchaseOrder : XmlVersionConvertableBase
    {
        private decimal _vendorDiscountPercent;
        private string _comments;
        private string _paintCode;
        private string _trimCode;

        public PurchaseOrder()
        {
            // New orders start Complete with no discount until changed.
            Status = PurchaseOrderStatus.Complete;
            VendorDiscountPercent = 0;
        }

        /// <summary>
        /// Unique database identifier for this purchase order.
        /// </summary>
        public long? ID { get; set; }
        
        /// <summary>
        /// The unique database identifier for the repair order from which this purchase order is taken. 
        /// </summary>
        public long RepairOrderID { get; set; }

        /// <summary>
        /// Identifies the current status in a purchase-order lifecycle.
        /// </summary>
        public PurchaseOrderStatus Status { get; set; }

        /// <summary>
        /// Auto-incrementing number assigned to this repair order.
        /// This value is per VAN (the property that identifies an APS<->Client or APS<->Vendor connection).
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// The destination of this purchase order.
        /// </summary>
        public Vendor Vendor { get; set; }

        /// <summary>
        /// Percentage (1.0==100%, 0.8=80%, etc) discount given by the vendor.
        /// Uses vendor's value when creating purchase order (if this is null) or client's value when sending purchase order to vendor (if this has a value).
        /// Always ignored for bodyshop eStore and Otoform eStore.
        /// FTP (QuickOrder) and email use the repair order's vendor discount percent.
        /// OpsTrax uses the correct OpsTrax quote discount percent.
        /// </summary>
        public decimal VendorDiscountPercent 
        {
            get
            {
                // OpsTrax orders always report a zero discount here, whatever was stored; WriteXml
                // writes the stored field instead, so the stored value still travels.
                return Source != PurchaseOrderSource.OpsTrax ? _vendorDiscountPercent : 0;
            }

            set
            {
                // Rounds to 3 places, midpoint away from zero: 0.12345 becomes 0.123 and 0.1235
                // becomes 0.124.
                _vendorDiscountPercent = decimal.Round(value * 1.00M, 3, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Total cost of all line items.
        /// </summary>
        public decimal TotalAmount
        {
            get
            {
                // Sum of unit cost times quantity per item; 0 when there are no items.
                return Items.Sum(x => x.UnitCost * x.OrderQuantity);
            }
        }       

        /// <summary>
        /// Notes about the order that may include delivery or payment instructions.
        /// </summary>
        public string Comments
        {
            get
            {
                return _comments;
            }

            set
            {
                // Values are trimmed before the length check, so surrounding spaces never count
                // toward the 5000 limit.
                var trimmedValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Comments", trimmedValue, 0, 5000, true);
                _comments = trimmedValue;
            }
        }

        /// <summary>
        /// The user that created this purchase order.
        /// </summary>
        public User CreatedByUser { get; set; }

        /// <summary>
        /// The timestamp with respect to the client when this purchase order was created.
        /// </summary>
        public DateTime? CreatedDateTime { get; set; }

        /// <summary>
        /// The date when this purchase order is required to be delivered.
        /// </summary>
        public DateTime? RequiredDeliveryDate { get; set; }

        /// <summary>
        /// The Vendor-assigned deliver date based on this date.
        /// </summary>
        public DateTime? ExpectedDeliveryDate { get; set; }

        /// <summary>
        /// Extra part information (that is not part of the part Account) that can be automatically passed to vendors during ordering.
        /// Only available for AutoCap vendors.
        /// </summary>
        public string PaintCode
        {
            get
            {
                return _paintCode;
            }

            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                // At most 15 characters after trimming.
                Asserter.AssertIsValidString("PaintCode", trimmedValue, 0, 15, true);
                _paintCode = trimmedValue;
            }
        }

        /// <summary>
        /// Extra part information (that is not part of the part Account) that can be automatically passed to vendors during ordering.
        /// Only available for AutoCap vendors.
        /// </summary>
        public string TrimCode
        {
            get
            {
                return _trimCode;
            }

            set
            {
                var trimmedValue = StringUtility.GetTrimmedString(value);
                // At most 20 characters after trimming.
                Asserter.AssertIsValidString("TrimCode", trimmedValue, 0, 20, true);
                _trimCode = trimmedValue;
            }
        }

        public PurchaseOrderSource? Source { get; set; }
        public string ExternalOrderID { get; set; }

        /// <summary>
        /// Describes the current procurement status.
        /// Available as of XML Version 31.
        /// Only uses ProcurementStatus values NewOrder and AwaitingProcurementResult.
        /// </summary>
        public ProcurementStatus? ProcurementStatus { get; set; }

        /// <summary>
        /// Email address of person who created this purchase order.
        /// </summary>
        public string CreatorEmailAddress { get; set; }
        
        /// <summary>
        /// List of line items ordered for this purchase order.
        /// </summary>
        /// <remarks><para>
        /// MUST uses List not IList because XmlSerializer requires a property with an explicit class, not an interface.</para></remarks>
        public readonly List<PurchaseOrderItem> Items = new List<PurchaseOrderItem>();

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
            // Elements are read in the same order WriteXml writes them; changing one side alone
            // breaks the other.
            ID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            Status = xmlReader.ReadRequiredElementAsEnumName<PurchaseOrderStatus>(XmlTag.Status);
            Number = xmlReader.ReadRequiredElementAsInt32(XmlTag.Number);
            // Goes through the setter, so the incoming value is rounded to 3 places again.
            VendorDiscountPercent = xmlReader.ReadRequiredElementAsDecimal(XmlTag.VendorDiscountPercent);
            Comments = xmlReader.ReadOptionalElement(XmlTag.Comments);
            // A fresh User is created on every read and fills itself from the following elements.
            CreatedByUser = new User();
            CreatedByUser.ReadFullXml(xmlReader);
            CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreatedDateTime);
            RequiredDeliveryDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.RequiredDeliveryDate);
            ExpectedDeliveryDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.ExpectedDeliveryDate);
            PaintCode = xmlReader.ReadOptionalElement(XmlTag.PaintCode);
            TrimCode = xmlReader.ReadOptionalElement(XmlTag.TrimCode);
            Source = xmlReader.ReadOptionalElementAsEnumName<PurchaseOrderSource>(XmlTag.Source);
            ExternalOrderID = xmlReader.ReadOptionalElement(XmlTag.ExternalOrderID);
            this.Vendor = new Vendor();
            this.Vendor.ReadFullXml(xmlReader, versionNumber);
            CollectionXmlConverter.ReadFullXml(xmlReader, Items, XmlTag.PurchaseOrderItems);
            // Procurement status travels as a number, not an enum name, and is converted back
            // here.
            var rawProcurementStatus = xmlReader.ReadOptionalElementAsInt16(XmlTag.ProcurementStatus);
            this.ProcurementStatus = rawProcurementStatus != null ? (ProcurementStatus)rawProcurementStatus : (ProcurementStatus?)null;            
            CreatorEmailAddress = xmlReader.ReadOptionalElement(XmlTag.CreatorEmailAddress);
        }

        /// <summary>
        /// Not intended to be used directly.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // CreatedByUser and Vendor must be set before writing; both are written in full.
            Asserter.AssertIsNotNull("CreatedByUser", CreatedByUser);
            
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            xmlWriter.WriteRequiredElement(XmlTag.Status, Status);
            xmlWriter.WriteRequiredElement(XmlTag.Number, Number);
            // Writes the backing field, not the property, so an OpsTrax order's stored discount is
            // sent rather than the 0 the property returns.
            xmlWriter.WriteRequiredElement(XmlTag.VendorDiscountPercent, _vendorDiscountPercent);
            xmlWriter.WriteOptionalElement(XmlTag.Comments, _comments);
            CreatedByUser.WriteFullXml(xmlWriter);
            xmlWriter.WriteOptionalElement(XmlTag.CreatedDateTime, CreatedDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.RequiredDeliveryDate, RequiredDeliveryDate, XmlDateTimeSerializationMode.Unspecified);
            xmlWriter.WriteOptionalElement(XmlTag.ExpectedDeliveryDate, ExpectedDeliveryDate, XmlDateTimeSerializationMode.Unspecified);
            xmlWriter.WriteOptionalElement(XmlTag.PaintCode, _paintCode);
            xmlWriter.WriteOptionalElement(XmlTag.TrimCode, _trimCode);

            // Before XML Version 46, downgrade ElectronicQuickOrder to QuickOrder, which both use FTP.
            var source = this.Source;
            if (versionNumber < 46)
            {
                if (source != null && source.Value == PurchaseOrderSource.ElectronicQuickOrder)
                {
                    // Only the written value changes; this order keeps its own Source.
                    source = PurchaseOrderSource.QuickOrder;
                }
            }
            
            // Source appears only from version 24 on, and ExternalOrderID only from version 31 on.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.Source, versionNumber, 24, source);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.ExternalOrderID, versionNumber, 31, this.ExternalOrderID);
            Asserter.AssertIsNotNull("Vendor", this.Vendor);

            this.Vendor.WriteFullXml(xmlWriter, versionNumber);

            // items is a copy of Items, so the removals below leave this order's items in place.
            var items = new List<PurchaseOrderItem>(this.Items);

            // Before XML Version 31, filter out blank IDs (these are brand new items that did not exist before XmlVersion 31).
            // These won't be saved and removing is like a no-op anyway.
            if (versionNumber < 31)
            {
                // Runs before the version 12 filter, so writing below version 12 applies both
                // removals.
                items.RemoveAll(x => x.ID == null);
            }

            // Before XML Version 12, filter out non-Parts Accounts.
            // These won't be saved so removing is like a no-op.
            if (versionNumber < 12)
            {                
                items.RemoveAll(x => !(x.Account is PartAccount));
            }

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, items, XmlTag.PurchaseOrderItems);
            // Written as a byte, while ReadXml reads it as a 16-bit number.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.ProcurementStatus, versionNumber, 31, ProcurementStatus != null ? (byte?)ProcurementStatus : null);
            // Only included from version 42 on.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.CreatorEmailAddress, versionNumber, 42, this.CreatorEmailAddress);
        }

        #region nested class: XmlTag

        private static class XmlTag
        {
            public const string Root = "purchaseOrder";
            public const string ID = "id";
            public const string Status = "status";
            public const string Number = "number";
            public const string RepairOrderID = "repairOrderID";
            public const string VendorDiscountPercent = "vendorDiscountPercent";
            public const string Comments = "comments";
            public const string CreatedDateTime = "createdDateTime";
            public const string RequiredDeliveryDate = "requiredDeliveryDate";
            public const string ExpectedDeliveryDate = "expectedDeliveryDate";
            public const string PaintCode = "paintCode";
            public const string TrimCode = "trimCode";
            public const string Source = "source";
            public const string ExternalOrderID = "externalOrderID";
            public const string ProcurementStatus = "procurementStatus";
            public const string PurchaseOrderItems = "purchaseOrderItems";
            public const string CreatorEmailAddress = "creatorEmailAddress";
        }

        #endregion
    }
}
