/*
 * Holds one vendor invoice or credit memo line of a repair order summary and converts it to and
 * from XML. Every setter is private, so values are set only by the full constructor or by ReadXml.
 * Vendor name, date and cost amount are required elements. Invoice number, credit memo number,
 * list amount and discount percent are optional and may be null.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Summary section of the repair order summary
	/// </summary>
	public sealed class RepairOrderSummaryInvoice : XmlConvertableBase
	{
		/// <summary>
		/// Element names used by both ReadXml and WriteXml; changing one changes the XML in both
		/// directions.
		/// </summary>
		private static class XmlTag
		{
			internal const string Root = "repairOrderSummaryInvoice";
			internal const string VendorName = "vendorName";
			internal const string InvoiceNumber = "invoiceNumber";
			internal const string CreditMemoNumber = "creditMemoNumber";
			internal const string Date = "date";
			internal const string ListAmount = "listAmount";
			internal const string CostAmount = "costAmount";
			internal const string DiscountPercent = "discountPercent";
		}

		/// <summary>
		/// The vendor name (manufacturer)
		/// </summary>
		public string VendorName { get; private set; }

		public string InvoiceNumber { get; private set; }
		public string CreditMemoNumber { get; private set; }
		public DateTime Date { get; private set; }

		/// <summary>
		/// The list amount on the invoice
		/// </summary>
		public Decimal? ListAmount { get; private set; }

		/// <summary>
		/// The cost amount on the invoice
		/// </summary>
		public Decimal CostAmount { get; private set; }

		/// <summary>
		/// The discount percent passed on the list amount
		/// </summary>
		public Decimal? DiscountPercent { get; private set; }

		/// <summary>
		/// Leaves every property at its default until ReadXml sets them.
		/// </summary>
		public RepairOrderSummaryInvoice() { }

		/// <summary>
		/// Values are stored as given. No relation between list amount, cost amount and discount
		/// percent is computed or checked here.
		/// </summary>
		public RepairOrderSummaryInvoice(String vendorName, String invoiceNumber, String creditMemoNumber, DateTime date, Decimal? listAmount, Decimal costAmount, Decimal? discountPercent)
		{
			VendorName = vendorName;
			InvoiceNumber = invoiceNumber;
			CreditMemoNumber = creditMemoNumber;
			Date = date;
			ListAmount = listAmount;
			CostAmount = costAmount;
			DiscountPercent = discountPercent;
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			// Reads follow the element order of WriteXml, with the required and optional helpers
			// matching the writer for each field.
			VendorName = xmlReader.ReadRequiredElement(XmlTag.VendorName);
			InvoiceNumber = xmlReader.ReadOptionalElement(XmlTag.InvoiceNumber);
			CreditMemoNumber = xmlReader.ReadOptionalElement(XmlTag.CreditMemoNumber);
			Date = xmlReader.ReadRequiredElementAsDateTime(XmlTag.Date);
			ListAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.ListAmount);
			CostAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.CostAmount);
			DiscountPercent = xmlReader.ReadOptionalElementAsDecimal(XmlTag.DiscountPercent);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteRequiredElement(XmlTag.VendorName, VendorName);
			xmlWriter.WriteOptionalElement(XmlTag.InvoiceNumber, InvoiceNumber);
			xmlWriter.WriteOptionalElement(XmlTag.CreditMemoNumber, CreditMemoNumber);

			// Unspecified mode writes the date without time zone information, so the same clock
			// value is written whatever the DateTime kind is.
			xmlWriter.WriteRequiredElement(XmlTag.Date, Date, XmlDateTimeSerializationMode.Unspecified);
			xmlWriter.WriteOptionalElement(XmlTag.ListAmount, ListAmount);
			xmlWriter.WriteRequiredElement(XmlTag.CostAmount, CostAmount);
			xmlWriter.WriteOptionalElement(XmlTag.DiscountPercent, DiscountPercent);
		}
	}
}
