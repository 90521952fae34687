using System.Collections.Generic;
using FENSALIX.Framework;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This is the MT7010 response
    /// </summary>
    public sealed class MT7010Response : XmlConvertableBase
    {
        /// <summary>
        /// Null until set by the list constructor or by ReadXml.
        /// </summary>
        private List<CsiTemplate> _csiTemplates;

        private class XmlTag
        {
            public const string Root = "mt7010Response";
            public const string CsiTemplates = "csiTemplates";
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public MT7010Response()
        {
        }

        /// <summary>
        /// This constructor is used for creating new MT7010Response for sending
        /// </summary>
        /// <param name="csiTemplates"></param>
        public MT7010Response(List<CsiTemplate> csiTemplates)
        {
            // The caller's list is kept as given, not copied.
            _csiTemplates = csiTemplates;
        }

        /// <summary>
        /// The list of CsiTemplate objects.
        /// </summary>
        public List<CsiTemplate> CsiTemplates
        {
            get { return _csiTemplates; }
            private set
            {
                Asserter.AssertIsNotNull("CsiTemplates", value);
                _csiTemplates = value;
            }
        }

        /// <summary>
        /// Returns Root of xml tag
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads MT7010Response from XmlReader stream
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Read CsiTemplateCollection
            _csiTemplates = new List<CsiTemplate>();
            // Starts from a new list, so a previous list is discarded on each read.
            CollectionXmlConverter.ReadFullXml(xmlReader, _csiTemplates, XmlTag.CsiTemplates);
        }

        /// <summary>
        /// Writes MT7010Response to XmlWriter stream
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Write CsiTemplates collection
            Asserter.AssertIsNotNull(XmlTag.CsiTemplates, _csiTemplates);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _csiTemplates, XmlTag.CsiTemplates);
        }
    }
}
