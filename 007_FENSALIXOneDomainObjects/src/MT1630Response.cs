using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Labor unit totals for a repair order, keyed by labor account, plus detail lines for a
    /// selected account.
    /// </summary>
    public sealed class MT1630Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// XML tags for serializing and deserializing this class from an XML document.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "mt1630Response";

            public const string ROUnits = "roUnits";
            public const string ROUnit = "roUnit";
            public const string ROUnitValue = "value";

            public const string Details = "details";
        }

        private Dictionary<LaborAccount, decimal> _roUnits;
        private List<LaborAssignmentDetailLine> _details;

        /// <summary>
        /// Default constructor -- needed for the XmlSerializer to work properly.
        /// </summary>
        public MT1630Response()
        {
        }

        /// <summary>
        /// Constructs a MT1630Response specifying an ROUnit dictionary and a detail line.
        /// </summary>
        /// <param name="roUnits">Dictionary of RO labor/unit values, keyed by LaborAccount.</param>
        /// <param name="details">Details for the selected labor account if any.</param>
        public MT1630Response(Dictionary<LaborAccount, decimal> roUnits, List<LaborAssignmentDetailLine> details)
        {
            _roUnits = roUnits;
            _details = details;
        }

        /// <summary>
        /// Dictionary of RO labor/unit values, keyed by LaborAccount.
        /// </summary>
        public Dictionary<LaborAccount, decimal> ROUnits
        {
            get { return _roUnits; }
        }

        /// <summary>
        /// Details for the selected labor account if any.
        /// </summary>
        public List<LaborAssignmentDetailLine> Details
        {
            get { return _details; }
        }

        #region XmlConvertableBase implementation

        /// <summary>
        /// The XML tag for the root element.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads XML properties from the XmlReader and stores them in the class.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to read from. When the function is complete the XmlReader
        /// should be advanced to the next element following this one.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _roUnits = new Dictionary<LaborAccount, decimal>();

            // An empty element such as an empty roUnits tag is consumed whole, which leaves the
            // dictionary empty.
            if (xmlReader.IsEmptyElement)
                xmlReader.Read();
            else
            {
                xmlReader.ReadStartElement(XmlTag.ROUnits);
                // Each roUnit holds a labor account followed by a decimal value. The loop ends at
                // the first element with a different name.
                while (xmlReader.Name == XmlTag.ROUnit)
                {
                    xmlReader.ReadStartElement(XmlTag.ROUnit);
                    LaborAccount key = new LaborAccount();
                    // The key is read with ReadXml rather than ReadFullXml, because the account's
                    // fields sit directly inside roUnit with no wrapper element.
                    key.ReadXml(xmlReader, versionNumber);
                    decimal value = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ROUnitValue);
                    // A repeated labor account throws here, because Dictionary.Add rejects
                    // duplicate keys.
                    _roUnits.Add(key, value);
                    xmlReader.ReadEndElement();
                }

                xmlReader.ReadEndElement();
            }

            _details = new List<LaborAssignmentDetailLine>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _details, XmlTag.Details);
        }

        /// <summary>
        /// Writes XML tags to the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // _roUnits must be non-null here; an empty dictionary writes an empty roUnits element
            // that the reader handles.
            xmlWriter.WriteStartElement(XmlTag.ROUnits);
            foreach (LaborAccount roUnit in _roUnits.Keys)
            {
                xmlWriter.WriteStartElement(XmlTag.ROUnit);
                roUnit.WriteXml(xmlWriter, versionNumber);

                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ROUnitValue, _roUnits[roUnit]);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, _details, XmlTag.Details);
        }

        #endregion
    }
}
