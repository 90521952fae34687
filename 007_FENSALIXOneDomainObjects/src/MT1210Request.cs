/*
 * Identifies one repair order item by its order ID and item ID, and converts the pair to and from
 * XML as two required elements.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1210Request : XmlConvertableBase
    {
        #region XmlTag

        [SuppressMessage("Microsoft.Performance", "CA1812")]
        static class XmlTag
        {
            public const string Root = "mt1210Request";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderItemID = "repairOrderItemID";
        }

        #endregion

        #region Public properties
        /// <summary>
        /// ID of the RepairOrder
        /// </summary>
        public long RepairOrderID { get; set;}

        /// <summary>
        /// Repair Order Item ID of the affected Repair Order Item
        /// </summary>
        public long RepairOrderItemID { get; set;}

        #endregion

        #region Overrides
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// The order ID must come before the item ID in the input, the same order WriteXml emits.
        /// Both are plain longs, so an instance never set writes 0 for each.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderItemID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderItemID, RepairOrderItemID);
        }
        #endregion
    }
}
