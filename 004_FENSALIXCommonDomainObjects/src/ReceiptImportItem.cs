/*
 * Describes one imported receipt line: claim, repair order, facility and vehicle identifiers,
 * owner name, payment amounts and a check or authorization number, plus a ClientGuid. The full
 * constructor stamps a fresh ClientGuid on each item. The parameterless one leaves every property
 * unset, with ClientGuid as Guid.Empty, until ReadXml fills it. Setters are private, so after
 * construction only ReadXml changes the values. In XML only clientGuid is required, and every
 * other element is optional both when reading and when writing.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
    public sealed class ReceiptImportItem : XmlConvertableBase
    {
        #region XmlTag internal class
        private static class XmlTag
        {
            internal const string Root = "receiptImportItem";
            internal const string ClientGuid = "clientGuid";
            internal const string ClaimNumber = "claimNumber";
            internal const string RepairOrderNumber = "repairOrderNumber";
            internal const string RepairFacilityNumber = "repairFacilityNumber";
            internal const string Vin = "vin";
            internal const string OwnerFirstName = "ownerFirstName";
            internal const string OwnerLastName = "ownerLastName";
            /// <summary>
            /// The element name is totalInsurancePaymentAmount, longer than this constant's name,
            /// so XML must use that spelling.
            /// </summary>
            internal const string TotalInsurancePayAmount = "totalInsurancePaymentAmount";
            /// <summary>
            /// The payment amount travels in an element named just amount, not paymentAmount.
            /// </summary>
            internal const string PaymentAmount = "amount";
            internal const string CheckAuthNumber = "checkAuthNumber";
        }
        #endregion

        #region Public Properties
        public Guid ClientGuid { get; private set; }
        public string ClaimNumber { get; private set; }
        public string RepairOrderNumber { get; private set; }
        public string RepairFacilityNumber { get; private set; }
        public string Vin { get; private set; }
        public string OwnerFirstName { get; private set; }
        public string OwnerLastName { get; private set; }

        /// <summary>
        /// Null means no amount was supplied, which is why both amounts go through the optional
        /// decimal read and the optional write.
        /// </summary>
        public decimal? TotalInsurancePaymentAmount { get; private set; }
        public decimal? PaymentAmount { get; private set; }
        public string CheckAuthNumber { get; private set; }

        #endregion

        #region Constructor(s)
        public ReceiptImportItem()
        {

        }

        /// <summary>
        /// All arguments are stored as given, with no checks, so any string or amount may be null.
        /// </summary>
        public ReceiptImportItem(
            string claimNumber,
            string repairOrderNumber,
            string repairFacilityNumber,
            string vin,
            string ownerFirstName,
            string ownerLastName,
            decimal? totalInsurancePaymentAmount,
            decimal? paymentAmount,
            string checkAuthNumber)
        {
            // A new GUID per call, so two items built from identical values still carry different
            // ClientGuid values.
            ClientGuid = Guid.NewGuid();
            ClaimNumber = claimNumber;
            RepairOrderNumber = repairOrderNumber;
            RepairFacilityNumber = repairFacilityNumber;
            Vin = vin;
            OwnerFirstName = ownerFirstName;
            OwnerLastName = ownerLastName;
            TotalInsurancePaymentAmount = totalInsurancePaymentAmount;
            PaymentAmount = paymentAmount;
            CheckAuthNumber = checkAuthNumber;
        }
        #endregion

        #region XmlConvertableBase Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // ClientGuid is the one required element; the rest are read in the same order WriteXml
            // emits them, so the two methods must change together.
            ClientGuid = xmlReader.ReadRequiredElementAsGuid(XmlTag.ClientGuid);
            ClaimNumber = xmlReader.ReadOptionalElement(XmlTag.ClaimNumber);
            RepairOrderNumber = xmlReader.ReadOptionalElement(XmlTag.RepairOrderNumber);
            RepairFacilityNumber = xmlReader.ReadOptionalElement(XmlTag.RepairFacilityNumber);
            Vin = xmlReader.ReadOptionalElement(XmlTag.Vin);
            OwnerFirstName = xmlReader.ReadOptionalElement(XmlTag.OwnerFirstName);
            OwnerLastName = xmlReader.ReadOptionalElement(XmlTag.OwnerLastName);
            TotalInsurancePaymentAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.TotalInsurancePayAmount);
            PaymentAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.PaymentAmount);
            CheckAuthNumber = xmlReader.ReadOptionalElement(XmlTag.CheckAuthNumber);
        }
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Passed to WriteRequiredElement even when it is Guid.Empty from the parameterless
            // constructor and ReadXml has not run.
            xmlWriter.WriteRequiredElement(XmlTag.ClientGuid, ClientGuid);
            xmlWriter.WriteOptionalElement(XmlTag.ClaimNumber, ClaimNumber);
            xmlWriter.WriteOptionalElement(XmlTag.RepairOrderNumber, RepairOrderNumber);
            // This is written as optional, as ReadXml treats it, so a null value here is symmetric
            // with reading.
            xmlWriter.WriteOptionalElement(XmlTag.RepairFacilityNumber, RepairFacilityNumber);
            xmlWriter.WriteOptionalElement(XmlTag.Vin, Vin);
            xmlWriter.WriteOptionalElement(XmlTag.OwnerFirstName, OwnerFirstName);
            xmlWriter.WriteOptionalElement(XmlTag.OwnerLastName, OwnerLastName);
            xmlWriter.WriteOptionalElement(XmlTag.TotalInsurancePayAmount, TotalInsurancePaymentAmount);
            xmlWriter.WriteOptionalElement(XmlTag.PaymentAmount, PaymentAmount);
            xmlWriter.WriteOptionalElement(XmlTag.CheckAuthNumber, CheckAuthNumber);
        }


        #endregion
    }

    

    

}
