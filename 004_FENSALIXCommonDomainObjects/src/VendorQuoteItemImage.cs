/*
 * Represents one image attached to a vendor quote item and converts it to and from versioned XML
 * in a fixed element order. ID, VendorQuoteItemID and ClientSortID are nullable and go to optional
 * elements. SIPQuoteItemID, the image type and the URL are required. The image type travels as a
 * byte, so the read and write casts must use the same width.
 */
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class VendorQuoteItemImage : FENSALIX.Framework.XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "vendorQuoteItemImage";
            public const string ID = "id";
            public const string VendorQuoteItemID = "vendorQuoteItemID";
            public const string SIPQuoteItemID = "sipQuoteItemID";
            public const string ImageType = "imageType";
            public const string ImageUrl = "imageUrl";
            public const string ClientSortID = "clientSortID";
        }

        /// <summary>
        /// Nullable so an object can be written without an ID. The optional element lets it read
        /// back as null.
        /// </summary>
        public long? ID { get; set; }

        public long? VendorQuoteItemID { get; set; }

        public long SIPQuoteItemID { get; set; }

        public VendorQuoteItemImageType ImageType { get; set; }

        public string ImageUrl { get; set; }

        public int? ClientSortID { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Reads must follow WriteXml's order: id, vendorQuoteItemID, sipQuoteItemID,
            // imageType, imageUrl, clientSortID.
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            VendorQuoteItemID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.VendorQuoteItemID);
            SIPQuoteItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.SIPQuoteItemID);
            // The cast does not check that the byte is a defined member, so any stored byte value
            // becomes an ImageType.
            ImageType = (VendorQuoteItemImageType) XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.ImageType);
            ImageUrl = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ImageUrl);
            ClientSortID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ClientSortID);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VendorQuoteItemID, VendorQuoteItemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SIPQuoteItemID, SIPQuoteItemID);
            // The byte cast is what ReadRequiredElementAsByte reads back. Writing the enum name
            // instead would break reading.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ImageType, (byte) ImageType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ImageUrl, ImageUrl);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClientSortID, ClientSortID);
        }
    }
}
