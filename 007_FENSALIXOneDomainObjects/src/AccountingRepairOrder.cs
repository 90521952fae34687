/*
 * Holds the identifiers, date and text of one accounting transaction plus a nested
 * AccountingCustomer, and converts them to and from versioned XML. ReadXml consumes the scalar
 * elements in order, then builds a new customer from the XML that follows. WriteXml emits the same
 * sequence and finishes with the customer. The nested customer takes no version parameter, so
 * versionNumber reaches only the two insurance elements, and only on the write side.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class AccountingRepairOrder : XmlVersionConvertableBase
    {
        #region Private constants

        /// <summary>
        /// Element names. Note that TransactionDate maps to accountingTransactionDate, not
        /// transactionDate.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "accountingRepairOrder";

            public const string AccountingTransactionID = "accountingTransactionID";
            public const string TransactionDate = "accountingTransactionDate";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string RepairFacilityID = "repairFacilityID";
            public const string ExternalAccountingID = "externalAccountingID";
            public const string Description = "description";
            public const string InsuranceCompanyName = "insuranceCompanyName";
            public const string InsuranceClaimNumber = "insuranceClaimNumber";

        }
        #endregion
        /// <summary>
        /// Plain backing fields. The properties below store and return them without checks, unlike
        /// the trimmed setters in AccountingCustomer.
        /// </summary>
        private long _accountingTransactionID;
        private DateTime _transactionDate;
        private long _repairOrderID;
        private string _repairOrderNumber;
        private int _repairFacilityID;
        private string _externalAccountingID;
        private string _description;
        /// <summary>
        /// Starts null and is filled only by the Customer setter or by ReadXml.
        /// </summary>
        private AccountingCustomer _customer;

        #region Public Properties
        public long AccountingTransactionID
        {
            get
            {
                return _accountingTransactionID;
            }
            set
            {
                _accountingTransactionID = value;
            }
        }

        public DateTime TransactionDate
        {
            get
            {
                return _transactionDate;
            }
            set
            {
                _transactionDate = value;
            }
        }

        public long RepairOrderID
        {
            get
            {
                return _repairOrderID;
            }
            set
            {
                _repairOrderID = value;
            }
        }

        public string RepairOrderNumber
        {
            get
            {
                return _repairOrderNumber;
            }
            set
            {
                _repairOrderNumber = value;
            }
        }

        public int RepairFacilityID
        {
            get
            {
                return _repairFacilityID;
            }
            set
            {
                _repairFacilityID = value;
            }
        }

        public string ExternalAccountingID
        {
            get
            {
                return _externalAccountingID;
            }
            set
            {
                _externalAccountingID = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }


        /// <summary>
        /// Not readonly: ReadXml swaps in a new instance, so a reference taken before reading still
        /// points at the old customer.
        /// </summary>
        public AccountingCustomer Customer
        {
            get
            {
                return _customer;
            }
            set
            {
                _customer = value;
            }
        }


        /// <summary>
        /// Auto-properties for the insurance fields, which WriteXml emits through a versioned
        /// helper.
        /// </summary>
        public string InsuranceCompanyName { get; set; }
        public string InsuranceClaimNumber { get; set; }

        /// <summary>
        /// Neither read nor written by the XML methods, so it does not survive a round trip.
        /// </summary>
        public string LocationSegment { get; set; }

        #endregion

        /// <summary>
        /// Gets the XML tag for the root of this object.
        /// </summary>
        /// <value></value>
        public override string XmlTagRoot
        {
            get { return AccountingRepairOrder.XmlTag.Root; }
        }

        /// <summary>
        /// Reads the Xml.
        /// </summary>
        /// <param name="xmlReader">The Xml reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Scalars are read in the same order WriteXml writes them, and the customer's XML must
            // come after InsuranceClaimNumber.
            AccountingTransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, AccountingRepairOrder.XmlTag.AccountingTransactionID);
            TransactionDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, AccountingRepairOrder.XmlTag.TransactionDate);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, AccountingRepairOrder.XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, AccountingRepairOrder.XmlTag.RepairOrderNumber);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingRepairOrder.XmlTag.RepairFacilityID);
            // The four text elements from here down are optional reads. The IDs, number and date
            // above are required.
            ExternalAccountingID = XmlUtility.ReadOptionalElement(xmlReader, AccountingRepairOrder.XmlTag.ExternalAccountingID);
            Description = XmlUtility.ReadOptionalElement(xmlReader, AccountingRepairOrder.XmlTag.Description);
            // These two are read with no check against versionNumber, while WriteXml passes
            // versionNumber and 41 to its helper for the same elements.
            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, AccountingRepairOrder.XmlTag.InsuranceCompanyName);
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, AccountingRepairOrder.XmlTag.InsuranceClaimNumber);

            // A fresh customer is created on every read, so nothing from an earlier load carries
            // over. ReadFullXml then consumes the customer's part of the XML.
            this.Customer = new AccountingCustomer();
            Customer.ReadFullXml(xmlReader);
        }

        /// <summary>
        /// Writes the Xml.
        /// </summary>
        /// <param name="xmlWriter">The Xml writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingRepairOrder.XmlTag.AccountingTransactionID, AccountingTransactionID);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingRepairOrder.XmlTag.TransactionDate, TransactionDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingRepairOrder.XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingRepairOrder.XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingRepairOrder.XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, AccountingRepairOrder.XmlTag.ExternalAccountingID, ExternalAccountingID);
            XmlUtility.WriteOptionalElement(xmlWriter, AccountingRepairOrder.XmlTag.Description, Description);
            // The insurance elements go through the versioned helper with threshold 41, together
            // with the caller's versionNumber.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, AccountingRepairOrder.XmlTag.InsuranceCompanyName, versionNumber, 41, InsuranceCompanyName);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, AccountingRepairOrder.XmlTag.InsuranceClaimNumber, versionNumber, 41, InsuranceClaimNumber);

            // Customer must be set before writing, because the call is made on it directly with no
            // null check.
            Customer.WriteFullXml(xmlWriter);
        }
    }
}
