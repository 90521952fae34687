using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Response to a credit memo commit, with the same XML shape as MT1520Response.
    /// </summary>
    public sealed class MT1525Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// XML tags for serializing and deserializing this class from an XML document.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "mt1525Response";
            public const string CommitCreditMemoResultCode = "resultCode";
        }

        /// <summary>
        /// Default constructor -- needed for the XmlSerializer to work properly.
        /// </summary>
        public MT1525Response()
        {
        }

        /// <summary>
        /// Constructor that takes in the commit credit memo result code.
        /// </summary>
        /// <param name="creditMemoChangeResultCode">The commit credit memo result code.</param>
        public MT1525Response(CreditMemoChangeResultCode creditMemoChangeResultCode)
        {
            CreditMemoChangeResultCode = creditMemoChangeResultCode;
            RepairOrder = null;
        }

        /// <summary>
        /// Constructor that takes in the commit credit memo result code and a repair order.
        /// </summary>
        /// <param name="creditMemoChangeResultCode">The commit credit memo result code.</param>
        /// <param name="repairOrder">The repair order.</param>
        public MT1525Response(CreditMemoChangeResultCode creditMemoChangeResultCode, RepairOrder repairOrder)
        {
            CreditMemoChangeResultCode = creditMemoChangeResultCode;
            RepairOrder = repairOrder;
        }

        /// <summary>
        /// The commit credit memo result code.
        /// </summary>
        public CreditMemoChangeResultCode CreditMemoChangeResultCode { get; private set; }

        /// <summary>
        /// The repair order.
        /// </summary>
        public RepairOrder RepairOrder { get; private set; }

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
            // The result code is required and read by enum name, so renaming an enum member
            // changes the wire format.
            CreditMemoChangeResultCode = XmlUtility.
                ReadRequiredElementAsEnumName<CreditMemoChangeResultCode>(xmlReader, XmlTag.CommitCreditMemoResultCode);

            // Any start element after the result code is read as the repair order.
            if (xmlReader.IsStartElement())
            {
                RepairOrder = new RepairOrder();
                RepairOrder.ReadFullXml(xmlReader, versionNumber);
            }
        }

        /// <summary>
        /// Writes XML tags to the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CommitCreditMemoResultCode, CreditMemoChangeResultCode);
            // Omitted when null, so a reader sees no start element and leaves RepairOrder null.
            if (RepairOrder != null)
            {
                RepairOrder.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        #endregion
    }
}
