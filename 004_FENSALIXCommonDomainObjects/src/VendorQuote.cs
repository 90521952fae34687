/*
 * VendorQuote holds one vendor's quote for a repair order, with its list of quote items, and
 * converts itself to and from XML through the framework's versioned convertible base class.
 * ReadXml and WriteXml handle the same elements in the same order, taking their names from the
 * nested XmlTag constants. The item collection is delegated to CollectionXmlConverter.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    public class VendorQuote : XmlVersionConvertableBase
    {
        public long? ID { get; set; }
        public long SIPQuoteID { get; set; }
        public long RepairOrderID { get; set; } 
        public long VendorID { get; set; }
        public int CreatedByUserID { get; set; }
        public DateTime? CreatedDateTime { get; set; }
        /// <summary>
        /// The field is readonly, so the list instance never changes. ReadXml fills it in place
        /// through CollectionXmlConverter and does not clear it first.
        /// </summary>
        public readonly List<VendorQuoteItem> Items = new List<VendorQuoteItem>();
        public String CarrierCode { get; set; }
        /// <summary>
        /// Stored as a nullable enum but carried in XML as a byte, so its values are written and
        /// read as their byte form.
        /// </summary>
        public VendorQuoteSource? Source { get; set; }

        #region IXmlConvertable Implementation

        public override string XmlTagRoot
        {
            get
            {
                return VendorQuote.XmlTag.Root;
            }
        }

        /// <summary>
        /// versionNumber is not consulted when reading. CarrierCode and Source are read as
        /// optional, so when they are absent those properties stay null.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.ID = xmlReader.ReadOptionalElementAsInt64(VendorQuote.XmlTag.ID);
            this.SIPQuoteID = xmlReader.ReadRequiredElementAsInt64(VendorQuote.XmlTag.SIPQuoteID);
            this.RepairOrderID = xmlReader.ReadRequiredElementAsInt64(VendorQuote.XmlTag.RepairOrderID);
            this.VendorID = xmlReader.ReadRequiredElementAsInt64(VendorQuote.XmlTag.VendorID);
            this.CreatedByUserID = xmlReader.ReadRequiredElementAsInt32(VendorQuote.XmlTag.CreatedByUserID);
            this.CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime(VendorQuote.XmlTag.CreatedDateTime);
            CollectionXmlConverter.ReadFullXml(xmlReader, this.Items, VendorQuote.XmlTag.VendorQuoteItems);
            this.CarrierCode = xmlReader.ReadOptionalElement(VendorQuote.XmlTag.CarrierCode);
            var newSourceValue = xmlReader.ReadOptionalElementAsByte(VendorQuote.XmlTag.Source);
            // An absent element yields null. Otherwise the byte, for example 2, is cast directly
            // to the enum member with value 2, with no check that such a member exists.
            this.Source = newSourceValue != null ? (VendorQuoteSource?) newSourceValue.Value : null;
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(VendorQuote.XmlTag.ID, this.ID);
            xmlWriter.WriteRequiredElement(VendorQuote.XmlTag.SIPQuoteID, this.SIPQuoteID);
            xmlWriter.WriteRequiredElement(VendorQuote.XmlTag.RepairOrderID, this.RepairOrderID);
            xmlWriter.WriteRequiredElement(VendorQuote.XmlTag.VendorID, this.VendorID);
            xmlWriter.WriteRequiredElement(VendorQuote.XmlTag.CreatedByUserID, this.CreatedByUserID);
            xmlWriter.WriteOptionalElement(VendorQuote.XmlTag.CreatedDateTime, this.CreatedDateTime);
            // Unlike the other calls, the items writer receives versionNumber, so each item can be
            // written for the requested version.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.Items, VendorQuote.XmlTag.VendorQuoteItems);
            // CarrierCode and Source pass the extra numbers 42 and 46 alongside versionNumber to
            // the version-aware writer.
            xmlWriter.WriteOptionalElementVersionXml(VendorQuote.XmlTag.CarrierCode, versionNumber, 42, this.CarrierCode);
            xmlWriter.WriteOptionalElementVersionXml(VendorQuote.XmlTag.Source, versionNumber, 46, (byte?) this.Source);
        }

        #endregion

        #region XML Constants

        private static class XmlTag
        {
            public const string Root = "vendorQuote";
            public const string ID = "id";
            public const string SIPQuoteID = "sipQuoteID";
            public const string RepairOrderID = "repairOrderID";
            public const string VendorID = "vendorID";
            public const string CreatedByUserID = "createdByUserID";
            public const string CreatedDateTime = "createdDateTime";
            public const string VendorQuoteItems = "vendorQuoteItems";
            public const string CarrierCode = "carrierCode";
            public const string Source = "source";
        }

        #endregion
    }
}
