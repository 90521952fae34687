/*
 * Maps the fields shared by vendor bills and vendor credits to and from qbXML, together with
 * VendorItemLine for the item lines. Deserialization reads the header refs, date and text fields,
 * then collects every ExpenseLineRet and ItemLineRet element into the two lists. Serialization
 * writes the header, then each expense line and item line, filling in a line's customer and class
 * from the header when the line has none. Line element names take an Add or a Mod suffix depending
 * on whether the entity already has a QuickBooks ID.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// What a vendor bill and a vendor credit share: the vendor, the accounts payable account, the
    /// reference number and date, and expense and item lines. The repair order (as a customer job)
    /// and the class go on every line that does not name its own.
    /// </summary>
    public abstract class QuickBooksVendorTransaction : QuickBooksEntityBase
    {
        /// <summary>
        /// Both lists are readonly and exposed only through getters, so callers add to them in
        /// place; subclasses publish the item list under their own property names.
        /// </summary>
        private readonly List<Expense> _expenses = new List<Expense>();
        private readonly List<VendorItemLine> _itemLines = new List<VendorItemLine>();

        protected QuickBooksVendorTransaction(string messagePrefix)
        {
            MessagePrefix = messagePrefix;
            Key = new TransactionKey();
        }

        public string VendorKey { get; set; }

        public string VendorListID { get; set; }

        public string AccountsPayableAccountKey { get; set; }

        public DateTime TransactionDate { get; set; }

        public string ReferenceNumber { get; set; }

        public string Memo { get; set; }

        public string CustomerListID { get; set; }

        public string RepairFacilityKey { get; set; }

        public List<Expense> Expenses
        {
            get { return _expenses; }
        }

        protected List<VendorItemLine> Lines
        {
            get { return _itemLines; }
        }

        public override void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
            Key.ReadXml(requestElement);
            VendorKey = Utility.ReadQBXmlRefNode(requestElement, "VendorRef");
            VendorListID = Utility.ReadQBXmlRefNodeListID(requestElement, "VendorRef");
            AccountsPayableAccountKey = Utility.ReadQBXmlRefNode(requestElement, "APAccountRef");
            // When TextToDateTime yields null, GetValueOrDefault turns it into DateTime.MinValue
            // instead of leaving the date unset.
            TransactionDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, "TxnDate")).GetValueOrDefault();
            ReferenceNumber = Utility.ReadQBXmlNode(requestElement, "RefNumber");
            Memo = Utility.ReadQBXmlNode(requestElement, "Memo");
            CustomerListID = Utility.ReadQBXmlRefNodeListID(requestElement, "CustomerRef");
            RepairFacilityKey = Utility.ReadQBXmlRefNode(requestElement, "ClassRef");
            // GetElementsByTagName searches all descendants, not only direct children, and results
            // are appended to the existing lists, so reading into an object that already has lines
            // keeps the earlier ones.
            foreach (XmlElement expenseElement in requestElement.GetElementsByTagName("ExpenseLineRet"))
            {
                var expense = new Expense();
                expense.ReadXml(expenseElement, "AccountRef");
                Expenses.Add(expense);
            }
            foreach (XmlElement lineElement in requestElement.GetElementsByTagName("ItemLineRet"))
            {
                var line = new VendorItemLine();
                line.ReadXml(lineElement);
                Lines.Add(line);
            }
        }

        public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
            // With no QuickBooks ID the lines go out as ExpenseLineAdd and ItemLineAdd; once an ID
            // exists they become ExpenseLineMod and ItemLineMod, following the add-or-modify
            // choice made for the whole entity.
            string lineSuffix = QuickBooksID == null ? "Add" : "Mod";
            Key.WriteXmlNoTimestamps(doc, request, qbXmlVersion);
            Utility.WriteQBXmlRefNode(doc, request, "VendorRef", VendorKey, VendorListID);
            Utility.WriteQBXmlRefNode(doc, request, "APAccountRef", AccountsPayableAccountKey);
            Utility.WriteQBXmlNode(doc, request, "TxnDate", Utility.ToQBDate(TransactionDate));
            // Reference number limit is 21 characters online and 20 on desktop, so a 22-character
            // number is cut to 20 on desktop.
            Utility.WriteQBXmlNode(doc, request, "RefNumber", Utility.TruncateString(ReferenceNumber, isOnlineEdition ? 21 : 20));
            Utility.WriteQBXmlNode(doc, request, "Memo", Utility.TruncateString(Memo, isOnlineEdition ? 4000 : 4095));
            foreach (Expense expense in Expenses)
            {
                // Writes the header value into the line object itself, so after serialization each
                // line keeps the inherited customer and class; a line with its own value keeps
                // that value.
                expense.CustomerListID = expense.CustomerListID ?? CustomerListID;
                expense.RepairFacilityKey = expense.RepairFacilityKey ?? RepairFacilityKey;
                expense.WriteXml(doc, request, "ExpenseLine" + lineSuffix, qbXmlVersion, isOnlineEdition);
            }
            foreach (VendorItemLine line in Lines)
            {
                line.CustomerListID = line.CustomerListID ?? CustomerListID;
                line.RepairFacilityKey = line.RepairFacilityKey ?? RepairFacilityKey;
                line.WriteXml(doc, request, "ItemLine" + lineSuffix, isOnlineEdition);
            }
        }
    }

    /// <summary>
    /// An item line of a vendor bill or credit (ItemLineAdd, ItemLineRet).
    /// </summary>
    public class VendorItemLine
    {
        public string TxnLineID { get; set; }

        public string ItemKey { get; set; }

        public string Desc { get; set; }

        /// <summary>
        /// Nullable so an absent quantity stays distinct from zero; when null it is written as an
        /// empty string.
        /// </summary>
        public decimal? Quantity { get; set; }

        public decimal Amount { get; set; }

        public string CustomerListID { get; set; }

        public string RepairFacilityKey { get; set; }

        internal void ReadXml(XmlElement lineElement)
        {
            TxnLineID = Utility.ReadQBXmlNode(lineElement, "TxnLineID");
            ItemKey = Utility.ReadQBXmlRefNode(lineElement, "ItemRef");
            Desc = Utility.ReadQBXmlNode(lineElement, "Desc");
            Quantity = Utility.TextToDecimal(Utility.ReadQBXmlNode(lineElement, "Quantity"));
            // Amount falls back to 0 when missing, unlike Quantity, which stays null.
            Amount = Utility.TextToDecimal(Utility.ReadQBXmlNode(lineElement, "Amount")).GetValueOrDefault();
            CustomerListID = Utility.ReadQBXmlRefNodeListID(lineElement, "CustomerRef");
            RepairFacilityKey = Utility.ReadQBXmlRefNode(lineElement, "ClassRef");
        }

        internal void WriteXml(XmlDocument doc, XmlElement parentNode, string nodeName, bool isOnlineEdition)
        {
            XmlElement line = Utility.WriteQBXmlNode(doc, parentNode, nodeName, string.Empty);
            // Written only when present, so lines without an ID carry no TxnLineID element at all.
            if (!string.IsNullOrEmpty(TxnLineID))
            {
                Utility.WriteQBXmlNode(doc, line, "TxnLineID", TxnLineID);
            }
            Utility.WriteQBXmlRefNode(doc, line, "ItemRef", ItemKey);
            Utility.WriteQBXmlNode(doc, line, "Desc", Utility.TruncateString(Desc, isOnlineEdition ? 4000 : 4095));
            Utility.WriteQBXmlNode(doc, line, "Quantity", Quantity.HasValue ? Quantity.Value.ToString(CultureInfo.InvariantCulture) : string.Empty);
            Utility.WriteQBXmlNode(doc, line, "Amount", Amount.ToString(CultureInfo.InvariantCulture));
            // CustomerRef is written by ListID alone, while ClassRef is written by its key from
            // RepairFacilityKey, truncated to 159 characters on desktop or 1000 online.
            Utility.WriteQBXmlRefNode(doc, line, "CustomerRef", null, CustomerListID);
            Utility.WriteQBXmlRefNode(doc, line, "ClassRef", Utility.TruncateString(RepairFacilityKey, isOnlineEdition ? 1000 : 159));
        }
    }
}
