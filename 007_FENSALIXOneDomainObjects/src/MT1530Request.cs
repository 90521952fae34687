using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Request to commit a credit memo against a repair order, with optional labor removal flags.
    /// </summary>
    public sealed class MT1530Request : XmlVersionConvertableBase
    {
        /// <summary>
        /// XML tags for serializing and deserializing this class from an XML document.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "mt1530Request";
            public const string CreditMemoID = "creditMemoID";
            public const string RepairOrderID = "repairOrderID";
            public const string RemoveLaborAssignmentItem = "removeLaborAssignmentItem";
            public const string ConfirmLaborRemoval = "confirmLaborRemoval";
        }

        /// <summary>
        /// Constructs a MT1530 request.
        /// </summary>
        public MT1530Request()
        {
        }

        /// <summary>
        /// Constructs an MT1530 request using the specified creditMemoID and repairOrderID and defaults
        /// the value for both removeLaborAssignmentItem and confirmLaborRemoval to false.
        /// </summary>
        /// <param name="creditMemoID">The creditMemoID.</param>
        /// <param name="repairOrderID">The repairOrderID.</param>
        public MT1530Request(long creditMemoID, long repairOrderID)
            : this(creditMemoID, repairOrderID, false, false)
        {
        }

        /// <summary>
        /// Constructs an MT1530 request.
        /// </summary>
        /// <param name="creditMemoID">The creditMemoID.</param>
        /// <param name="repairOrderID">The repairOrderID.</param>
        /// <param name="removeLaborAssignmentItem">An indicator to whether or not the labor assignement item should removed.</param>
        /// <param name="confirmLaborRemoval">An indicator to whether or not the labor removal is confirmed.</param>
        public MT1530Request(long creditMemoID, long repairOrderID, bool removeLaborAssignmentItem, bool confirmLaborRemoval)
        {
            CreditMemoID = creditMemoID;
            RepairOrderID = repairOrderID;
            RemoveLaborAssignmentItem = removeLaborAssignmentItem;
            ConfirmLaborRemoval = confirmLaborRemoval;
        }

        /// <summary>
        /// Gets the creditMemoID to commit.
        /// </summary>
        public long CreditMemoID { get; private set; }

        /// <summary>
        /// Gets the ID of the RepairOrder.
        /// </summary>
        public long RepairOrderID { get; private set; }

        /// <summary>
        /// Gets a bool indicating whether or not the pd labor assignment item should be removed.
        /// </summary>
        public bool RemoveLaborAssignmentItem { get; private set; }

        /// <summary>
        /// Gets a bool indicating whether the user confirmed change to totals.
        /// </summary>
        public bool ConfirmLaborRemoval { get; private set; }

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
            CreditMemoID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CreditMemoID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            // Both flags are optional on read and default to false, so senders writing an older
            // version that omits them still parse.
            RemoveLaborAssignmentItem = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.RemoveLaborAssignmentItem) ?? false;

            ConfirmLaborRemoval = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.ConfirmLaborRemoval) ?? false;
        }

        /// <summary>
        /// Writes XML tags to the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreditMemoID, CreditMemoID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            // The removal flag is tied to version 3, like the confirm flag below, so readers of
            // older versions never see these elements.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.RemoveLaborAssignmentItem, versionNumber, 3, RemoveLaborAssignmentItem);

            // Do not include the confirm attribute if the versionNumber is older than 3.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.ConfirmLaborRemoval, versionNumber, 3, ConfirmLaborRemoval);
        }

        #endregion
    }
}
