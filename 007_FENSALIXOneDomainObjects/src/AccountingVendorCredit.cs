#region Using Directives

using System;
using System.Collections.Generic;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.One.DomainObjects {
	/// <summary>
	/// The Export object for a Vendor credit memo.
	/// </summary>
	public sealed class AccountingVendorCredit : XmlVersionConvertableBase {

		#region XmlTag Class

		/// <summary>
		/// Element names form the serialized contract; renaming any of them breaks reading of
		/// documents already saved.
		/// </summary>
		private class XmlTag {
			public const string Root = "accountingVendorCredit";
			public const string AccountingTransactionID = "accountingTransactionID";
			public const string AccountingTransactionRepairOrderID = "accountingTransactionRepairOrderID";
			public const string TransactionDate = "accountingTransactionDate";
			public const string CreatedDate = "createdDate";
			public const string VendorCreditNumber = "vendorCreditNumber";
			public const string RepairFacilityID = "repairFacilityID";
			public const string VendorID = "vendorID";
			public const string VendorCreditItems = "vendorCreditItems";
			public const string Expenses = "expenses";
			public const string ExternalAccountingID = "externalAccountingID";
			public const string CreditMemoNumber = "creditMemoNumber";
		}

		#endregion

		/// <summary>
		/// Transaction's Unique ID for the RecordingVendorCredit transaction.
		/// </summary>
		public long AccountingTransactionID { get; set; }

		/// <summary>
		/// Unique ID in the AccountingTransactionRepairOrder table associated with the transaction(s).
		/// </summary>
		public long AccountingTransactionRepairOrderID { get; set; }

		/// <summary>
		/// Date of the transaction, in UTC.
		/// </summary>
		public DateTime TransactionDate { get; set; }

		/// <summary>
		/// Date the export was created, in UTC.
		/// </summary>
		public DateTime CreatedDate { get; set; }

		/// <summary>
		/// Vendor Credit Number created by the estimating software.  This number can be embedded in
		/// the Accounting vendors credit barcode
		/// </summary>
		public string VendorCreditNumber { get; set; }

		/// <summary>
		/// The Repair Facility (Shop) assigned Credit Memo Number for the vendor credit memo.  This number can be embedded in
		/// the Accounting vendors credit barcode
		/// </summary>
		public int? CreditMemoNumber { get; set; }
		
		/// <summary>
		/// Repair Facility the Vendor Credit Belongs To.
		/// </summary>
		public int RepairFacilityID { get; set; }

		/// <summary>
		/// Unique ID of the Vendor.
		/// </summary>
		public long VendorID { get; set; }

		/// <summary>
		/// Whether the vendor credit is a duplicate.
		/// </summary>
		public bool IsDuplicate { get; set; }

		/// <summary>
		/// List of IAccountingVendorCreditItem sub-items of the Export.
		/// </summary>
		public readonly List<AccountingVendorCreditItem> Items = new List<AccountingVendorCreditItem>();

		/// <summary>
		/// List of IAccountingExpense sub-items of the Export.
		/// </summary>
		public readonly List<AccountingVendorExpense> Expenses = new List<AccountingVendorExpense>();

		/// <summary>
		/// An Id set by the estimating software that that helps tie together estimating vendor credit memos with the vendor credit in the
		/// accounting system.  This field is Optional.
		/// </summary>
		public string ExternalAccountingID { get; set; }

		/// <summary>
		/// Location segment associated with this Transaction.
		/// </summary>
		public string LocationSegment { get; set; }

		/// <summary>
		/// Customer Identifier (i.e. Repair Order Number) associated with this Transaction.
		/// </summary>
		public string RepairOrderNumber { get; set; }

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Elements are read in the same fixed order WriteXml emits them, so adding or moving a
		/// field means changing both methods together.
		/// </summary>
		public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber) {
			AccountingTransactionID = xmlReader.ReadRequiredElementAsInt64(XmlTag.AccountingTransactionID);
			AccountingTransactionRepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.AccountingTransactionRepairOrderID);
			TransactionDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.TransactionDate);
			// Documents written before schema version 18 have no created date, so the transaction
			// date stands in for it.
			CreatedDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreatedDate) ?? TransactionDate;
			VendorCreditNumber = xmlReader.ReadRequiredElement(XmlTag.VendorCreditNumber);
			RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
			VendorID = xmlReader.ReadRequiredElementAsInt64(XmlTag.VendorID);
			this.ExternalAccountingID = xmlReader.ReadOptionalElement(XmlTag.ExternalAccountingID);
			// Absent in documents older than version 22; the value stays null when the element is
			// missing.
			this.CreditMemoNumber = xmlReader.ReadOptionalElementAsInt32(AccountingVendorCredit.XmlTag.CreditMemoNumber);
		
			// Items must be read before expenses, matching the order they are written.
			xmlReader.ReadFullXml(this.Items, AccountingVendorCredit.XmlTag.VendorCreditItems);
			xmlReader.ReadFullXml(this.Expenses, AccountingVendorCredit.XmlTag.Expenses);
		}

		/// <summary>
		/// Writes all properties to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write the data to.</param>
		/// <param name="versionNumber">The schema version to write.</param>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber) {
			xmlWriter.WriteRequiredElement(XmlTag.AccountingTransactionID, AccountingTransactionID);
			xmlWriter.WriteRequiredElement(XmlTag.AccountingTransactionRepairOrderID, AccountingTransactionRepairOrderID);
			// Written with Unspecified mode so no offset is added, even though the property holds
			// a UTC value.
			xmlWriter.WriteRequiredElement(XmlTag.TransactionDate, TransactionDate, System.Xml.XmlDateTimeSerializationMode.Unspecified);
			// Emitted only when writing schema version 18 or later; older readers do not expect
			// this element.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.CreatedDate, versionNumber, 18, (DateTime?)CreatedDate);
			xmlWriter.WriteRequiredElement(XmlTag.VendorCreditNumber, VendorCreditNumber);
			xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, RepairFacilityID);
			xmlWriter.WriteRequiredElement(XmlTag.VendorID, VendorID);
			xmlWriter.WriteOptionalElement(XmlTag.ExternalAccountingID, this.ExternalAccountingID);
			// Emitted only for version 22 and later, and left out when the number is null.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.CreditMemoNumber, versionNumber, 22, this.CreditMemoNumber);

			xmlWriter.WriteFullXml(this.Items, AccountingVendorCredit.XmlTag.VendorCreditItems);
			xmlWriter.WriteFullXml(this.Expenses, AccountingVendorCredit.XmlTag.Expenses);
		}
	}
}
