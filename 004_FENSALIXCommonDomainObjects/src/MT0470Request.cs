/*
 * Identifies a repair-order item by a 64-bit ID plus two 32-bit IDs, a type and an account. All
 * three are carried as required XML elements in a fixed order.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    public sealed class MT0470Request : XmlConvertableBase
    {
        /// <summary>
        /// Leaves all three IDs at 0 until ReadXml sets them.
        /// </summary>
        public MT0470Request()
        {
        }

        public MT0470Request(long repairOrderItemID, int typeID, int accountID)
        {
            RepairOrderItemID = repairOrderItemID;
            TypeID = typeID;
            AccountID = accountID;
        }

        public long RepairOrderItemID { get; private set; }

        public int TypeID { get; private set; }

        public int AccountID { get; private set; }

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The item ID is 64-bit while TypeID and AccountID are 32-bit, so each uses a reader
            // of the matching width and the order must follow WriteXml.
            RepairOrderItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderItemID);
            TypeID            = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TypeID);
            AccountID         = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AccountID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The order here must stay in step with ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderItemID, RepairOrderItemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TypeID,            TypeID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountID,         AccountID);
        }

        #endregion

        #region XmlTag Helper Class

        private static class XmlTag
        {
            public const string Root              = "mt0470Request";
            public const string RepairOrderItemID = "repairOrderItemID";
            public const string TypeID            = "typeID";
            public const string AccountID         = "accountID";
        }

        #endregion
    }
}
