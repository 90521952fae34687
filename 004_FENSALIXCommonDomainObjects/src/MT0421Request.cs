/*
 * Names a repair order by 64-bit ID and says whether the operation is a cancel, carried as two
 * required XML elements written and read in the same order.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    public sealed class MT0421Request : XmlConvertableBase
    {
        /// <summary>
        /// Leaves RepairOrderID at 0 and IsCancelOperation false until ReadXml sets them.
        /// </summary>
        public MT0421Request()
        {
        }

        public MT0421Request(long repairOrderID, bool isCancelOperation)
        {
            RepairOrderID = repairOrderID;
            IsCancelOperation = isCancelOperation;
        }

        public long RepairOrderID { get; private set; }

        public bool IsCancelOperation { get; private set; }

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The ID must be read before the flag, matching the order WriteXml writes them.
            // Reordering one side alone would make the reader meet the wrong tag.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            IsCancelOperation = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCancelOperation);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsCancelOperation, IsCancelOperation);
        }

        #endregion

        #region XmlTag Helper Class

        private static class XmlTag
        {
            public const string Root = "mt0421Request";
            public const string RepairOrderID = "repairOrderID";
            public const string IsCancelOperation = "isCancelOperation";
        }

        #endregion
    }
}
