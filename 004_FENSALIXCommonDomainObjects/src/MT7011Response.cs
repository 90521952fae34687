using System.Collections.Generic;
using FENSALIX.Framework;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This is the MT7011 response
    /// </summary>
    public sealed class MT7011Response : XmlConvertableBase
    {
        /// <summary>
        /// Null until set by the list constructor or by ReadXml.
        /// </summary>
        private List<CsiTemplateCopyResult> _csiCopyTemplateResults;
   
        private class XmlTag
        {
            public const string Root = "mt7011Response";
            public const string CsiCopyTemplateResults = "csiCopyTemplateResults";
        }

        /// <summary>
        /// The default constructor
        /// </summary>
        public MT7011Response()
        {
        }

        /// <summary>
        /// This constructor is used for creating new MT7011Response for sending
        /// </summary>
        /// <param name="csiCopyTemplateResults"></param>
        public MT7011Response(List<CsiTemplateCopyResult> csiCopyTemplateResults)
        {
            // The caller's list is stored as given, so later changes to it show in what is
            // written.
            _csiCopyTemplateResults = csiCopyTemplateResults;
        }

        /// <summary>
        /// The list of CsiTemplateCopyResult objects.
        /// </summary>
        public List<CsiTemplateCopyResult> CsiCopyTemplateResults
        {
            get { return _csiCopyTemplateResults; }
            private set
            {
                Asserter.AssertIsNotNull("CsiCopyResults", value);
                _csiCopyTemplateResults = value;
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
        /// Reads MT7011Response from XmlReader stream
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Read CsiCopyResults
            _csiCopyTemplateResults = new List<CsiTemplateCopyResult>();
            // Replaces any previous list with a fresh one before filling it.
            CollectionXmlConverter.ReadFullXml(xmlReader, _csiCopyTemplateResults, XmlTag.CsiCopyTemplateResults);
        }

        /// <summary>
        /// Writes MT7011Response to XmlWriter stream
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Write CsiCopyResults collection
            Asserter.AssertIsNotNull("CsiCopyTemplateResults", _csiCopyTemplateResults);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _csiCopyTemplateResults, XmlTag.CsiCopyTemplateResults);
        }
    }
}
