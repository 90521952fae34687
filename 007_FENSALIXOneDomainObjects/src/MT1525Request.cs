using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Request to commit a credit memo, optionally with the labor assignment that produced it.
    /// </summary>
    public sealed class MT1525Request : XmlVersionConvertableBase
    {
        /// <summary>
        /// XML tags for serializing and deserializing this class from an XML document.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "mt1525Request";
        }

        /// <summary>
        /// Default constructor -- needed for the XmlSerializer to work properly.
        /// </summary>
        public MT1525Request()
        {
        }

        /// <summary>
        /// Constructor that takes in all required properties.
        /// </summary>
        /// <param name="creditMemo">Credit memo to be committed.</param>
        /// <param name="laborAssignment">Labor assignment that created the credit memo.</param>
        public MT1525Request(CreditMemo creditMemo, LaborAssignment laborAssignment)
        {
            CreditMemo = creditMemo;
            LaborAssignment = laborAssignment;
        }

        /// <summary>
        /// Credit memo to be committed.
        /// </summary>
        public CreditMemo CreditMemo { get; private set; }

        /// <summary>
        /// Labor assignment that created the credit memo.
        /// </summary>
        public LaborAssignment LaborAssignment { get; private set; }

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
            // The credit memo must come first and is always read; the labor assignment is
            // recognised only by its root tag.
            CreditMemo = new CreditMemo();
            CreditMemo.ReadFullXml(xmlReader, versionNumber);

            // Checking the element name keeps a request without a labor assignment readable, since
            // the property then stays null.
            if (xmlReader.Name == LaborAssignment.XmlRootTag)
            {
                LaborAssignment = new LaborAssignment();
                LaborAssignment.ReadFullXml(xmlReader, versionNumber);
            }
        }

        /// <summary>
        /// Writes XML tags to the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // CreditMemo must be set before writing; only the labor assignment is optional.
            CreditMemo.WriteFullXml(xmlWriter, versionNumber);

            if (LaborAssignment != null)
            {
                LaborAssignment.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        #endregion
    }
}
