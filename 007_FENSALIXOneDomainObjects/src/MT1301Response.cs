using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Response body of MT1301. This message is returned when the repair facility
	/// selects the "CheckAvailability" option when from the collision app when
	/// sending out PO's, PO updates or PO with no work new. This message accepts
	/// multiple vendors as a destination to request availability status updates.
	/// Since this is a "check only" functionality, we will not be able to add
	/// new vendors to the work file.
	/// </summary>
	/// <see cref="XmlVersionConvertableBase"/>
	public sealed class MT1301Response : XmlVersionConvertableBase
	{
		#region Xml tags
		private static class XmlTag
		{
			public const string Root = "mt1301Response";
			public const string NextPurchaseOrderNumber = "nextPurchaseOrderNumber";
			public const string Footers = "footers";
			public const string Vendors = "vendors";
			public const string VendorQuotes = "vendorQuotes";
		}
		#endregion

		#region Constructors

		public MT1301Response()
		{ }

		public MT1301Response(
			int nextPurchaseOrderNumber,
			RepairOrder repairOrder,
			List<PurchaseOrderFooter> footers,
			List<Vendor> vendors,
			List<VendorQuote> vendorQuotes)
		{
			NextPurchaseOrderNumber
				= nextPurchaseOrderNumber;

			RepairOrder
				= repairOrder;

			Footers
				= footers;

			Vendors
				= vendors;

			VendorQuotes
				= vendorQuotes;
		}
		#endregion

		public int NextPurchaseOrderNumber
		{
			get;
			private set;
		}

		public RepairOrder RepairOrder
		{
			get;
			private set;
		}

		public List<PurchaseOrderFooter> Footers
		{
			get;
			private set;
		}

		public List<Vendor> Vendors
		{
			get;
			private set;
		}

		public List<VendorQuote> VendorQuotes
		{
			get;
			private set;
		}

		#region Standard Xml convertable methods

		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		public override void ReadXml(
			XmlReader xmlReader,
			int versionNumber)
		{
			// Read order must match WriteXml: number, repair order, footers, vendors, quotes; each
			// optional section is recognized by the current element name.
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

			// A missing footers element leaves Footers null rather than empty, so callers must
			// check for null.
			if (xmlReader.Name == XmlTag.Footers)
			{
				Footers = new List<PurchaseOrderFooter>();

				CollectionXmlConverter.ReadFullXml
					<PurchaseOrderFooter>(
					xmlReader,
					Footers,
					XmlTag.Footers);
			}

			if (xmlReader.Name == XmlTag.Vendors)
			{
				Vendors = new List<Vendor>();

				CollectionXmlConverter.ReadFullVersionXml<Vendor>(
					xmlReader,
					versionNumber,
					Vendors,
					XmlTag.Vendors);
			}

			if (xmlReader.Name == XmlTag.VendorQuotes)
			{
				VendorQuotes = new List<VendorQuote>();
				CollectionXmlConverter.ReadFullVersionXml<VendorQuote>(
					xmlReader,
					versionNumber,
					VendorQuotes,
					XmlTag.VendorQuotes);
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

			// Footers are written as a plain collection while vendors and quotes carry the
			// version, matching how ReadXml reads each.
			if (Footers != null)
			{
				CollectionXmlConverter.WriteFullXml(
					xmlWriter,
					Footers,
					XmlTag.Footers);
			}

			if (Vendors != null)
			{
				CollectionXmlConverter.WriteFullVersionXml(
					xmlWriter,
					versionNumber,
					Vendors,
					XmlTag.Vendors);
			}

			if (VendorQuotes != null)
			{
				CollectionXmlConverter.WriteFullVersionXml(
					xmlWriter,
					versionNumber,
					VendorQuotes,
					XmlTag.VendorQuotes);			
			}
		}
			#endregion
	}
}
