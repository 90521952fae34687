/*
 * Holds a versioned reply made of a vendor list, an optional repair order and an optional list of
 * first-use master vendors, and converts it to and from XML. WriteXml writes the vendors block
 * first. It then writes the repair order if one is set, and last the first-use block, but only for
 * protocol version 37 or later. ReadXml walks the same order and checks the current element name
 * to decide whether each optional part is present. Both methods must keep this order in step,
 * because the reader only looks at the element it is standing on.
 */
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1400Response : XmlVersionConvertableBase
    {
        #region Fields

        /// <summary>
        /// Stays null unless the three-argument constructor or ReadXml supplies a repair order;
        /// WriteXml skips it when it is null.
        /// </summary>
        private RepairOrder _repairOrder;
        private List<Vendor> _vendors;
      
        #endregion //Fields


        #region Properties

        /// <summary>
        /// The default constructor leaves this null. ReadXml creates it only when its element
        /// follows, and WriteXml writes nothing for it while it is null.
        /// </summary>
        public List<MasterVendor> FirstUseMasterVendors { get; private set; }

        #endregion //Properties
        public MT1400Response()
        {
            // Starts empty so ReadXml has a list to receive the vendors block.
            _vendors = new List<Vendor>();
        }

        public MT1400Response(List<Vendor> vendors, List<MasterVendor> firstUseMasterVendors)
        {
            Vendors = vendors;
            FirstUseMasterVendors = firstUseMasterVendors;
        }

        public MT1400Response(RepairOrder repairOrder, List<Vendor> vendors, List<MasterVendor> firstUseMasterVendors)
        {
            RepairOrder = repairOrder;
            Vendors = vendors;
            FirstUseMasterVendors = firstUseMasterVendors;
        }

        #region Properties

        ///<summary>
        /// Optional Property. Can be NULL.
        ///</summary>
        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }
            private set
            {
                Asserter.AssertIsNotNull("RepairOrder", value); 
                _repairOrder = value;
            }
        }

        public List<Vendor> Vendors
        {
            get { return _vendors; }
            private set
            {
                Asserter.AssertIsNotNull("Vendors", value);
                _vendors = value;
            }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion //Properties      


        #region Xml Methods

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The vendors block always comes first in the stream and is read into the existing
            // Vendors list.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Vendors, XmlTag.Vendors);

            // The repair order is optional, so it is read only when the reader is standing on its
            // root tag; otherwise the field keeps its current value.
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                _repairOrder = new RepairOrder();
                _repairOrder.ReadFullXml(xmlReader, versionNumber);
            }

            // The first-use block can only follow the repair order. A new list is created only
            // when the block is present, so older streams leave the property null.
            if(xmlReader.Name == XmlTag.FirstUseMasterVendors)
            {
                FirstUseMasterVendors = new List<MasterVendor>();
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, FirstUseMasterVendors, XmlTag.FirstUseMasterVendors);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Vendors, XmlTag.Vendors);

            if(_repairOrder != null)
            {
                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
            }

            // Not all clients will recognize this, but logically this block must follow the repair order
            if (FirstUseMasterVendors != null && versionNumber >= 37)
            {
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, FirstUseMasterVendors, XmlTag.FirstUseMasterVendors);
            }
        }
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1400Response";
            public const string Vendors = "vendors";
            public const string FirstUseMasterVendors = "firstUseMasterVendors";
        }
    }
}
