using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Response to MT1300 request.
    /// </summary>
    public sealed class MT1300Response : XmlVersionConvertableBase
	{
		#region Xml tags

		private static class XmlTag
		{
			public const string Root = "mt1300Response";
			public const string NextPurchaseOrderNumber = "nextPurchaseOrderNumber";
			public const string Footers = "footers";
            public const string FirstUseMasterVendors = "firstUseMasterVendors";
		}

		#endregion

		#region Constructors

		public MT1300Response()
		{}

		public MT1300Response(
			int nextPurchaseOrderNumber,
			RepairOrder repairOrder,
			Vendor purchaseOrderVendor,
			List<PurchaseOrderFooter> footers,
            List<MasterVendor> firstUseMasterVendors,
			WorkerSimple creator)
		{
			this.NextPurchaseOrderNumber = nextPurchaseOrderNumber;
			this.RepairOrder = repairOrder;
			this.PurchaseOrderVendor = purchaseOrderVendor;
			this.Footers = footers;
            this.FirstUseMasterVendors = firstUseMasterVendors;
			this.Creator = creator;
		}
		#endregion

		public int NextPurchaseOrderNumber { get; private set; }

		public RepairOrder RepairOrder { get; private set; }

		public Vendor PurchaseOrderVendor { get; set; }

		public List<PurchaseOrderFooter> Footers { get; private set; }

		public List<MasterVendor> FirstUseMasterVendors { get; private set; }

		public WorkerSimple Creator { get; private set; }

		#region Xml methods

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(
			XmlReader xmlReader,
			int versionNumber)
		{
			// Elements are read in the order WriteXml emits them; every later field is optional
			// and detected by peeking at the reader's current element name.
			NextPurchaseOrderNumber
				= XmlUtility.ReadRequiredElementAsInt32(
					xmlReader,
					XmlTag.NextPurchaseOrderNumber);

			// @BugFix CCCMXWEB-3147, the RepairOrder may now be null
			if (xmlReader.Name == RepairOrder.XmlRootTag)
			{
				// Read the repair order...since it's XS you'll need to use
				// ReadFullXml in a version sensitive environment.
				this.RepairOrder = new RepairOrder();
				this.RepairOrder.ReadFullXml(xmlReader, versionNumber);
			}

			// @BugFix CCCMXWEB-3616, the footers for the PO
			if (xmlReader.Name == XmlTag.Footers)
			{
				this.Footers = new List<PurchaseOrderFooter>();
				CollectionXmlConverter.ReadFullXml<PurchaseOrderFooter>(
					xmlReader,
					this.Footers,
					XmlTag.Footers);
			}

			// The vendor is written after the footers, so it must be checked after them here or
			// the reader would stand on the wrong element.
			if (xmlReader.Name == Vendor.XmlRootTag)
			{
				PurchaseOrderVendor = new Vendor();
				PurchaseOrderVendor.ReadFullXml(xmlReader, versionNumber);
			}

            // @BugFix CCCMXWEB-5176, add support for first use master vendors
            if (xmlReader.Name == XmlTag.FirstUseMasterVendors)
            {
                FirstUseMasterVendors = new List<MasterVendor>();

                CollectionXmlConverter.ReadFullVersionXml(
                    xmlReader,
                    versionNumber,
                    FirstUseMasterVendors,
                    XmlTag.FirstUseMasterVendors);
            }

			// All this checking is because the subtending methods assume that
			// prior to executing themselves the Reader is standing on a sane location.
			if (xmlReader.Name == FENSALIX.Common.DomainObjects.WorkerSimple.XmlRootTag)
			{
                // @BugFix CCCMXWEB-3616, read in the creator if they are there
				Creator = new FENSALIX.Common.DomainObjects.WorkerSimple();
				Creator.ReadFullXml(xmlReader);
			}
        }

		public override void WriteXml(
			XmlWriter xmlWriter,
			int versionNumber)
		{
			XmlUtility.WriteRequiredElement(
				xmlWriter,
				XmlTag.NextPurchaseOrderNumber,
				NextPurchaseOrderNumber);

			if (RepairOrder != null)
			{
				this.RepairOrder.WriteFullXml(xmlWriter, versionNumber);
			}

            // @BugFix CCCMXWEB-3616, add in support for footers and the PO creator
			if (this.Footers != null && versionNumber >= 3)
			{
				CollectionXmlConverter.WriteFullXml<PurchaseOrderFooter>(
					xmlWriter,
					this.Footers,
					XmlTag.Footers);
			}

			if (PurchaseOrderVendor != null)
			{
				// Keep this op, PurchaseOrderVendor is not considered
				// a list of Vendor objects.
				PurchaseOrderVendor.WriteFullXml(xmlWriter, versionNumber);
			}

            // @BugFix CCCMXWEB-5176, add support for first use master vendors
            if (this.FirstUseMasterVendors != null && versionNumber >= 31)
            {
                CollectionXmlConverter.WriteFullVersionXml(
                    xmlWriter,
                    versionNumber,
                    this.FirstUseMasterVendors,
                    XmlTag.FirstUseMasterVendors);
            }

			// FENSALIX.Common.DomainObjects.WorkerSimple inherents from XmlConvertable
			// and not XmlVersionConvertable.  However, it does have its own versioning
			// mechanism (so any version number passed on to it would be silly).
			if (Creator != null)
			{
				Creator.WriteFullXml(xmlWriter);
			}
        }
		#endregion
	}
}
