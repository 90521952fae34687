/*
 * Carries an item ID and a repair order priority and converts them to and from XML, with the
 * priority serialized as its own nested element after the ID.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects 
{
    public sealed class MT1100Request : XmlConvertableBase 
    {
        private long _itemID;
        private RepairOrderPriority _repairOrderPriority;

        /// <summary>
        /// Constructor
        /// </summary>
        public MT1100Request()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MT1100Request(long itemID, RepairOrderPriority repairOrderPriority)
        {
            // The ID field is assigned directly because ItemID has no setter. The priority goes
            // through the setter, so a null priority fails its assertion.
            _itemID = itemID;
            RepairOrderPriority = repairOrderPriority;
        }

        /// <summary>
        /// ItemID for the repair order
        /// </summary>
		public long ItemID
        {
            get { return _itemID; }
        }

        /// <summary>
        /// RepairOrderPriority
        /// </summary>
		public RepairOrderPriority RepairOrderPriority
        {
            get { return _repairOrderPriority; }
            private set
            {
                Asserter.AssertIsNotNull("repairOrderPriority", value);
                _repairOrderPriority = value;
            }
        }

        /// <summary>
        /// XML Root Tag
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Builds a fresh priority and assigns the field directly, bypassing the setter's
        /// assertion.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            _itemID = xmlReader.ReadRequiredElementAsInt64(XmlTag.ItemID);
            _repairOrderPriority = new RepairOrderPriority();
            _repairOrderPriority.ReadFullXml(xmlReader);
        }

        /// <summary>
        /// Needs a priority: an instance made with the parameterless constructor and never read
        /// holds null here and fails on the WriteFullXml call.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ItemID, _itemID);
            _repairOrderPriority.WriteFullXml(xmlWriter);
        }

        class XmlTag
        {
            public const string Root = "mt1100Request";
            public const string ItemID = "itemID";
        }
    }
}
