/*
 * Holds the vendor for a credit memo and, when there is one, the repair order, and converts both
 * to and from versioned XML. The vendor always comes first on the wire and the repair order, if
 * any, follows it. After reading the vendor, ReadXml checks the name of the element the reader is
 * on to decide whether to read a repair order.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1501Response : XmlVersionConvertableBase
    {
        private RepairOrder _repairOrder;
        private Vendor _creditMemoVendor;

        public MT1501Response()
        {
        }
        /// <summary>
        /// Builds a response without a repair order, so WriteXml writes only the vendor.
        /// </summary>
        public MT1501Response(Vendor creditMemoVendor)
        {
            CreditMemoVendor = creditMemoVendor;
        }

        public MT1501Response(RepairOrder repairOrder, Vendor creditMemoVendor)
        {
            RepairOrder = repairOrder;
            CreditMemoVendor = creditMemoVendor;
        }

        #region properties
            public RepairOrder RepairOrder
            {
                get{ return _repairOrder; }
                private set
                {
                    Asserter.AssertIsNotNull("RepairOrder",value);
                    _repairOrder = value;
                }
            }
        
            public Vendor CreditMemoVendor
            {
                get{ return _creditMemoVendor; }
                private set
                {
                    Asserter.AssertIsNotNull("creditMemoVendor",value);
                    _creditMemoVendor = value;
                }
            }

        #endregion

        #region RESPONSE

        #region XML Serializable
        #region IXmlConvertable Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // ReadXml assigns the fields directly, so the setters' null checks do not run while
            // reading.
            _creditMemoVendor = new Vendor();
            _creditMemoVendor.ReadFullXml(xmlReader, versionNumber);

            // NOTE: This is optional, as we may not have a RO if we are building a credit memo for the first time to attach one only.
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                _repairOrder = new RepairOrder();
                _repairOrder.ReadFullXml(xmlReader, versionNumber);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // The vendor is the one required part. Both writing and reading start with it, so the
            // optional repair order can only be detected after it.
            Asserter.AssertIsNotNull("CreditMemoVendor",_creditMemoVendor);
            _creditMemoVendor.WriteFullXml(xmlWriter,versionNumber);

            if(_repairOrder != null)
            {
                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
            }
        }
        #endregion
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1501Response";
        }

        #endregion
    }
}
