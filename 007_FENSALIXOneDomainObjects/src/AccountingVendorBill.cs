/*
 * Carries one vendor bill from an accounting transaction to and from XML: its IDs, dates, invoice
 * number, repair facility, vendor, external owner, and lists of items and expenses. It adapts the
 * created date to the client version. ReadXml and WriteXml list the elements in the same order,
 * ending with the items collection and then the expenses collection.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class AccountingVendorBill : XmlVersionConvertableBase
    {
        #region Contact Properties

        public long AccountingTransactionID { get; set; }
        public long AccountingTransactionRepairOrderID { get; set; }
        public DateTime TransactionDate { get; set; }
        public DateTime CreatedDate { get; set; }
        public string InvoiceNumber { get; set; }

        public int RepairFacilityID { get; set; }
        public long VendorID { get; set; }

        /// <summary>
        /// IsDuplicate, LocationSegment and RepairOrderNumber have no XML tags and are neither read
        /// nor written here, so they are lost on a round trip.
        /// </summary>
        public bool IsDuplicate { get; set; }

        /// <summary>
        /// Both lists are readonly and are filled in place by CollectionXmlConverter in ReadXml, so
        /// callers add to them rather than replace them.
        /// </summary>
        public readonly List<AccountingVendorBillItem> Items = new List<AccountingVendorBillItem>();
        public readonly List<AccountingVendorExpense> Expenses = new List<AccountingVendorExpense>();
        public string ExternalAccountingID { get; set; } // this represents the external system that has transaction ownership
        public string LocationSegment { get; set; }
        public string RepairOrderNumber { get; set; }
        #endregion

        #region Xml Tags

        private class XmlTag
        {
            public const string Root = "accountingVendorBill";

            public const string AccountingTransactionID = "accountingTransactionID";
            public const string AccountingTransactionRepairOrderID = "accountingTransactionRepairOrderID";
            public const string TransactionDate = "accountingTransactionDate";
            public const string CreatedDate = "createdDate";
            public const string InvoiceNumber = "invoiceNumber";
            public const string RepairFacilityID = "repairFacilityID";
            public const string VendorID = "vendorID";
            public const string VendorBillItems = "vendorBillItems";
            public const string Expenses = "expenses";
            public const string ExternalAccountingID = "externalAccountingID";
        }

        #endregion

        #region XmlVersionConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            AccountingTransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingTransactionID);
            AccountingTransactionRepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingTransactionRepairOrderID);
            TransactionDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.TransactionDate);

            // When the created date is absent, it falls back to the transaction date. For example,
            // a payload with a transaction date and no createdDate element leaves TransactionDate
            // and CreatedDate equal after reading.
            DateTime? createdDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreatedDate);
            CreatedDate = createdDate.HasValue ? createdDate.Value : TransactionDate;

            InvoiceNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.InvoiceNumber);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            VendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
            ExternalAccountingID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ExternalAccountingID);
            CollectionXmlConverter.ReadFullXml(xmlReader, Items, XmlTag.VendorBillItems);
            CollectionXmlConverter.ReadFullXml(xmlReader, Expenses, XmlTag.Expenses);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingTransactionID, AccountingTransactionID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingTransactionRepairOrderID, AccountingTransactionRepairOrderID);
            // Writing with XmlDateTimeSerializationMode.Unspecified leaves out any time zone
            // offset, so the clock value is written as it stands.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransactionDate, TransactionDate, XmlDateTimeSerializationMode.Unspecified);
            // CreatedDate is always set on the object, but it goes to
            // WriteOptionalElementVersionXml with the client version and 18, and that call decides
            // whether the element goes out. When the element is left out, the reader falls back to
            // TransactionDate.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CreatedDate, versionNumber, 18, (DateTime?)CreatedDate);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceNumber, InvoiceNumber);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, VendorID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExternalAccountingID, ExternalAccountingID);
            // Items come before expenses, each under its own wrapper tag, matching the two
            // ReadFullXml calls in ReadXml.
            CollectionXmlConverter.WriteFullXml(xmlWriter, Items, XmlTag.VendorBillItems);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Expenses, XmlTag.Expenses);
        }

        #endregion
    }
}
