/*
 * Describes a purchase order header change: the purchase order and repair order IDs are required,
 * while the repair facility ID and carrier code are optional. ReadXml and WriteXml walk the four
 * elements in the same fixed order, which the reader depends on since it consumes elements one
 * after another. All properties have private setters, so values come only from a constructor or
 * from ReadXml.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Request portion of MT1330 : Purchase Order Header Change
    /// </summary>
    public sealed class MT1330Request : XmlConvertableBase
    {
        #region Xml tags
        private sealed class XmlTag
        {
            public const string Root = "mt1330Request";
            public const string PurchaseOrderID = "purchaseOrderID";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairFacilityID = "repairFacilityID";
            public const string CarrierCode = "carrierCode";
        }
        #endregion

        public long PurchaseOrderID { get; private set; }
        public long RepairOrderID { get; private set; }
        public int? RepairFacilityID { get; private set; }
        public string CarrierCode { get; private set; }

        #region Constructors

        public MT1330Request() { }

        /// <summary>
        /// Leaves RepairFacilityID and CarrierCode null, so only the two required values are
        /// populated.
        /// </summary>
        public MT1330Request(long purchaseOrderID, long repairOrderID)
        {
            this.PurchaseOrderID = purchaseOrderID;
            this.RepairOrderID = repairOrderID;
        }

        /// <summary>
        /// Chains to the two-ID constructor first, then fills the optional values; the int facility
        /// ID becomes a non-null int?.
        /// </summary>
        public MT1330Request(
            long purchaseOrderID,
            long repairOrderID,
            int repairFacilityID,
            string carrierCode)
            : this(purchaseOrderID, repairOrderID)
        {
            this.RepairFacilityID = repairFacilityID;
            this.CarrierCode = carrierCode;
        }
        #endregion Constructors

        #region Standard Xml convertable methods
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            this.PurchaseOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PurchaseOrderID);
            this.RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            // The optional pair follows the required IDs, so the reader must see both IDs before
            // either optional element.
            this.RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            this.CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PurchaseOrderID, this.PurchaseOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, this.RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, this.CarrierCode);
        }
        #endregion
    }
}
