/*
 * Holds an unversioned request for a repair order and a credit memo, with a flag for whether the
 * repair order is needed, and converts it to and from XML. All three values are required elements.
 * ReadXml and WriteXml handle them in the order repair order ID, credit memo ID, flag.
 */
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1506Request : Framework.XmlConvertableBase
    {
        public MT1506Request() { }

        /// <summary>
        /// Values are stored unchecked; because each is a required element, zero IDs and a false
        /// flag are still written.
        /// </summary>
        public MT1506Request(long repairOrderID, long creditMemoID,
                             bool isRepairOrderNeeded)
        {
            RepairOrderID = repairOrderID;
            CreditMemoID = creditMemoID;
            IsRepairOrderNeeded = isRepairOrderNeeded;
        }

        public long RepairOrderID { get; private set; }

        public long CreditMemoID { get; private set; }

        public bool IsRepairOrderNeeded { get; private set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The order here must match WriteXml, or the required reads will meet the wrong element.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            CreditMemoID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CreditMemoID);
            IsRepairOrderNeeded = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsRepairOrderNeeded);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreditMemoID, CreditMemoID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsRepairOrderNeeded, IsRepairOrderNeeded);
        }

        private static class XmlTag
        {
            public const string Root = "mt1506Request";
            public const string RepairOrderID = "repairOrderID";
            public const string CreditMemoID = "creditMemoID";
            public const string IsRepairOrderNeeded = "isRepairOrderNeeded";
        }
    }
}
