namespace FENSALIX.One.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    using FENSALIX.Common.DomainObjects;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// This class will be used by the host system to report back the accounting info from the repair order.
    /// </summary>
    public class MT3096Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// Constructs a default instance of an MT3096 response
        /// </summary>
        public MT3096Response()
        {
            // The search result is created here because ReadXml reads into the existing instance
            // and never creates one.
            AccountingSessionSearchResult = new AccountingSessionSearchResult(); 
            RepairOrders = new List<AccountingRepairOrder>();
            RepairOrderInvoices = new List<AccountingRepairOrderInvoice>();
            RepairOrderPayments = new List<AccountingRepairOrderPayment>();
            Vendors = new List<AccountingVendor>();
            VendorBills = new List<AccountingVendorBill>();
            VendorCredits = new List<AccountingVendorCredit>();
            Deposits = new List<AccountingDeposit>();
            RepairFacilities = new List<RepairFacilitySearchResult>();
        }

        /// <summary>
        /// Constructs an instance of an MT3096 response
        /// </summary>
        /// <param name="sessionID">The session ID for the current accounting session</param>
        /// <param name="accountingSessionSearchResult">The search result for an accounting session</param>
        /// <param name="repairOrders">A list of all repair orders</param>
        /// <param name="repairOrderInvoices">A list of all repair order invoices</param>
        /// <param name="repairOrderPayment">A list of all repair order payments</param>
        /// <param name="vendors">A list of all vendors</param>
        /// <param name="vendorBills">A list of all vendor bills</param>
        /// <param name="vendorCredtis">A list of all vendor credits</param>
        /// <param name="repairFacilities">A list of all repair facilities affected by the session</param>
        /// <param name="deposits">A list of all deposits included in the exported session</param>
        public MT3096Response(Int64? sessionID, AccountingSessionSearchResult accountingSessionSearchResult, List<AccountingRepairOrder> repairOrders, List<AccountingRepairOrderInvoice> repairOrderInvoices, List<AccountingRepairOrderPayment> repairOrderPayment, List<AccountingVendor> vendors, List<AccountingVendorBill> vendorBills, List<AccountingVendorCredit> vendorCredtis, List<AccountingDeposit> deposits, List<RepairFacilitySearchResult> repairFacilities)
        {
            // All values are stored as passed; null lists are not replaced with empty ones.
            SessionID = sessionID;
            AccountingSessionSearchResult = accountingSessionSearchResult;
            RepairOrders = repairOrders;
            RepairOrderInvoices = repairOrderInvoices;
            RepairOrderPayments = repairOrderPayment;
            Vendors = vendors;
            VendorBills = vendorBills;
            VendorCredits = vendorCredtis;
            Deposits = deposits;
            RepairFacilities = repairFacilities;
        }


        /// <summary>
        /// Gets the Session ID for the current accounting session
        /// </summary>
        public Int64? SessionID
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the search result for an accounting session
        /// </summary>
        public AccountingSessionSearchResult AccountingSessionSearchResult { get; private set; }

        /// <summary>
        /// Gets a collection of repair orders
        /// </summary>
        public List<AccountingRepairOrder> RepairOrders
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a collection of repair order invoices
        /// </summary>
        public List<AccountingRepairOrderInvoice> RepairOrderInvoices
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a collection of repair order payments
        /// </summary>
        public List<AccountingRepairOrderPayment> RepairOrderPayments
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a collection of vendors
        /// </summary>
        public List<AccountingVendor> Vendors
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a collection of vendorBills
        /// </summary>
        public List<AccountingVendorBill> VendorBills
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a collection of vendor credits
        /// </summary>
        public List<AccountingVendorCredit> VendorCredits
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a collection of deposits
        /// </summary>
        public List<AccountingDeposit> Deposits 
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a collection of repair facilities
        /// </summary>
        public List<RepairFacilitySearchResult> RepairFacilities { get; private set; }

        #region SerializableObject/IXmlConvertable

        /// <summary>
        /// Gets the root xml tag when de/serializing the object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the object from an xml stream.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        /// <param name="versionNumber">the version number</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The read order must match WriteXml: session ID, search result, the repair order
            // collections, the vendor collections, deposits, then facilities.
            SessionID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.AccountingSessionID);

            // In this message the search result always follows the session ID and is read without
            // a presence check.
            AccountingSessionSearchResult.ReadFullXml(xmlReader, versionNumber);

            // Repair orders, invoices, payments, bills, credits and deposits use the versioned
            // collection format. Vendors and facilities use the plain format.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, RepairOrders, XmlTag.RepairOrders);

            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, RepairOrderInvoices, XmlTag.RepairOrderInvoices);

            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, RepairOrderPayments, XmlTag.RepairOrderPayments);

            CollectionXmlConverter.ReadFullXml(xmlReader, Vendors, XmlTag.Vendors);
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, VendorBills, XmlTag.VendorBills);
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, VendorCredits, XmlTag.VendorCredits);
            if (versionNumber >= 18)
            {
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Deposits, XmlTag.Deposits);
            }
            CollectionXmlConverter.ReadFullXml(xmlReader, RepairFacilities, XmlTag.RepairFacilities);
        }

        /// <summary>
        /// Writes the object contents to an xml stream.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        /// <param name="versionNumber">the version number</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountingSessionID, SessionID);

            AccountingSessionSearchResult.WriteFullXml(xmlWriter, versionNumber);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, RepairOrders, XmlTag.RepairOrders);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, RepairOrderInvoices, XmlTag.RepairOrderInvoices);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, RepairOrderPayments, XmlTag.RepairOrderPayments);

            CollectionXmlConverter.WriteFullXml(xmlWriter, Vendors, XmlTag.Vendors);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, VendorBills, XmlTag.VendorBills);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, VendorCredits, XmlTag.VendorCredits);

            // Deposits are only written from version 18 onward, so older messages carry no
            // deposits element.
            if (versionNumber >= 18)
            {
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Deposits, XmlTag.Deposits);                
            }

            // Repair facilities come last in this message, after deposits. This order differs from
            // MT3098Response.
            CollectionXmlConverter.WriteFullXml(xmlWriter, RepairFacilities, XmlTag.RepairFacilities);
        }

        #endregion

        /// <summary>
        /// Contains the names of the xml reader/writer tags
        /// </summary>
        static class XmlTag
        {
            public const string Root = "mt3096Response";
            public const string AccountingSessionID = "sessionID";
            public const string RepairOrders = "repairOrders";
            public const string RepairOrderInvoices = "repairOrderInvoices";
            public const string RepairOrderPayments = "repairOrderPayments";
            public const string Vendors = "vendors";
            public const string VendorBills = "vendorBills";
            public const string VendorCredits = "vendorCredits";
            public const string Deposits = "deposits";
            public const string RepairFacilities = "repairFacilities";
        }
    }
}
