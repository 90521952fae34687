/*
 * Converts a customer invoice and its lines between qbXML and this object's properties.
 * DeserializeQBPayload reads the header fields and then collects line elements into InvoiceLines,
 * keeping only lines that name an item. SerializeQBPayload writes the header and then walks
 * InvoiceLines. For each line it writes an add line, a modify line, an online sales-tax line or
 * nothing. The choice depends on QuickBooksID, the edition flag, the line's IsSalesTax and the
 * auto sales tax flag fixed at construction. InvoiceLines is only ever appended to here, so a read
 * adds to any lines already present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// QuickBooks Customer Invoice object.
    /// </summary>
    public class QuickBooksCustomerInvoice : QuickBooksEntityBase
    {
        /// <summary>
        /// Only the second constructor sets this flag, and the default constructor leaves it false.
        /// SerializeQBPayload uses it to decide whether desktop sales-tax lines and the header
        /// ItemSalesTaxRef are written.
        /// </summary>
        private readonly bool _autoSalesTaxCalcEnabled;
        private readonly Address _billAddress = new Address();
        private readonly Address _shipAddress = new Address();
        /// <summary>
        /// Readonly and exposed through a getter-only property, so callers add lines to this list
        /// rather than replacing it.
        /// </summary>
        private readonly List<InvoiceLine> _invoiceLines = new List<InvoiceLine>();

        /// <summary>
        /// One invoice line. It is either an item line or, with IsSalesTax set, a sales-tax line.
        /// Online, a sales-tax line is written with only its Amount and AccountKey.
        /// DeserializeQBPayload never sets IsSalesTax or AccountKey.
        /// </summary>
        public class InvoiceLine
        {
            #region Fields and Properties

            /// <summary>
            /// A line built in code keeps "-1" until set. SerializeQBPayload sends this value as
            /// TxnLineID whenever the invoice has a QuickBooksID.
            /// </summary>
            private string _txnLineID = "-1";
            public string TxnLineID
            {
                get { return _txnLineID; }
                set { _txnLineID = value; }
            }
            public string ItemKey { get; set; }
            public string AccountKey { get; set; }
            public bool IsSalesTax { get; set; }
            public string Desc { get; set; }
            /// <summary>
            /// Quantity and Rate are nullable, and SerializeQBPayload writes an empty string for
            /// null. Amount is not nullable, so reading a line needs a convertible Amount.
            /// </summary>
            public decimal? Quantity { get; set; }
            public decimal? Rate { get; set; }
            public decimal Amount { get; set; }
            public DateTime? ServiceDate { get; set; }
            public InvoiceItemSalesTaxCategory InvoiceItemSalesTaxCategory { get; set; }
            public string OverrideItemAccountKey { get; set; }
            public string Other1 { get; set; }
            public string Other2 { get; set; }
            #endregion

            /// <summary>
            /// This is used for SalesTaxRef on Invoice Items
            /// </summary>
            public string SalesTaxRef
            {
                get
                {
                    // The getter and setter form a round trip: Taxable maps to "Tax" and
                    // NonTaxable maps to "Non". NotApplicable maps to null.
                    switch (InvoiceItemSalesTaxCategory)
                    {
                        case InvoiceItemSalesTaxCategory.NonTaxable:
                            return "Non";
                        case InvoiceItemSalesTaxCategory.Taxable:
                            return "Tax";
                        default:
                            // for InvoiceItemSalesTaxCategory.NotApplicable
                            return null;
                    }
                }
                set
                {
                    // The comparisons are exact and case-sensitive. "tax", null and any other code
                    // all become NotApplicable, and reading that back through the getter gives
                    // null, not the original text.
                    if (value == "Tax")
                    {
                        InvoiceItemSalesTaxCategory = InvoiceItemSalesTaxCategory.Taxable;
                    }
                    else if (value == "Non")
                    {
                        InvoiceItemSalesTaxCategory = InvoiceItemSalesTaxCategory.NonTaxable;
                    }
                    else
                    {
                        InvoiceItemSalesTaxCategory = InvoiceItemSalesTaxCategory.NotApplicable;
                    }
                }
            }
        }

        /// <summary>
        /// Default ctor
        /// </summary>
        public QuickBooksCustomerInvoice()
        {
            MessagePrefix = "Invoice";
            // Invoices use a TransactionKey. Both payload methods call into Key first, so it has
            // to exist before either runs.
            Key = new TransactionKey();
        }

        /// <summary>
        /// Ctor using an argument to indicate whether QBXML auto sales tax calculation is enabled/supported
        /// </summary>
        public QuickBooksCustomerInvoice(bool autoSalesTaxCalcEnabled)
            : this()
        {
            // The constructor chains to the default one, so the prefix and key are set before the
            // flag is stored.
            _autoSalesTaxCalcEnabled = autoSalesTaxCalcEnabled;
        }

        /// <summary>
        /// Customer
        /// </summary>
        public string CustomerKey { get; set; }

        /// <summary>
        /// Customer quickbooks id
        /// </summary>
        public string CustomerListID { get; set; }

        /// <summary>
        /// Class
        /// </summary>
        public string ClassKey { get; set; }

        /// <summary>
        /// Accounts Receivable Account
        /// </summary>
        public string AccountsReceivableAccountKey { get; set; }

        /// <summary>
        /// Template
        /// </summary>
        public string TemplateKey { get; set; }

        /// <summary>
        /// Invoice Date
        /// </summary>
        public DateTime InvoiceDate { get; set; }

        /// <summary>
        /// Invoice Number
        /// </summary>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Recognition Number
        /// </summary>
        public byte? RecognitionNumber { get; set; }

        /// <summary>
        /// Bill Address
        /// </summary>
        public Address BillAddress
        {
            get { return _billAddress; }
        }

        /// <summary>
        /// Ship Address
        /// </summary>
        public Address ShipAddress
        {
            get { return _shipAddress; }
        }

        /// <summary>
        /// Is Pending
        /// </summary>
        public bool IsPending { get; set; }

        /// <summary>
        /// Purchase Order Number
        /// </summary>
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// Terms
        /// </summary>
        public string TermsKey { get; set; }

        /// <summary>
        /// Due Date
        /// </summary>
        public DateTime DueDate { get; set; }

        /// <summary>
        /// Sales Rep
        /// </summary>
        public string SalesRepKey { get; set; }

        /// <summary>
        /// Ship Date
        /// </summary>
        public DateTime? ShipDate { get; set; }

        /// <summary>
        /// Ship Method
        /// </summary>
        public string ShipMethodKey { get; set; }

        /// <summary>
        /// Memo
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// CustomerMsg
        /// </summary>
        public string CustomerMsgKey { get; set; }

        /// <summary>
        /// Is To Be Printed
        /// </summary>
        public bool IsToBePrinted { get; set; }

        /// <summary>
        /// Is To Be Emailed
        /// </summary>
        public bool IsToBeEmailed { get; set; }

        /// <summary>
        /// CustomerSalesTaxCode
        /// </summary>
        public string CustomerSalesTaxCodeKey { get; set; }

        /// <summary>
        /// Other
        /// </summary>
        public string Other { get; set; }

        /// <summary>
        /// InvoiceLines
        /// </summary>
        public List<InvoiceLine> InvoiceLines
        {
            get { return _invoiceLines; }
        }

        /// <summary>
        /// Deserialize this instance
        /// </summary>
        public override void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
            // The key is read first. Every other field is looked up by tag name under
            // requestElement.
            Key.ReadXml(requestElement);
            CustomerKey = Utility.ReadQBXmlRefNode(requestElement, "CustomerRef");
            CustomerListID = Utility.ReadQBXmlRefNodeListID(requestElement, "CustomerRef");
            ClassKey = Utility.ReadQBXmlRefNode(requestElement, "ClassRef");
            AccountsReceivableAccountKey = Utility.ReadQBXmlRefNode(requestElement, "ARAccountRef");

            // The trace logs the converted TxnDate before .Value is taken. If the conversion gives
            // null, .Value throws InvalidOperationException, so a readable TxnDate is required to
            // read an invoice.
            DateTime? invoiceDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, "TxnDate"));
            Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooks",
                                      "QuickBooksCustomerInvoice transaction date is [{0}]",
                                      invoiceDate);
            InvoiceDate = invoiceDate.Value;
            InvoiceNumber = Utility.ReadQBXmlNode(requestElement, "RefNumber");
            BillAddress.ReadXml(requestElement, "BillAddress", qbXmlVersion, isOnlineEdition);
            ShipAddress.ReadXml(requestElement, "ShipAddress", qbXmlVersion, isOnlineEdition);
            if (!isOnlineEdition)
            {
                IsPending = Utility.TextToBoolean(Utility.ReadQBXmlNode(requestElement, "IsPending"));
                PurchaseOrderNumber = Utility.ReadQBXmlNode(requestElement, "PONumber");
            }
            TermsKey = Utility.ReadQBXmlRefNode(requestElement, "TermsRef");

            DateTime? dueDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, "DueDate"));
            Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooks",
                                      "QuickBooksCustomerInvoice due date is [{0}]",
                                      dueDate);
            // DueDate has the same requirement: a null conversion makes .Value throw. ShipDate
            // below stays nullable and has no such requirement.
            DueDate = dueDate.Value;
            if (!isOnlineEdition)
            {
                SalesRepKey = Utility.ReadQBXmlRefNode(requestElement, "SalesRepRef");
            }
            ShipDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, "ShipDate"));
            if (!isOnlineEdition)
            {
                ShipMethodKey = Utility.ReadQBXmlRefNode(requestElement, "ShipMethodRef");
                Utility.ReadQBXmlRefNode(requestElement, "ItemSalesTaxRef");
            }
            Memo = Utility.ReadQBXmlNode(requestElement, "Memo");
            if (!isOnlineEdition)
            {
                CustomerMsgKey = Utility.ReadQBXmlRefNode(requestElement, "CustomerMsgRef");
            }
            // IsToBePrinted is read for both editions, while IsPending, PONumber and the desktop
            // refs above are read only for desktop.
            IsToBePrinted = Utility.TextToBoolean(Utility.ReadQBXmlNode(requestElement, "IsToBePrinted"));
            if (!isOnlineEdition)
            {
                CustomerSalesTaxCodeKey = Utility.ReadQBXmlRefNode(requestElement, "CustomerSalesTaxCodeRef");
                Other = Utility.ReadQBXmlNode(requestElement, "Other");
            }
            // GetElementsByTagName searches every descendant, not only direct children.
            // InvoiceLineRet is preferred. InvoiceLineAdd is used only when there are no Ret
            // elements, so a payload with both kinds yields just the Ret lines.
            XmlNodeList invoiceLineNodes = requestElement.GetElementsByTagName("InvoiceLineRet");
            if (invoiceLineNodes.Count == 0)
            {
                invoiceLineNodes = requestElement.GetElementsByTagName("InvoiceLineAdd");
            }
            foreach (XmlElement invoiceLineNode in invoiceLineNodes)
            {
                var quickBooksInvoiceLine = new InvoiceLine();
                quickBooksInvoiceLine.TxnLineID = Utility.ReadQBXmlNode(invoiceLineNode, "TxnLineID");
                quickBooksInvoiceLine.ItemKey = Utility.ReadQBXmlRefNode(invoiceLineNode, "ItemRef");
                // A line whose ItemRef key is null or empty is skipped entirely and never added to
                // InvoiceLines.
                if (!string.IsNullOrEmpty(quickBooksInvoiceLine.ItemKey))
                {
                    quickBooksInvoiceLine.Desc = Utility.ReadQBXmlNode(invoiceLineNode, "Desc");
                    decimal quantity;
                    // A missing or unparsable quantity becomes null rather than zero. The
                    // quantity is parsed with the invariant culture.
                    if (
                        decimal.TryParse(Utility.ReadQBXmlNode(invoiceLineNode, "Quantity"), NumberStyles.Number, CultureInfo.InvariantCulture, out quantity))
                    {
                        quickBooksInvoiceLine.Quantity = quantity;
                    }
                    else
                    {
                        quickBooksInvoiceLine.Quantity = null;
                    }
                    // Rate stays nullable, unlike Amount.
                    quickBooksInvoiceLine.Rate = Utility.TextToDecimal(Utility.ReadQBXmlNode(invoiceLineNode, "Rate"));
                    decimal? amt = Utility.TextToDecimal(Utility.ReadQBXmlNode(invoiceLineNode, "Amount"));
                    Tracer.RaiseVerboseFormat("FENSALIX.Adapters.QuickBooks",
                                              "QuickBooksCustomerInvoice [{0}] line amount is [{1}]",
                                              quickBooksInvoiceLine.TxnLineID, amt);
                    // If Amount converts to null, .Value throws here after the trace has logged
                    // the line's TxnLineID and amount. That trace is the place to find which line
                    // failed.
                    quickBooksInvoiceLine.Amount = amt.Value;
                    quickBooksInvoiceLine.ServiceDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(invoiceLineNode, "ServiceDate"));
                    if (!isOnlineEdition)
                    {
                        // For desktop, the SalesTaxCodeRef code goes through the SalesTaxRef
                        // setter, so "Tax" gives Taxable, "Non" gives NonTaxable, and anything
                        // else gives NotApplicable.
                        quickBooksInvoiceLine.SalesTaxRef = Utility.ReadQBXmlRefNode(invoiceLineNode, "SalesTaxCodeRef");
                    }
                    else
                    {
                        // Online, only the exact text "true" gives Taxable. Missing or any other
                        // text gives NonTaxable, so online lines never get NotApplicable.
                        if (Utility.ReadQBXmlNode(invoiceLineNode, "IsTaxable") == "true")
                        {
                            quickBooksInvoiceLine.InvoiceItemSalesTaxCategory = InvoiceItemSalesTaxCategory.Taxable;
                        }
                        else
                        {
                            quickBooksInvoiceLine.InvoiceItemSalesTaxCategory = InvoiceItemSalesTaxCategory.NonTaxable;
                        }
                    }
                    quickBooksInvoiceLine.OverrideItemAccountKey = Utility.ReadQBXmlNode(invoiceLineNode,
                                                                                        "OverrideItemAccountRef");
                    if (!isOnlineEdition)
                    {
                        quickBooksInvoiceLine.Other1 = Utility.ReadQBXmlNode(invoiceLineNode, "Other1");
                        quickBooksInvoiceLine.Other2 = Utility.ReadQBXmlNode(invoiceLineNode, "Other2");
                    }
                    // Lines are added in document order, which is also the order
                    // SerializeQBPayload writes them back.
                    InvoiceLines.Add(quickBooksInvoiceLine);
                }
            }
        }

        /// <summary>
        /// Serialize this instance
        /// </summary>
        public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
            // The key is written first, and each later element is appended in call order. This
            // puts the header fields ahead of all line elements, which are written last.
            Key.WriteXmlNoTimestamps(doc, request, qbXmlVersion);
            Utility.WriteQBXmlRefNode(doc, request, "CustomerRef", CustomerKey, CustomerListID);
            // ClassRef is limited to 1000 online and 159 on desktop. The same ClassKey is written
            // again, untruncated, on every item line.
            Utility.WriteQBXmlRefNode(doc, request, "ClassRef", Utility.TruncateString(ClassKey, isOnlineEdition ? 1000 : 159));
            Utility.WriteQBXmlRefNode(doc, request, "ARAccountRef", AccountsReceivableAccountKey);
            Utility.WriteQBXmlNode(doc, request, "TxnDate", Utility.ToQBDate(InvoiceDate));
            // A 15-character invoice number is passed with limit 21 online and so stays whole, but
            // it is passed with limit 11 on desktop.
            Utility.WriteQBXmlNode(doc, request, "RefNumber", Utility.TruncateString(InvoiceNumber, isOnlineEdition ? 21 : 11));
            BillAddress.WriteXml(doc, request, "BillAddress", qbXmlVersion, isOnlineEdition);
            ShipAddress.WriteXml(doc, request, "ShipAddress", qbXmlVersion, isOnlineEdition);
            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlNode(doc, request, "IsPending", IsPending ? "true" : "false");
                Utility.WriteQBXmlNode(doc, request, "PONumber", Utility.TruncateString(PurchaseOrderNumber, 25));
            }
            Utility.WriteQBXmlRefNode(doc, request, "TermsRef", Utility.TruncateString(TermsKey, isOnlineEdition ? 100 : 31));
            Utility.WriteQBXmlNode(doc, request, "DueDate", Utility.ToQBDate(DueDate));
            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlRefNode(doc, request, "SalesRepRef", Utility.TruncateString(SalesRepKey, 5));
            }
            Utility.WriteQBXmlNode(doc, request, "ShipDate", Utility.ToQBDate(ShipDate));
            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlRefNode(doc, request, "ShipMethodRef", Utility.TruncateString(ShipMethodKey, 15));

                // Always pass in ItemSalesTax as FENSALIX (only if not auto sales tax calc) so it will be returned on Get Invoices
                if (!_autoSalesTaxCalcEnabled)
                {
                    Utility.WriteQBXmlRefNode(doc, request, "ItemSalesTaxRef", "FENSALIX");
                }
            }
            // Memo is limited to 4000 online and 4095 on desktop. Line descriptions use the same
            // pair of limits.
            Utility.WriteQBXmlNode(doc, request, "Memo", Utility.TruncateString(Memo, isOnlineEdition ? 4000 : 4095));
            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlRefNode(doc, request, "CustomerMsgRef", Utility.TruncateString(CustomerMsgKey, 101));
            }
            Utility.WriteQBXmlNode(doc, request, "IsToBePrinted", IsToBePrinted ? "true" : "false");
            if (!isOnlineEdition)
            {
                Utility.WriteQBXmlRefNode(doc, request, "CustomerSalesTaxCodeRef", Utility.TruncateString(CustomerSalesTaxCodeKey, 3));
                Utility.WriteQBXmlNode(doc, request, "Other", Utility.TruncateString(Other, 29));
            }
            // Each line takes one of three paths. An online sales-tax line becomes a
            // SalesTaxLineAdd. A non-tax line, or any tax line when auto calc is off, becomes a
            // full item line. A desktop tax line with auto calc on is not written at all. Example:
            // with auto calc on and lines {item, tax}, desktop writes one item line, while online
            // writes the item line plus a SalesTaxLineAdd.
            foreach (InvoiceLine invoiceLine in InvoiceLines)
            {
                XmlElement lineItem;
                if (invoiceLine.IsSalesTax && isOnlineEdition)
                {
                    // Writing an empty value creates the container element. WriteQBXmlNode returns
                    // that element so Amount and AccountRef are appended inside it rather than to
                    // the request.
                    lineItem = Utility.WriteQBXmlNode(doc, request, "SalesTaxLineAdd", string.Empty);
                    // The amount is written with the invariant culture.
                    Utility.WriteQBXmlNode(doc, lineItem, "Amount", invoiceLine.Amount.ToString(CultureInfo.InvariantCulture));
                    Utility.WriteQBXmlRefNode(doc, lineItem, "AccountRef", invoiceLine.AccountKey);
                }                
                else if (!invoiceLine.IsSalesTax || !_autoSalesTaxCalcEnabled)
                {
                    // A null QuickBooksID marks a new invoice, so lines go out as InvoiceLineAdd.
                    // Otherwise they go out as InvoiceLineMod carrying TxnLineID, which is "-1"
                    // for any line never read back from QuickBooks.
                    if (QuickBooksID == null)
                    {
                        lineItem = Utility.WriteQBXmlNode(doc, request, "InvoiceLineAdd", string.Empty);
                    }
                    else
                    {
                        lineItem = Utility.WriteQBXmlNode(doc, request, "InvoiceLineMod", string.Empty);
                        Utility.WriteQBXmlNode(doc, lineItem, "TxnLineID", invoiceLine.TxnLineID);
                    }
                    Utility.WriteQBXmlRefNode(doc, lineItem, "ItemRef", invoiceLine.ItemKey);
                    Utility.WriteQBXmlNode(doc, lineItem, "Desc", Utility.TruncateString(invoiceLine.Desc, isOnlineEdition ? 4000 : 4095));
                    // The invariant culture keeps the decimal point fixed, so a quantity of 1.5 is
                    // written "1.5" whatever the thread culture. A null Quantity or Rate is passed
                    // as an empty string.
                    Utility.WriteQBXmlNode(doc, lineItem, "Quantity", invoiceLine.Quantity.HasValue ? invoiceLine.Quantity.Value.ToString(CultureInfo.InvariantCulture) : string.Empty);
                    Utility.WriteQBXmlNode(doc, lineItem, "Rate", invoiceLine.Rate.HasValue ? invoiceLine.Rate.Value.ToString(CultureInfo.InvariantCulture) : string.Empty);
                    Utility.WriteQBXmlRefNode(doc, lineItem, "ClassRef", ClassKey);
                    Utility.WriteQBXmlNode(doc, lineItem, "Amount", invoiceLine.Amount.ToString(CultureInfo.InvariantCulture));
                    Utility.WriteQBXmlNode(doc, lineItem, "ServiceDate", Utility.ToQBDate(invoiceLine.ServiceDate));
                    if (!isOnlineEdition)
                    {
                        // On desktop, SalesTaxRef gives "Tax", "Non" or null for NotApplicable.
                        Utility.WriteQBXmlRefNode(doc, lineItem, "SalesTaxCodeRef", invoiceLine.SalesTaxRef);
                    }
                    else
                    {
                        // Online, both NotApplicable and NonTaxable lines are written as "false".
                        Utility.WriteQBXmlNode(doc, lineItem, "IsTaxable", invoiceLine.InvoiceItemSalesTaxCategory == InvoiceItemSalesTaxCategory.Taxable ? "true" : "false");
                    }
                    Utility.WriteQBXmlRefNode(doc, lineItem, "OverrideItemAccountRef", invoiceLine.OverrideItemAccountKey);
                    if (!isOnlineEdition)
                    {
                        // Other1 and Other2 are desktop-only and limited to 29 characters, the
                        // same as the header's Other field.
                        Utility.WriteQBXmlNode(doc, lineItem, "Other1", Utility.TruncateString(invoiceLine.Other1, 29));
                        Utility.WriteQBXmlNode(doc, lineItem, "Other2", Utility.TruncateString(invoiceLine.Other2, 29));
                    }
                }
            }
        }
    }
}
