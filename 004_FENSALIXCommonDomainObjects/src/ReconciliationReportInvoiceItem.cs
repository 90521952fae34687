/*
 * Holds one invoice line of a reconciliation report and converts it to and from versioned XML. The
 * line carries a vendor, an account, part identity, list price and cost, received and returned
 * quantities, a vendor discount and a list of partial credit amounts. WriteXml emits elements in
 * the same order that ReadXml consumes them. Adding, removing or reordering a field therefore
 * means changing both methods together. The version number passed to both methods decides how the
 * account is wrapped and whether partial credits appear at all.
 */
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class ReconciliationReportInvoiceItem : XmlVersionConvertableBase
	{
		public ReconciliationReportInvoiceItem()
		{
		}

		/// <summary>
		/// Builds a fully populated line. Only vendor and account are checked, for null. Strings,
		/// prices, quantities and the discount are stored exactly as given, with no range checks.
		/// </summary>
		public ReconciliationReportInvoiceItem(
			long id,
			long? repairOrderItemID,
			Vendor vendor,
			Account account,
			string invoiceNumber,
			string partNumber,
			string partDescription,
			decimal unitListPrice,
			decimal unitCost,
			int receiveQuantity,
			int returnQuantity,
			decimal vendorDiscountPercent)
		{
			// Vendor and Account have private setters. After this constructor they can only be
			// replaced by ReadXml, so these checks cover every value set through this constructor.
			Asserter.AssertIsNotNull("Vendor", vendor);
			Asserter.AssertIsNotNull("Account", account);

			this.ID = id;
			this.RepairOrderItemID = repairOrderItemID;
			this.Vendor = vendor;
			this.Account = account;
			this.InvoiceNumber = invoiceNumber;
			this.PartNumber = partNumber;
			this.PartDescription = partDescription;
			this.UnitListPrice = unitListPrice;
			this.UnitCost = unitCost;
			this.ReceiveQuantity = receiveQuantity;
			this.ReturnQuantity = returnQuantity;
			this.VendorDiscountPercent = vendorDiscountPercent;
		}

		public long ID { get; set; }
		public long? RepairOrderItemID { get; set; }
		public Vendor Vendor { get; private set; }
		public Account Account { get; private set; }
		public string PartNumber { get; set; }
		public string PartDescription { get; set; }
		public string InvoiceNumber { get; set; }
		public decimal UnitListPrice { get; set; }
		public decimal UnitCost { get; set; }
		public int ReceiveQuantity { get; set; }
		public int ReturnQuantity { get; set; }
		public decimal VendorDiscountPercent { get; set; }

		/// <summary>
		/// The list instance is created once and never replaced, but its contents can change.
		/// ReadXml fills it in place, and WriteXml writes it only when it holds at least one entry.
		/// </summary>
		public readonly List<decimal> PartialCredits = new List<decimal>();

		#region XmlConvertableBase Overrides

		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Reads elements in the fixed order written by WriteXml. The version number is handed on
		/// to the vendor and account readers so they can handle their own older layouts.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			ID = xmlReader.ReadRequiredElementAsInt64(XmlTag.ID);
			RepairOrderItemID = xmlReader.ReadOptionalElementAsInt64(XmlTag.RepairOrderItemID);
			Vendor = xmlReader.ReadRequiredVersionedElement<Vendor>(versionNumber, Vendor.XmlRootTag);
			// The account is read through a shared helper that receives the version. This matters
			// because WriteXml wraps the account in an extra element before version 12.
			Account = AccountXmlUtility.Read(xmlReader, versionNumber);
			InvoiceNumber = xmlReader.ReadRequiredElement(XmlTag.InvoiceNumber);
			PartNumber = xmlReader.ReadRequiredElement(XmlTag.PartNumber);
			PartDescription = xmlReader.ReadRequiredElement(XmlTag.PartDescription);
			UnitListPrice = xmlReader.ReadRequiredElementAsDecimal(XmlTag.UnitListPrice);
			UnitCost = xmlReader.ReadRequiredElementAsDecimal(XmlTag.UnitCost);
			ReceiveQuantity = xmlReader.ReadRequiredElementAsInt32(XmlTag.ReceiveQuantity);
			ReturnQuantity = xmlReader.ReadRequiredElementAsInt32(XmlTag.ReturnQuantity);
			VendorDiscountPercent = xmlReader.ReadRequiredElementAsDecimal(XmlTag.VendorDiscountPercent);

			// Partial credits are written only from version 4 on and only when the list is
			// non-empty. The reader therefore checks whether the current element is a collection
			// instead of comparing versions; when it is absent, the list is left as it was.
			if (xmlReader.Name == "collection")
			{
				CollectionXmlConverter.ReadFullXml(xmlReader, this.PartialCredits);
			}
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
			xmlWriter.WriteOptionalElement(XmlTag.RepairOrderItemID, RepairOrderItemID);
			xmlWriter.WriteRequiredElementVersionXml(FENSALIX.Common.DomainObjects.Vendor.XmlRootTag, versionNumber, Vendor);

			// Account.WriteFullXml is called on this reference, so a null account must be stopped
			// here before any account output is started.
			Asserter.AssertIsNotNull("account", Account);

			// Before version 12 the account sits inside an extra element named by PartAccount's
			// root tag; from version 12 on it is written bare. For example, version 11 writes the
			// wrapper around the account, while version 12 writes the account directly.
			if (versionNumber < 12)
			{
				xmlWriter.WriteStartElement(PartAccount.XmlRootTag);
			}

			Account.WriteFullXml(xmlWriter, versionNumber);
			// Closes the wrapper opened above under the identical condition, so that start and end
			// elements always pair.
			if (versionNumber < 12)
			{
				xmlWriter.WriteEndElement();
			}

			xmlWriter.WriteRequiredElement(XmlTag.InvoiceNumber, InvoiceNumber);
			xmlWriter.WriteRequiredElement(XmlTag.PartNumber, PartNumber);
			xmlWriter.WriteRequiredElement(XmlTag.PartDescription, PartDescription);
			xmlWriter.WriteRequiredElement(XmlTag.UnitListPrice, UnitListPrice);
			xmlWriter.WriteRequiredElement(XmlTag.UnitCost, UnitCost);
			xmlWriter.WriteRequiredElement(XmlTag.ReceiveQuantity, ReceiveQuantity);
			xmlWriter.WriteRequiredElement(XmlTag.ReturnQuantity, ReturnQuantity);
			xmlWriter.WriteRequiredElement(XmlTag.VendorDiscountPercent, VendorDiscountPercent);

			// For example, version 3 writes no credits even if the list has entries, and version 4
			// with an empty list writes nothing either.
			if (versionNumber >= 4 && PartialCredits != null && PartialCredits.Count > 0)
			{
				CollectionXmlConverter.WriteFullXml(xmlWriter, this.PartialCredits);
			}
		}

		#endregion

		#region WriteXml Tags

		/// <summary>
		/// Element names shared by ReadXml and WriteXml. Changing one makes XML written before the
		/// change unreadable.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "reconciliationReportInvoiceItem";
			public const string ID = "id";
			public const string RepairOrderItemID = "repairOrderItemID";
			public const string InvoiceNumber = "invoiceNumber";
			public const string PartNumber = "partNumber";
			public const string PartDescription = "partDescription";
			public const string UnitListPrice = "unitListPrice";
			public const string UnitCost = "unitCost";
			public const string ReceiveQuantity = "receiveQuantity";
			public const string ReturnQuantity = "returnQuantity";
			public const string VendorDiscountPercent = "vendorDiscountPercent";
		}

		#endregion
	}
}
