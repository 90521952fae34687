/*
 * Builds the concrete repair order item for the XML element at the reader's position. It reads the
 * element's type attribute, constructs the matching subtype, and has that instance read the whole
 * element, including its subtype-specific fields.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A factory used to create a repair order item from XML.
    /// </summary>
    internal static class RepairOrderItemFactory
    {
        #region methods
        /// <summary>
        /// Create the repair order item from the XML at the current position of the reader.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        /// <returns>The repair order item.</returns>
        internal static RepairOrderItemBase Create(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderItemBase repairOrderItem;

            // The type is read first because ReadItemType needs the reader still on the item's
            // root element, and GetAttribute does not advance it; ReadFullXml then reads that same
            // element.
            RepairOrderItemType repairOrderItemType = RepairOrderItemBase.ReadItemType(xmlReader);

            switch (repairOrderItemType)
            {
                case RepairOrderItemType.Charge:
                    repairOrderItem = new RepairOrderCharge();
                    repairOrderItem.ReadFullXml(xmlReader, versionNumber);
                    break;
                case RepairOrderItemType.Information:
                    repairOrderItem = new RepairOrderInformation();
                    repairOrderItem.ReadFullXml(xmlReader, versionNumber);
                    break;
                case RepairOrderItemType.Labor:
                    repairOrderItem = new RepairOrderLabor();
                    repairOrderItem.ReadFullXml(xmlReader, versionNumber);
                    break;
                case RepairOrderItemType.Material:
                    repairOrderItem = new RepairOrderMaterial();
                    repairOrderItem.ReadFullXml(xmlReader, versionNumber);
                    break;
                case RepairOrderItemType.Part:
                    repairOrderItem = new RepairOrderPart();
                    repairOrderItem.ReadFullXml(xmlReader, versionNumber);
                    break;
                case RepairOrderItemType.Sublet:
                    repairOrderItem = new RepairOrderSublet();
                    repairOrderItem.ReadFullXml(xmlReader, versionNumber);
                    break;
                default:
                    // A type with no case throws rather than returning, so no item comes back with
                    // its element left unread.
                    throw new FENSALIXEnumSwitchException(repairOrderItemType);
            }

            // ReadFullXml consumes the element through its end tag, leaving the reader on the next
            // sibling, which RepairOrderItems.readXml checks for another item.
            return repairOrderItem;
        }
        #endregion
    }
}
