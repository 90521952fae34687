using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Holds a raw XML fragment as a string and writes it back unchanged.
    /// </summary>
    public sealed class GenericXmlWrapper : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "xml";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericXmlWrapper"/> class.
        /// </summary>
        public GenericXmlWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericXmlWrapper"/> class.
        /// </summary>
        public GenericXmlWrapper(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Takes the whole current element, including its own tags, and moves the reader past
            // it.
            Value = xmlReader.ReadOuterXml();
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // WriteRaw does not escape or check the text, so Value must already be well-formed
            // XML.
            xmlWriter.WriteRaw(Value); // Don't write a root wrapper, we're writing the INTERNAL value.
        }
    }
}
