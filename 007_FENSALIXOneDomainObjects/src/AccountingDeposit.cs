using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    ///  Deposit that needs to be exported to accounting. 
    /// </summary>
    public sealed class AccountingDeposit : XmlVersionConvertableBase
    {
        #region Private constants

        private static class XmlTag
        {
            public const string Root = "accountingDeposit";

            public const string AccountingTransactionID = "accountingTransactionID";
            public const string RepairFacilityID = "repair_facility_id";
            public const string DepositID = "depositID";
            public const string DepositDate = "depositDate";
            public const string DepositNumber = "depositNumber";
            public const string DepositName = "depositName";
            public const string DepositAmount = "depositAmount";
            public const string Items = "items";
        }
        #endregion

        #region Public properties

        /// <summary>
        /// AccountingTransactionID
        /// </summary>
        public long AccountingTransactionID { get; set; }

        /// <summary>
        ///  RepairFacilityID.
        /// </summary>
        public int RepairFacilityID { get; set; }

        /// <summary>
        /// Location segment assigned to this deposit based on best matching criteria.
        /// </summary>
        public string LocationSegment { get; set; }

        /// <summary>
        /// DepositID.
        /// </summary>
        public long DepositID { get; set; }

        /// <summary>
        /// Gets or sets the date for the deposit.
        /// </summary>
        /// <value>The date for the deposit.</value>
        public DateTime DepositDate { get; set; }

        /// <summary>
        /// Deposit number.
        /// </summary>
        public string DepositNumber { get; set; }

        /// <summary>
        /// Deposit name.
        /// </summary>
        public string DepositName { get; set; }

        /// <summary>
        /// DepositAmount.
        /// </summary>
        public decimal DepositAmount { get; set; }

        /// <summary>
        /// IsDuplicate
        /// </summary>
        public bool IsDuplicate { get; set; }


        /// <summary>
        /// Deposit Items.
        /// </summary>
        public readonly List<AccountingDepositItem> Items = new List<AccountingDepositItem>();

        #endregion

        /// <summary>
        /// Gets the XML tag for the root of this object.
        /// </summary>
        /// <value></value>
        public override string XmlTagRoot
        {
            get { return AccountingDeposit.XmlTag.Root; }
        }

        /// <summary>
        /// Reads the Xml.
        /// </summary>
        /// <param name="xmlReader">The Xml reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Fields are read in the same order WriteXml writes them, so any reordering must be
            // made in both methods or older documents will no longer load.
            AccountingTransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, AccountingDeposit.XmlTag.AccountingTransactionID);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingDeposit.XmlTag.RepairFacilityID);
            DepositID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, AccountingDeposit.XmlTag.DepositID);
            DepositDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, AccountingDeposit.XmlTag.DepositDate);
            DepositNumber = XmlUtility.ReadRequiredElement(xmlReader, AccountingDeposit.XmlTag.DepositNumber);
            DepositName = XmlUtility.ReadRequiredElement(xmlReader, AccountingDeposit.XmlTag.DepositName);

            // Before version 29 a deposit carried only a total amount and no item list, so a
            // document of that age yields an empty Items list and a DepositAmount taken from the
            // document.
            if (versionNumber < 29)
            {
                DepositAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, AccountingDeposit.XmlTag.DepositAmount);
            }

            // From version 29 the deposit amount is not stored; it is implied by the items, and
            // DepositAmount keeps whatever value it held before the read.
            if (versionNumber >= 29)
            {
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Items, AccountingDeposit.XmlTag.Items);
            }
        }

        /// <summary>
        /// Writes the Xml.
        /// </summary>
        /// <param name="xmlWriter">The Xml writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDeposit.XmlTag.AccountingTransactionID, AccountingTransactionID);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDeposit.XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDeposit.XmlTag.DepositID, DepositID);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDeposit.XmlTag.DepositDate, DepositDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDeposit.XmlTag.DepositNumber, DepositNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDeposit.XmlTag.DepositName, DepositName);

            // Writing for a reader older than version 29 recalculates DepositAmount from the
            // items, overwriting any value set directly. For example, items of 10.25 and 4.75 give
            // 15.00; with no items, as in a deposit read from such a document, the amount stays.
            if (versionNumber < 29)
            {
                // This assignment changes the object during a write, so callers see the summed
                // amount afterwards.
                DepositAmount = Items.Count > 0 ? Items.Sum(i => i.Amount) : DepositAmount;
                XmlUtility.WriteRequiredElement(xmlWriter, AccountingDeposit.XmlTag.DepositAmount, DepositAmount);
            }

            // Passing 29 here limits the item collection to documents of version 29 or later,
            // which matches the read side.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, 29, Items, AccountingDeposit.XmlTag.Items);
        }
    }
}
