/*
 * Wraps one versioned XML-convertible object of type T so it can be serialized under an 'object'
 * root element. WriteXml passes the caller's version number on to the wrapped value, while ReadXml
 * reads the optional element into Value. Value has a private setter, so only the constructor and
 * ReadXml assign it.
 */
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class is used to serialize and deserialize an object wrapped inside an xmlReader/xmlWriter
    /// </summary>
    public sealed class ObjectXmlWrapper<T> : FENSALIX.Framework.XmlVersionConvertableBase where T : FENSALIX.Framework.XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "object";
        }

        public ObjectXmlWrapper()
        {
        }

        public ObjectXmlWrapper(T value)
        {
            Value = value;
        }

        /// <summary>
        /// Null after the parameterless constructor until ReadXml assigns it, since T is a class
        /// type.
        /// </summary>
        public T Value { get; private set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }

        }

        /// <summary>
        /// versionNumber is not passed on here, unlike in WriteXml.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            Value = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement<T>(xmlReader);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElementVersionXml<T>(xmlWriter, versionNumber, Value);
        }
    }
}
