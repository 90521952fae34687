using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// MT6010Request
    /// </summary>
    public sealed class MT6010Request : XmlConvertableBase
    {
        /// <summary>
        /// Need this for the factory
        /// </summary>
        public MT6010Request()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="repairOrderID">RepairOrderID for the delete adjustment</param>
        /// <param name="repairOrderSaleAdjustmentID">
        /// RepairOrderSalesAdjustmentID for the delete adjustment
        /// </param>
        public MT6010Request(long repairOrderID, int repairOrderSaleAdjustmentID)
        {
            // Both ids are needed to pick the adjustment to delete. The order id is 64-bit, and
            // the adjustment id is 32-bit.
            RepairOrderID = repairOrderID;
            RepairOrderSaleAdjustmentID = repairOrderSaleAdjustmentID;
        }

        #region IXmlConvertable Members

        /// <summary>
        /// XmlTagRoot
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// RepairOrderID
        /// </summary>
        public long RepairOrderID { get; private set; }

        /// <summary>
        /// Sales Adjustment to delete
        /// </summary>
        public int RepairOrderSaleAdjustmentID { get; private set; }

        /// <summary>
        /// ReadXml
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Both elements are required, and they are read in the same order WriteXml writes
            // them.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderSaleAdjustmentID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairOrderSaleAdjustmentID);
        }

        /// <summary>
        /// Writes out the XML necessary to create a request from this object.
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The order id is written first. ReadXml expects this same order.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderSaleAdjustmentID, RepairOrderSaleAdjustmentID);
        }

        #endregion

        #region private class XmlTag

        /// <summary>
        /// Xml tags
        /// </summary>
        private static class XmlTag
        {
            // Message Root
            internal const string Root = "mt6010Request";

            // Attribute Tags
            internal const string RepairOrderID = "repairOrderID";
            internal const string RepairOrderSaleAdjustmentID = "repairOrderSaleAdjustmentID";
        }

        #endregion
    }
}
