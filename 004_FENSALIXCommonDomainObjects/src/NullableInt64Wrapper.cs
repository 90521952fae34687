/*
 * Wraps a nullable long so that the framework's XmlConvertableBase can write it to XML and read it
 * back. The value is kept in an optional 'value' element under an 'int64' root.
 */
using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class is used to serialize and deserialize a null Int64/NullableInt64/long?
    /// </summary>
    public class NullableInt64Wrapper : FENSALIX.Framework.XmlConvertableBase
    {
        /// <summary>
        /// Null after the parameterless constructor; there is no setter, so after construction only
        /// ReadXml changes it.
        /// </summary>
        private long? _value;
        private static class XmlTag
        {
            public const string Root = "int64";
            public const string Value = "value";
        }

        public NullableInt64Wrapper()
        {
        }

        public NullableInt64Wrapper(long? value)
        {
            _value = value;
        }

        public long? Value
        {
            get { return _value; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Overwrites _value with what the optional element yields, so reading into a reused
        /// instance replaces its earlier value.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            _value = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.Value);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Value, _value);
        }
    }
}
