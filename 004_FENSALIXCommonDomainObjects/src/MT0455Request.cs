/*
 * Asks for an item by 64-bit ID together with a flag saying whether its history item is wanted,
 * carried as two required XML elements.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    public sealed class MT0455Request : XmlConvertableBase
    {
        /// <summary>
        /// Leaves ItemID at 0 and the flag false until ReadXml fills them.
        /// </summary>
        public MT0455Request()
        {
        }

        public MT0455Request(long itemID, bool isHistoryItemNeeded)
        {
            ItemID = itemID;
            IsHistoryItemNeeded = isHistoryItemNeeded;
        }

        public long ItemID { get; private set; }

        public bool IsHistoryItemNeeded { get; private set; }

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Reads in the order WriteXml writes: the item ID first, then the flag.
            ItemID                = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ItemID);
            IsHistoryItemNeeded   = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsHistoryItemNeeded);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemID,                ItemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsHistoryItemNeeded,   IsHistoryItemNeeded);
        }

        #endregion

        #region XmlTag Helper Class

        private static class XmlTag
        {
            /// <summary>
            /// XML element names are case-sensitive, so this root tag must match exactly on both
            /// sides, including its capital T.
            /// </summary>
            public const string Root               = "mT0455Request";
            public const string ItemID             = "itemID";
            public const string IsHistoryItemNeeded = "isHistoryItemNeeded";
        }

        #endregion
    }
}
