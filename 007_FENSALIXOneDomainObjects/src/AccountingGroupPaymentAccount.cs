/*
 * Serializes how one receipt type maps to a bank account code, main and deposit account numbers
 * and a payment type code for an accounting group. The nested ReceiptType comes first in both
 * directions, followed by the four codes in a fixed order that the reader relies on.
 */
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
    public class AccountingGroupPaymentAccount : XmlVersionConvertableBase
    {
        #region Xml Tags

        private class XmlTag
        {
            public const string Root = "accountingGroupPaymentAccount";

            public const string BankAccountCode = "bankAccountCode";
            public const string MainAccountNumber = "mainAccountNumber";
            public const string DepositAccountNumber = "depositAccountNumber";
            public const string PaymentTypeCode = "paymentTypeCode";
        }

        #endregion

        #region XmlData Properties

        public ReceiptType ReceiptType { get; set; }

        public string BankAccountCode { get; set; }
        public string MainAccountNumber { get; set; }
        public string DepositAccountNumber { get; set; }
        public string PaymentTypeCode { get; set; }

        #endregion

        #region XmlVersionConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // A fresh ReceiptType is created on every read, replacing any earlier instance. The
            // read side calls ReadFullXml without a version, while the write side passes one.
            ReceiptType = new ReceiptType();
            ReceiptType.ReadFullXml(xmlReader);

            BankAccountCode = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BankAccountCode);
            MainAccountNumber = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MainAccountNumber);
            DepositAccountNumber = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.DepositAccountNumber);
            PaymentTypeCode = Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PaymentTypeCode);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber) 
        {
            // ReceiptType must be set before writing or this call throws NullReferenceException.
            ReceiptType.WriteFullXml(xmlWriter, versionNumber);

            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BankAccountCode, BankAccountCode);
            Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MainAccountNumber, MainAccountNumber);
            // The last two codes are passed the client version together with 18 and 19, and
            // WriteOptionalElementVersionXml uses these to decide whether each element is written.
            // ReadXml reads both codes as optional elements whatever the version.
            Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.DepositAccountNumber, versionNumber, 18, DepositAccountNumber);
            Framework.Xml.XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.PaymentTypeCode, versionNumber, 19, PaymentTypeCode);
        }

        #endregion
    }
}
