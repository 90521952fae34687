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
    public class MT3098Response : XmlVersionConvertableBase
    {

        /// <summary>
        /// Constructs a default instance of an MT3098 response
        /// </summary>
        public MT3098Response()
        {
            // The search result starts as null. ReadXml creates one only when its element appears
            // in the stream, and WriteXml skips it when it is null.
            AccountingSessionSearchResult = null;
            RepairOrders = new List<AccountingRepairOrder>();
            RepairOrderInvoices = new List<AccountingRepairOrderInvoice>();
            RepairOrderPayments = new List<AccountingRepairOrderPayment>();
            Vendors = new List<AccountingVendor>();
            VendorBills = new List<AccountingVendorBill>();
            VendorCredits = new List<AccountingVendorCredit>();
            RepairFacilities = new List<RepairFacilitySearchResult>();
            Deposits = new List<AccountingDeposit>();
        }

        /// <summary>
        /// Constructs an instance of an MT3098 response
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
        public MT3098Response(Int64? sessionID, AccountingSessionSearchResult accountingSessionSearchResult, List<AccountingRepairOrder> repairOrders, List<AccountingRepairOrderInvoice> repairOrderInvoices, List<AccountingRepairOrderPayment> repairOrderPayment, List<AccountingVendor> vendors, List<AccountingVendorBill> vendorBills, List<AccountingVendorCredit> vendorCredtis, List<RepairFacilitySearchResult> repairFacilities, List<AccountingDeposit> deposits)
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
            RepairFacilities = repairFacilities;
            Deposits = deposits;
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
        /// Gets a collection of repair facilities
        /// </summary>
        public List<RepairFacilitySearchResult> RepairFacilities { get; private set; }

        /// <summary>
        /// Gets a collection of deposits
        /// </summary>
        public List<AccountingDeposit> Deposits
        {
            get;
            private set;
        }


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
            // Unlike MT3096Response, no search result follows the session ID here, and facilities
            // come before deposits. The read order must match WriteXml.
            SessionID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.AccountingSessionID);            

            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, RepairOrders, XmlTag.RepairOrders);

            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, RepairOrderInvoices, XmlTag.RepairOrderInvoices);

            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, RepairOrderPayments, XmlTag.RepairOrderPayments);

            CollectionXmlConverter.ReadFullXml(xmlReader, Vendors, XmlTag.Vendors);
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, VendorBills, XmlTag.VendorBills);
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, VendorCredits, XmlTag.VendorCredits);

            CollectionXmlConverter.ReadFullXml(xmlReader, RepairFacilities, XmlTag.RepairFacilities);
            // Deposits follow the repair facilities in this message.
            if (versionNumber >= 18)
            {
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Deposits, XmlTag.Deposits);
            }

            // The search result is an optional trailing element. It is recognised by its root tag
            // name, and when it is absent the property stays null.
            if (xmlReader.Name == AccountingSessionSearchResult.XmlRootTag)
            {
                // A fresh instance is created before reading because the default constructor
                // leaves this property null.
                AccountingSessionSearchResult = new AccountingSessionSearchResult();
                AccountingSessionSearchResult.ReadFullXml(xmlReader, versionNumber);
            }
        }

        /// <summary>
        /// Writes the object contents to an xml stream.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        /// <param name="versionNumber">the version number</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountingSessionID, SessionID);            

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, RepairOrders, XmlTag.RepairOrders);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, RepairOrderInvoices, XmlTag.RepairOrderInvoices);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, RepairOrderPayments, XmlTag.RepairOrderPayments);

            CollectionXmlConverter.WriteFullXml(xmlWriter, Vendors, XmlTag.Vendors);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, VendorBills, XmlTag.VendorBills);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, VendorCredits, XmlTag.VendorCredits);

            CollectionXmlConverter.WriteFullXml(xmlWriter, RepairFacilities, XmlTag.RepairFacilities);

            // Deposits are only written from version 18 onward, so older messages carry no
            // deposits element.
            if (versionNumber >= 18)
            {
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Deposits, XmlTag.Deposits);                
            }

            // The search result is written last and only when it is set. This is the counterpart
            // of the tag-name check in ReadXml.
            if (AccountingSessionSearchResult != null)
            {
                AccountingSessionSearchResult.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        #endregion

        /// <summary>
        /// Contains the names of the xml reader/writer tags
        /// </summary>
        static class XmlTag
        {
            /// <summary>
            /// These tag names are the element names on the wire; several are shared with
            /// MT3096Response, and changing any of them breaks exchange with the other side.
            /// </summary>
            public const string Root = "mt3098Response";
            public const string AccountingSessionID = "sessionID";
            public const string RepairOrders = "repairOrders";
            public const string RepairOrderInvoices = "repairOrderInvoices";
            public const string RepairOrderPayments = "repairOrderPayments";
            public const string Vendors = "vendors";
            public const string VendorBills = "vendorBills";
            public const string VendorCredits = "vendorCredits";            
            public const string RepairFacilities = "repairFacilities";
            public const string Deposits = "deposits";
        }
    }
}
