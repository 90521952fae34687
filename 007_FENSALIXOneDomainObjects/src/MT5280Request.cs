using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Notification save request
    /// </summary>
    public class MT5280Request : XmlConvertableBase
    {
        /// <summary>
        /// Public constructor
        /// </summary>
        public MT5280Request()
        {
            // The list is created here because ReadXml fills SupplierIds in place and does not
            // replace it.
            SupplierIds = new List<int>();
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        public MT5280Request(int repairOrderId, List<int> supplierIds)
        {
            // The first argument is stored as the repair facility id.
            RepairFacilityId = repairOrderId;
            SupplierIds = supplierIds;
        }

        /// <summary>
        /// RepairFacilityId
        /// </summary>
        public int RepairFacilityId { get; private set; }

        /// <summary>
        /// Suppliers
        /// </summary>
        public List<int> SupplierIds { get; private set; }

        /// <summary>
        /// Get Message root
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// Fill this class from Xml input
        /// </summary>
        /// <param name="xmlReader"> input reader</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityId = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityId);
            // Ids are added to the existing list. Reading into an instance that already has ids
            // would keep the old entries.
            CollectionXmlConverter.ReadXml(xmlReader, SupplierIds, XmlTag.SupplierIds);
        }

        /// <summary>
        /// Write this class as Xml
        /// </summary>
        /// <param name="xmlWriter">output write</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityId, RepairFacilityId);
            CollectionXmlConverter.WriteXml(xmlWriter, SupplierIds, XmlTag.SupplierIds);
        }

        /// <summary>
        /// Xml Tags
        /// </summary>
        private static class XmlTag
        {
            // Message tag
            internal const string Root = "mt5280Request";

            // Attributes
            internal const string RepairFacilityId = "repairFacilityID";

            // Collection Attributes
            internal const string SupplierIds = "SupplierIds";
        }
    }
}
