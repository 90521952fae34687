/*
 * Identifies an item by a 64-bit ID and a customer-visit stage, carried as two required XML
 * elements with the item ID first.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    public sealed class MT0406Request : XmlConvertableBase
    {
        /// <summary>
        /// These backing fields are written only by the constructor and ReadXml, because the public
        /// properties have getters only.
        /// </summary>
        private long _itemID;
        private CustomerVisitStage _customerVisitStage;

        /// <summary>
        /// Leaves ItemID at 0 and the stage at its enum default until ReadXml runs.
        /// </summary>
        public MT0406Request()
        {
        }

        public MT0406Request(long itemID, CustomerVisitStage customerVisitStage)
        {
            _itemID = itemID;
            _customerVisitStage = customerVisitStage;
        }

        public long ItemID
        {
            get { return _itemID; }
        }

        public CustomerVisitStage CustomerVisitStage
        {
            get { return _customerVisitStage; }
        }

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            _itemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ItemID);
            // The stage is read by enum name, so renaming a CustomerVisitStage member changes what
            // this element must contain.
            _customerVisitStage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Same order as ReadXml, which reads the elements one after another.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemID, _itemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStage, _customerVisitStage);
        }

        #endregion

        #region XmlTag Helper Class

        private sealed class XmlTag
        {
            public const string Root                = "mt0406Request";
            public const string ItemID              = "itemID";
            public const string CustomerVisitStage  = "customerVisitStage";
        }

        #endregion
    }
}
