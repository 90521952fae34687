/*
 * Carries a vendor's code and name and converts them to and from XML as two required child
 * elements under a vendorSimple root.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class VendorSimple : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "vendorSimple";

            public const string Code = "code";
            public const string Name = "name";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads code before name; the order must match WriteXml because the elements are read in
        /// sequence.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            //Preconditions:
            //reader is at start of my root element

            this.Code = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Code);
            this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            //Preconditions:
            //writer is at start of my root element

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Code, this.Code);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this.Name);
        }

        /// <summary>
        /// Plain properties with no trimming or length check, unlike the vendor record's strings.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
