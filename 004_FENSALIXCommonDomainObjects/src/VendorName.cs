/*
 * Holds a vendor's optional 64-bit ID and its name, and converts both to and from XML as an
 * optional id element followed by a required name element. The Name setter validates every
 * assignment, including the one made while reading XML.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

using XT = FENSALIX.Common.DomainObjects.VendorName.XmlTag;

namespace FENSALIX.Common.DomainObjects
{
    public class VendorName : XmlConvertableBase
    {
        public VendorName()
        {
        }

        #region Properties

        private long? _id;

        public long? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                // The value is checked by Asserter.AssertIsValidString with length bounds 1 and
                // 100 before it is stored, so a name read from XML passes the same check as one
                // set in code.
                Asserter.AssertIsValidString("Name", value, 1, 100, false);
                _name = value;
            }
        }


        #endregion


        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XT.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            this.ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XT.ID);

            // Assigned through the Name property, so the name read from the required element is
            // validated before it is stored.
            this.Name = XmlUtility.ReadRequiredElement(xmlReader, XT.Name);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XT.ID, this.ID);

            XmlUtility.WriteRequiredElement(xmlWriter, XT.Name, this.Name);
        }

        #endregion

        #region XmlTag Subclass

        internal static class XmlTag
        {
            public const string Root = "vendorName";

            public const string ID = "id";
            public const string Name = "name";
        }

        #endregion
    }
}
