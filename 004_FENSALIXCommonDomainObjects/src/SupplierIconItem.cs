/*
 * Extends a supplier record with optional icon bytes, which are stored in XML after the base
 * supplier fields. GetImage turns those bytes into a Bitmap on demand.
 */
using System;
using System.Drawing;
using System.IO;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class SupplierIconItem : Supplier
    {
        public byte[] ImageData { get; set; }

        public Image GetImage()
        {
            if (ImageData != null)
            {
                try
                {
                    // The bytes are decoded through a MemoryStream each time this is called; no
                    // image is cached.
                    return new Bitmap(new MemoryStream(ImageData));
                }
                catch (Exception)
                {
                    // After bytes fail to decode, they are discarded. Later calls return null
                    // without retrying, and WriteXml has nothing to write for the image.
                    ImageData = null;
                }
            }
            return null;
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // The base fields are read first, so the image element is expected after them,
            // matching the order WriteXml uses.
            base.ReadXml(xmlReader, versionNumber);

            ImageData = XmlUtility.ReadOptionalElementAsByteArray(xmlReader, XmlTag.ImageData);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ImageData, ImageData);
        }

        private struct XmlTag
        {
            public const string Root = "supplierIconItem";
            public const string ImageData = "imageData";
        }
    }
}
