using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Quote line for one supplier part, with optional salvage-vehicle and image details. It is
    /// written to and read from XML under the "vendorQuoteItem" tag, and some elements appear only
    /// for newer client versions.
    /// </summary>
    public class VendorQuoteItem : XmlVersionConvertableBase
    {
        /// <summary>
        /// Returns the unique ID of this VendorQuoteItem.
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// Returns the unique ID of the SIP quote that includes this item (if the item is actually part of a SIP quote).
        /// </summary>
        public long? SIPQuoteID { get; set; }

        /// <summary>
        /// Returns the unique SIP vendor ID of the quoting supplier. This is like the unique ID of the supplier that is used by the Pathways shop administration Web service.
        /// </summary>
        public long? SIPSupplierID { get; set; }

        /// <summary>
        /// Returns the quote number assigned by the supplier.
        /// </summary>
        public string SupplierQuoteNumber { get; set; }

        /// <summary>
        /// Returns the expiration date of the supplier quote.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Returns the line number of the part on the quote. The line number is entered by the supplier.
        /// </summary>
        public int LineNumber { get; set; }

        /// <summary>
        /// Returns the part number of the part being quoted.
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Returns the description of the part being quoted.
        /// </summary>
        public string PartDescription { get; set; }

        /// <summary>
        /// Returns the numeric part type code assigned by the SIP application of the part being quoted.
        /// </summary>
        public int PartTypeID { get; set; }

        /// <summary>
        /// Returns the APS part type code for this item on this quote.
        /// </summary>
        public string ApsPartType { get; set; }

        /// <summary>
        /// Returns the supplier's unique number for the part being quoted.
        /// </summary>
        public string StockNumber { get; set; }

        /// <summary>
        /// Returns the URL of the main thumbnail image associated with this item. (This is the same URL that is returned by the ThumbnailImageUrl attribute
        /// returned by estimating systems in the ImageURL parameter of a GetParts call.) This field is primarily for backwards compatibility.
        /// For newer applications that use client version 46 or later, the ItemImages property is preferred.
        /// </summary>
        public string ThumbnailImageUrl { get; set; }

        /// <summary>
        /// Returns the URL of the main large image associated with this item. (This is the same URL that is returned by the LargeImageUrl attribute
        /// returned by estimating systems in the ImageURL parameter of a GetParts call.) This field is primarily for backwards compatibility.
        /// For newer applications that use client version 46 or later, the ItemImages property is preferred.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// Returns the quantity of the item being quoted.
        /// </summary>
        public int? QuoteQuantity { get; set; }

        /// <summary>
        /// Returns the expected delivery date of the quoted part.
        /// </summary>
        public DateTime? ExpectedDeliveryDate { get; set; }

        /// <summary>
        /// Returns the optional text field available for the vendor to supply additional information regarding the quote.
        /// </summary>
        public string Comments { get; set; }

        /// <summary>
        /// Returns the price of the quoted part at its list price. The expectation is that if a net price is available it is returned in NetPrice, and the ListPrice
        /// is identical to that. If no discount is available, than the ListPrice and NetPrice are the same.
        /// </summary>
        public Decimal? ListPrice { get; set; }

        /// <summary>
        /// Returns the price of the quoted part. The ListPrice and NetPrice are ssentially identical if no discount is available.
        /// </summary>
        public Decimal? NetPrice { get; set; }

        /// <summary>
        /// Returns the part availability code (and its equivalent meaning) for the item being quoted.
        /// "IS" = IN STOCK (Available); "SO" = SPECIAL ORDER; "OO" = ON ORDER; "OS" = OUT OF STOCK; "DI" = DISCONTINUED;
        /// "OT" = OTHER, "NA" = NOT AVAILABLE
        /// </summary>
        public string PartAvailability { get; set; }

        /// <summary>
        /// Returns whether or not the item being quoted can be shipped.
        /// "Y" = SHIPPABLE; "N" = UNSHIPPABLE
        /// </summary>
        public string Shippable { get; set; }

        /// <summary>
        /// Returns the warranty type of the item being quoted.
        /// </summary>
        public string WarrantyType { get; set; }

        /// <summary>
        /// Returns whether or not a quoted part is shippable inside an assembly.
        /// "Y" or "N"
        /// </summary>
        public string AssemblyIndicator { get; set; }

        /// <summary>
        /// Returns a comma-separated list of the brands for which this part is specified (for example, “Original Equipment Manufacturer”, 
        /// “Original Equipment Service”, “Licensed EndUser”).
        /// </summary>
        public string Brands { get; set; }

        /// <summary>
        /// Returns a comma-separated list of industry certifications that apply to this part. Certifications include 
        /// “CAPA, “NSF”, “SEMA”, “CSN” (for vehicles sold in Canada), etc. This is an open-ended string field so any reasonable value can be returned.
        /// </summary>
        public string IndustryCertifications { get; set; }

        /// <summary>
        /// Returns a comma-separated list of designations that the manufacturer assigns to the part, such as “OE”, “Service Remade”, “Integral”, 
        /// etc. This is an open-ended string field so any reasonable value can be returned.
        /// </summary>
        public string SupplierDesignations { get; set; }

        /// <summary>
        /// Returns a comma-separated list of insurance programs that this part has qualified for such as “Flex Parts”, “DWH Upholsters”, “LQQ”, 
        /// “LKQ CoverCar”, “LKQ Total”, etc.  This is an open-ended string field so any reasonable value can be returned.
        /// </summary>
        public string InsurancePrograms { get; set; }

        /// <summary>
        /// Returns the code representing the methodology used to recondition the part.
        /// </summary>
        public int? ReconditionedMethodology { get; set; }

        /// <summary>
        /// Returns the core charge for the part if there is one (i.e., reconditioned and rebuilt). This is usually a rebate in the form of a surcharge. 
        /// It is typically a much smaller amount of money than the original cost of the part.
        /// </summary>
        public Decimal? CoreCharge { get; set; }

        /// <summary>
        /// Returns the part type number as assigned by the supplier application (Pathways SIP)
        /// </summary>
        public int? SIPPartTypeID { get; set; }

        /// <summary>
        /// Returns the unique ID of the SIP quote item that corresponds to this item (if the item is actually part of a SIP quote).
        /// </summary>
        public long? SIPQuoteItemID { get; set; }

        /// <summary>
        /// Returns the unique ID of the PurchaseOrderItem.
        /// </summary>
        public long? PurchaseOrderItemID { get; set; }

        /// <summary>
        /// Returns the actual part grade received (A, B or Lower) for a salvage part.
        /// </summary>
        public string PartGrade { get; set; }

        /// <summary>
        /// Returns the primary damage code that applies to the part.
        /// </summary>
        public string PrimaryDamageCode { get; set; }

        /// <summary>
        /// Returns the secondary damage code that applies to the part.
        /// </summary>
        public string SecondaryDamageCode { get; set; }

        /// <summary>
        /// Returns the internal inventory number for the part.
        /// </summary>
        public string InventoryNumber { get; set; }

        /// <summary>
        /// Returns the vehicle VIN number for the part item.
        /// </summary>
        public string Vin { get; set; }

        /// <summary>
        /// Returns the vehicle year that the part item is from.
        /// </summary>
        public short? VehicleYear { get; set; }

        /// <summary>
        /// Returns the reference code representing the vehicle make of the inventory item.
        /// </summary>
        public string VehicleMakeCode { get; set; }

        /// <summary>
        /// Returns the vehicle make of the inventory item.
        /// </summary>
        public string VehicleMake { get; set; }

        /// <summary>
        /// Gets the reference code representing the vehicle model of the inventory item.
        /// </summary>
        public string VehicleModelCode { get; set; }

        /// <summary>
        /// Returns the vehicle model of the inventory item.
        /// </summary>
        public string VehicleModel { get; set; }

        /// <summary>
        /// Returns a brief description of the engine in the inventory item's vehicle.
        /// </summary>
        public string VehicleEngineDesc { get; set; }

        /// <summary>
        /// Returns a brief description of the body style of the inventory item's vehicle.
        /// </summary>
        public string VehicleBodyStyle { get; set; }

        /// <summary>
        /// Returns a brief description of the primary paint color for the inventory item's vehicle.
        /// </summary>
        public string VehiclePaintColor { get; set; }

        /// <summary>
        /// Returns the vehicle odometer reading for the part item.
        /// </summary>
        public int? Odometer { get; set; }

        /// <summary>
        /// Returns collection of part item images.
        /// </summary>
        public readonly List<VendorQuoteItemImage> ItemImages = new List<VendorQuoteItemImage>();

        /// <summary>
        /// Root element name used for this object's XML. Changing it breaks reading of documents
        /// that were already written.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #region XmlSerialization

        /// <summary>
        /// Element names for serialization. ReadXml and WriteXml visit these in the same fixed
        /// order, so renaming or reordering one changes the XML contract in both directions.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "vendorQuoteItem";
            public const string ID = "id";
            public const string SIPQuoteID = "sipQuoteID";
            public const string SIPSupplierID = "sipSupplierID";
            public const string SupplierQuoteNumber = "supplierQuoteNumber";
            public const string ExpirationDate = "expirationDate";
            public const string LineNumber = "lineNumber";
            public const string PartNumber = "partNumber";
            public const string PartDescription = "partDescription";
            public const string PartTypeID = "partTypeID";
            public const string ApsPartType = "apsPartType";
            public const string StockNumber = "stockNumber";
            public const string ListPrice = "listPrice";
            public const string NetPrice = "netPrice";
            public const string ThumbnailImageUrl = "thumbnailImageUrl";
            public const string ImageUrl = "imageUrl";
            public const string QuoteQuantity = "quoteQuantity";
            public const string ExpectedDeliveryDate = "expectedDeliveryDate";
            public const string Comments = "comments";
            public const string PartAvailability = "partAvailability";
            public const string Shippable = "shippable";
            public const string WarrantyType = "warrantyType";
            public const string AssemblyIndicator = "assemblyIndicator";
            public const string Brands = "brands";
            public const string IndustryCertifications = "industryCertifications";
            public const string SupplierDesignations = "supplierDesignations";
            public const string InsurancePrograms = "insurancePrograms";
            public const string ReconditionedMethodology = "reconditionedMethodology";
            public const string CoreCharge = "coreCharge";
            public const string SIPPartTypeID = "sipPartTypeID";
            public const string SIPQuoteItemID = "sipQuoteItemID";
            public const string PurchaseOrderItemID = "purchaseOrderItemID";
            public const string PartGrade = "partGrade";
            public const string PrimaryDamageCode = "primaryDamageCode";
            public const string SecondaryDamageCode = "secondaryDamageCode";
            public const string InventoryNumber = "inventoryNumber";
            public const string Vin = "vin";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMakeCode = "vehicleMakeCode";
            public const string VehicleMake = "vehicleMake";
            public const string VehicleModelCode = "vehicleModelCode";
            public const string VehicleModel = "vehicleModel";
            public const string VehicleEngineDesc = "vehicleEngineDesc";
            public const string VehicleBodyStyle = "vehicleBodyStyle";
            public const string VehiclePaintColor = "vehiclePaintColor";
            public const string Odometer = "odometer";

            /// <summary>
            /// Child collection element. It is written last and only from version 47, so readers
            /// must treat it as optional.
            /// </summary>
            public const string ItemImages = "itemImages";
        }

        #endregion

        /// <summary>
        /// Indicates whether or not a quote exists for the item
        /// </summary>
        public bool QuoteExists
        {
            // Only null counts as "no quote". An empty quote number still makes QuoteExists true.
            get
            {
                // If a supplier quote number was received, quote exists
                return !(this.SupplierQuoteNumber == null);
            }
        }

        /// <summary>
        /// If expiration date set, indicates whether or not quote has expired
        /// </summary>
        public bool QuoteExpired
        {
            // With no expiration date the quote is never treated as expired.
            get
            {
                bool quoteExpired = false;

                if (this.ExpirationDate.HasValue)
                {
                    // Uses local time. A quote expires at the exact expiration instant, not at the
                    // end of that day. For example, an expiration of 10:00 is already expired at
                    // 10:00:00.
                    quoteExpired = (DateTime.Now.CompareTo(this.ExpirationDate) >= 0);
                }

                return quoteExpired;
            }
        }

        /// <summary>
        /// Elements are read strictly in the order WriteXml writes them. Adding or moving a field
        /// requires the same change in both methods, or later elements will be skipped or misread.
        /// versionNumber is not consulted here, so each optional reader must cope with elements
        /// that older versions never wrote.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            SIPQuoteID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.SIPQuoteID);
            SIPSupplierID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.SIPSupplierID);
            SupplierQuoteNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierQuoteNumber);
            ExpirationDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ExpirationDate);
            // LineNumber, PartNumber, PartDescription and PartTypeID are required. A document
            // without them fails to read, and WriteXml always emits them.
            LineNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.LineNumber);
            PartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartNumber);
            PartDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartDescription);
            PartTypeID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PartTypeID);
            ApsPartType = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ApsPartType);
            StockNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.StockNumber);
            ThumbnailImageUrl = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ThumbnailImageUrl);
            ImageUrl = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ImageUrl);
            QuoteQuantity = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.QuoteQuantity);
            ExpectedDeliveryDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ExpectedDeliveryDate);
            Comments = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Comments);
            ListPrice = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.ListPrice);
            NetPrice = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.NetPrice);
            PartAvailability = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PartAvailability);
            Shippable = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Shippable);
            WarrantyType = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WarrantyType);
            AssemblyIndicator = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AssemblyIndicator);
            Brands = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Brands);
            IndustryCertifications = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.IndustryCertifications);
            SupplierDesignations = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SupplierDesignations);
            InsurancePrograms = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsurancePrograms);
            ReconditionedMethodology = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ReconditionedMethodology);
            CoreCharge = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.CoreCharge);
            SIPPartTypeID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.SIPPartTypeID);
            SIPQuoteItemID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.SIPQuoteItemID);
            PurchaseOrderItemID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.PurchaseOrderItemID);
            PartGrade = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PartGrade);
            PrimaryDamageCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PrimaryDamageCode);
            SecondaryDamageCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SecondaryDamageCode);
            InventoryNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InventoryNumber);
            Vin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Vin);
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMakeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeCode);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModelCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModelCode);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            VehicleEngineDesc = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleEngineDesc);
            VehicleBodyStyle = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleBodyStyle);
            VehiclePaintColor = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehiclePaintColor);
            Odometer = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.Odometer);

            // Images are read only if the reader is positioned on the collection tag. This covers
            // documents written below version 47, where the collection is absent.
            if (xmlReader.Name == XmlTag.ItemImages)
            {
                CollectionXmlConverter.ReadFullXml<VendorQuoteItemImage>(xmlReader, ItemImages, XmlTag.ItemImages);
            }
        }

        /// <summary>
        /// The order here must match ReadXml exactly. Fields added later are gated by the client
        /// version number, so older clients receive only the elements they know.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SIPQuoteID, SIPQuoteID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SIPSupplierID, SIPSupplierID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SupplierQuoteNumber, SupplierQuoteNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExpirationDate, ExpirationDate);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LineNumber, LineNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartNumber, PartNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartDescription, PartDescription);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartTypeID, PartTypeID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ApsPartType, ApsPartType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.StockNumber, StockNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ThumbnailImageUrl, ThumbnailImageUrl);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ImageUrl, ImageUrl);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.QuoteQuantity, QuoteQuantity);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExpectedDeliveryDate, ExpectedDeliveryDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Comments, Comments);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ListPrice, ListPrice);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NetPrice, NetPrice);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PartAvailability, PartAvailability);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Shippable, Shippable);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WarrantyType, WarrantyType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssemblyIndicator, AssemblyIndicator);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Brands, Brands);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IndustryCertifications, IndustryCertifications);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SupplierDesignations, SupplierDesignations);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsurancePrograms, InsurancePrograms);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReconditionedMethodology, ReconditionedMethodology);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CoreCharge, CoreCharge);
            // The minimum versions are 42 for SIPPartTypeID, 46 for the SIP quote item and
            // purchase order item IDs, and 47 for salvage, vehicle and image data. For example,
            // when writing for version 46, PartGrade through Odometer and ItemImages are left out.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SIPPartTypeID, versionNumber, 42, SIPPartTypeID);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SIPQuoteItemID, versionNumber, 46, SIPQuoteItemID);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.PurchaseOrderItemID, versionNumber, 46, PurchaseOrderItemID);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.PartGrade, versionNumber, 47, PartGrade);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.PrimaryDamageCode, versionNumber, 47, PrimaryDamageCode);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SecondaryDamageCode, versionNumber, 47, SecondaryDamageCode);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.InventoryNumber, versionNumber, 47, InventoryNumber);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.Vin, versionNumber, 47, Vin);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VehicleYear, versionNumber, 47, VehicleYear);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VehicleMakeCode, versionNumber, 47, VehicleMakeCode);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VehicleMake, versionNumber, 47, VehicleMake);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VehicleModelCode, versionNumber, 47, VehicleModelCode);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VehicleModel, versionNumber, 47, VehicleModel);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VehicleEngineDesc, versionNumber, 47, VehicleEngineDesc);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VehicleBodyStyle, versionNumber, 47, VehicleBodyStyle);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VehiclePaintColor, versionNumber, 47, VehiclePaintColor);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.Odometer, versionNumber, 47, Odometer);
            CollectionXmlConverter.WriteFullVersionXml<VendorQuoteItemImage>(xmlWriter, versionNumber, 47, ItemImages, XmlTag.ItemImages);
        }
    }
}
