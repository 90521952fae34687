using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// MT1400 request: Get PO Manager Data
    /// </summary>
    public sealed class MT1400Request : XmlConvertableBase
    {
		#region Xml tags
		private sealed class XmlTag
		{
			public const string Root = "mt1400Request";
			public const string RepairOrderID = "repairOrderID";
			public const string RepairFacilityID = "repairFacilityID";
			public const string InvoiceID = "invoiceID";

			// @BugFix CSI-795, add a flag here to methodologically handle
			// the fact that repair orders are no longer required for Mexico
			public const string IsRepairOrderNeeded = "isRepairOrderNeeded";
        }
        #endregion

        public long RepairOrderID { get; private set; }
        public int? RepairFacilityID { get; private set; }
        public long? InvoiceID { get; private set; }

		// @BugFix CSI-795, add a flag here to methodologically handle
		// the fact that repair orders are no longer required for Mexico
		public bool IsRepairOrderNeeded { get; private set; }

		#region Constructors
		public MT1400Request() { }

        /// <summary>
        /// IsRepairOrderNeeded stays false here regardless of repairFacilityID; only ReadXml sets
        /// it.
        /// </summary>
        public MT1400Request(long repairOrderID,int? repairFacilityID, long? invoiceID)             
        {
            this.RepairOrderID = repairOrderID;
            this.RepairFacilityID = repairFacilityID;
            this.InvoiceID = invoiceID;
        }
        
        #endregion

        #region Standard Xml convertable methods
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader ,XmlTag.RepairFacilityID);
            InvoiceID = XmlUtility.ReadOptionalElementAsInt64(xmlReader,XmlTag.InvoiceID);

			// The flag is optional on read; when absent it is derived from the facility ID.
			if (xmlReader.Name == XmlTag.IsRepairOrderNeeded)
			{
				IsRepairOrderNeeded
					= XmlUtility.ReadRequiredElementAsBoolean(
						xmlReader,
						XmlTag.IsRepairOrderNeeded);
			}
			else
			{
				// The RepairFacilityID is optional; an empty field
				// implies that a new repair order is needed.
				IsRepairOrderNeeded = !this.RepairFacilityID.HasValue;

			}
        }

        /// <summary>
        /// IsRepairOrderNeeded is never written, so a round trip always recomputes it from
        /// RepairFacilityID.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID ,RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter , XmlTag.RepairFacilityID , RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter , XmlTag.InvoiceID , InvoiceID);
        } 
        #endregion
    }
}
