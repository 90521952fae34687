/*
 * Carries one customer payment applied to a repair order and serializes it as a sequence of child
 * elements, which ReadXml consumes in the same order WriteXml produces them. Several property
 * names differ from their XML tags: ReceiptDate is stored as paymentDate, Amount as totalAmount
 * and RepairFacilityID as repair_facility_id. IsDuplicate, LocationSegment and RepairOrderNumber
 * are neither read nor written by these methods, so they keep their defaults after ReadXml and do
 * not appear in the written XML. IsAdjustment is written behind a version gate and read as
 * optional, so the reader accepts documents with or without it.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class AccountingRepairOrderPayment : XmlVersionConvertableBase
    {
        public long AccountingTransactionID { get; set; }
        public long AccountingTransactionRepairOrderID { get; set; }
        public int RepairFacilityID { get; set; }
        public string PaymentMethodCode { get; set; }
        public int CustomerPaymentNumber { get; set; }
        public string CustomerPaymentTypeName { get; set; }
        public string ReferenceNumber { get; set; }
        public string Memo { get; set; }
        public DateTime ReceiptDate { get; set; }
        public decimal Amount { get; set; }
        public string ExternalAccountingID { get; set; }
        public bool IsDuplicate { get; set; }
        public bool IsAdjustment { get; set; }

        public string LocationSegment { get; set; }

        public string RepairOrderNumber { get; set; }

        public override string XmlTagRoot {get { return XmlTag.Root; }}

        /// <exception cref="ArgumentNullException">xmlReader is null.</exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Both transaction identifiers are read as 64-bit values to match their long
            // properties, while RepairFacilityID is read as 32-bit.
            AccountingTransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingTransactionID);
            AccountingTransactionRepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.AccountingTransactionRepairOrderID);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            PaymentMethodCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PaymentMethodCode);
            CustomerPaymentNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CustomerPaymentNumber);
            CustomerPaymentTypeName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CustomerPaymentTypeName);
            ReferenceNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ReferenceNumber);
            Memo = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Memo);
            ReceiptDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.PaymentDate);
            Amount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAmount);
            ExternalAccountingID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ExternalAccountingID);
            // The optional reader returns a nullable result, and ?? false turns a null into a
            // non-adjustment, so a document without the element still loads with IsAdjustment
            // false.
            IsAdjustment = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsAdjustment) ?? false;
        }

        /// <exception cref="ArgumentNullException">xmlWriter is null.</exception>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingTransactionID, AccountingTransactionID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingTransactionRepairOrderID, AccountingTransactionRepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaymentMethodCode, PaymentMethodCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerPaymentNumber, CustomerPaymentNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerPaymentTypeName, CustomerPaymentTypeName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReferenceNumber, ReferenceNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Memo, Memo);
            // The date is written with XmlDateTimeSerializationMode.Unspecified, while ReadXml
            // uses the plain DateTime reader, which takes no mode.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaymentDate, ReceiptDate, XmlDateTimeSerializationMode.Unspecified);
            // Unlike the invoice item's Amount, this Amount is not rounded, so it is written at
            // whatever scale it holds.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalAmount, Amount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExternalAccountingID, ExternalAccountingID);
            // This is the only call here that receives versionNumber, with 19 as its gate; the
            // reader's fallback to false covers documents that lack the element.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsAdjustment, versionNumber,
                19, IsAdjustment);
        }

        private static class XmlTag
        {
            public const string Root = "accountingRepairOrderPayment";
            public const string AccountingTransactionID = "accountingTransactionID";
            public const string AccountingTransactionRepairOrderID = "accountingTransactionRepairOrderID";
            /// <summary>
            /// Snake-case, unlike the other tags, so documents must use this exact spelling for the
            /// facility element.
            /// </summary>
            public const string RepairFacilityID = "repair_facility_id";
            public const string PaymentMethodCode = "paymentMethodCode";
            public const string CustomerPaymentTypeName = "customerPaymentTypeName";
            public const string CustomerPaymentNumber = "customerPaymentNumber";
            public const string ReferenceNumber = "referenceNumber";
            public const string Memo = "memo";
            public const string PaymentDate = "paymentDate";
            public const string TotalAmount = "totalAmount";
            public const string ExternalAccountingID = "externalAccountingID";
            public const string IsAdjustment = "isAdjustment";
        }
    }
}
