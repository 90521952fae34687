/*
 * Holds one stored field value of a form, keyed by a numeric data field ID, and converts it to and
 * from XML through the versioned base class. ReadXml consumes the child elements in the same order
 * WriteXml emits them, so both methods must change together whenever an element is added, removed
 * or moved.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class FormData : XmlVersionConvertableBase
    {
        public long? ID { get; set; }

        public long? FormID { get; set; }

        public int DataFieldID { get; set; }

        public string DataFieldValue { get; set; }

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // ID and FormID are nullable and go through the optional helpers, so either may be
            // null on both sides of the round trip, while the field ID and value are always
            // written.
            ID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);

            FormID = xmlReader.ReadOptionalElementAsInt64(XmlTag.FormID);

            DataFieldID = xmlReader.ReadRequiredElementAsInt32(XmlTag.DataFieldID);

            DataFieldValue = xmlReader.ReadRequiredElement(XmlTag.DataFieldValue);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);

            xmlWriter.WriteOptionalElement(XmlTag.FormID, FormID);

            xmlWriter.WriteRequiredElement(XmlTag.DataFieldID, DataFieldID);

            xmlWriter.WriteRequiredElement(XmlTag.DataFieldValue, DataFieldValue);
        }

        private static class XmlTag
        {
            public const string Root = "formData";

            public const string ID = "id";

            public const string FormID = "formID";

            public const string DataFieldID = "dataFieldID";

            public const string DataFieldValue = "dataFieldValue";
        }

        #endregion
    }
}
