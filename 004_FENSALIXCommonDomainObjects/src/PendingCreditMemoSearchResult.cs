/*
 * Flat XML record for one row of a pending credit memo search, with vendor, credit memo, repair
 * order, part, account, invoice, quantity, amount and vehicle details. ReadXml and WriteXml handle
 * the same sixteen elements in the same order, with no nesting. Eleven elements go through the
 * required helpers and five through the optional ones. The static XmlRoot exposes the root tag so
 * that callers can name or detect the element without an instance.
 */
using System;
using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	#region PendingCreditMemoSearchResult

	public sealed class PendingCreditMemoSearchResult : XmlConvertableBase
	{

		#region Public Properties

		/// <summary>
		/// Static copy of the root tag, the same value that the instance XmlTagRoot returns.
		/// </summary>
		public static string XmlRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		public long VendorID { get; set; }
		public long CreditMemoID { get; set; }
		public CreditMemoType CreditMemoType { get; set; }
		/// <summary>
		/// Nullable to pair with the optional reader and writer. It is the only value-typed
		/// property here that may be absent.
		/// </summary>
		public long? CreditMemoItemID { get; set; }
		public long RepairOrderID { get; set; }
		public string RepairOrderNumber { get; set; }
		public string PartNumber { get; set; }
		public string PartDescription { get; set; }
		public string AccountName { get; set; }
		public string InvoiceNumber { get; set; }
		/// <summary>
		/// Int16 holds only -32768 to 32767, so a return quantity outside that range cannot be
		/// stored in this property.
		/// </summary>
		public Int16 ReturnQuantity { get; set; }
		public decimal CreditAmount { get; set; }
		public string HatNumber { get; set; }
		public string ServiceWriterDisplayName { get; set; }
		public string VehicleOwnerName { get; set; }
		public string VehicleName { get; set; }

		#endregion

		#region XmlConvertableBase implementation

		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}

		/// <summary>
		/// Reads in sequence through a forward-only XmlReader, so this list must match WriteXml
		/// element for element. A new field has to be added at the same position in both methods
		/// and in XmlTag.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{

			VendorID = xmlReader.ReadRequiredElementAsInt64(XmlTag.VendorID);
			CreditMemoID = xmlReader.ReadRequiredElementAsInt64(XmlTag.CreditMemoID);
			CreditMemoType = xmlReader.ReadRequiredElementAsEnumName<CreditMemoType>(XmlTag.CreditMemoType);
			CreditMemoItemID = xmlReader.ReadOptionalElementAsInt64(XmlTag.CreditMemoItemID);
			RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
			// RepairOrderNumber, HatNumber, ServiceWriterDisplayName and VehicleName are the only
			// strings read as optional. Every other string, including VehicleOwnerName, is read as
			// required.
			RepairOrderNumber = xmlReader.ReadOptionalElement(XmlTag.RepairOrderNumber);
			PartNumber = xmlReader.ReadRequiredElement(XmlTag.PartNumber);
			PartDescription = xmlReader.ReadRequiredElement(XmlTag.PartDescription);
			AccountName = xmlReader.ReadRequiredElement(XmlTag.AccountName);
			InvoiceNumber = xmlReader.ReadRequiredElement(XmlTag.InvoiceNumber);
			ReturnQuantity = xmlReader.ReadRequiredElementAsInt16(XmlTag.ReturnQuantity);
			CreditAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.CreditAmount);
			HatNumber = xmlReader.ReadOptionalElement(XmlTag.HatNumber);
			ServiceWriterDisplayName = xmlReader.ReadOptionalElement(XmlTag.ServiceWriterDisplayName);
			VehicleOwnerName = xmlReader.ReadRequiredElement(XmlTag.VehicleOwnerName);
			VehicleName = xmlReader.ReadOptionalElement(XmlTag.VehicleName);

		}

		/// <summary>
		/// Mirrors ReadXml call for call. A property written as optional must also be read as
		/// optional, or the two sides disagree about whether its element may be missing.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{

			xmlWriter.WriteRequiredElement(XmlTag.VendorID, VendorID);
			xmlWriter.WriteRequiredElement(XmlTag.CreditMemoID, CreditMemoID);
			xmlWriter.WriteRequiredElement(XmlTag.CreditMemoType, CreditMemoType);
			xmlWriter.WriteOptionalElement(XmlTag.CreditMemoItemID, CreditMemoItemID);
			xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
			xmlWriter.WriteOptionalElement(XmlTag.RepairOrderNumber, RepairOrderNumber);
			xmlWriter.WriteRequiredElement(XmlTag.PartNumber, PartNumber);
			xmlWriter.WriteRequiredElement(XmlTag.PartDescription, PartDescription);
			xmlWriter.WriteRequiredElement(XmlTag.AccountName, AccountName);
			xmlWriter.WriteRequiredElement(XmlTag.InvoiceNumber, InvoiceNumber);
			xmlWriter.WriteRequiredElement(XmlTag.ReturnQuantity, ReturnQuantity);
			xmlWriter.WriteRequiredElement(XmlTag.CreditAmount, CreditAmount);
			xmlWriter.WriteOptionalElement(XmlTag.HatNumber, HatNumber);
			xmlWriter.WriteOptionalElement(XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
			xmlWriter.WriteRequiredElement(XmlTag.VehicleOwnerName, VehicleOwnerName);
			xmlWriter.WriteOptionalElement(XmlTag.VehicleName, VehicleName);

		}

		#endregion



		#region XmlTag

		/// <summary>
		/// Element names used in both directions, so changing one of these strings changes the XML
		/// format.
		/// </summary>
		private class XmlTag
		{

			public const string Root = "pendingCreditMemoSearchResult";
			public const string VendorID = "vendorID";
			public const string CreditMemoID = "creditMemoID";
			public const string CreditMemoType = "creditMemoType";
			public const string CreditMemoItemID = "creditMemoItemID";
			public const string RepairOrderID = "repairOrderID";
			public const string RepairOrderNumber = "repairOrderNumber";
			public const string PartNumber = "partNumber";
			public const string PartDescription = "partDescription";
			public const string AccountName = "accountName";
			public const string InvoiceNumber = "invoiceNumber";
			public const string ReturnQuantity = "returnQuantity";
			public const string CreditAmount = "creditAmount";
			public const string HatNumber = "hatNumber";
			public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
			public const string VehicleOwnerName = "vehicleOwnerName";
			public const string VehicleName = "vehicleName";

		}

		#endregion


	}

	#endregion

}
