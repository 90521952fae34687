/*
 * Maps a credit memo and its lines between in-memory properties and qbXML elements, in both
 * directions. DeserializeQBPayload reads a returned element field by field and then builds one
 * CreditMemoLine per line element. SerializeQBPayload writes the same fields in the same order
 * into a request element and has each line write its own children. The isOnlineEdition flag
 * decides which fields are read or written at all, and which length limit each text field gets.
 * The sales-tax flag given to the constructor is kept by the memo and passed into every line's
 * serializer, where it decides whether sales-tax lines get any content.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// MessagePrefix "CreditMemo" makes the base class build element names such as CreditMemoAddRq
    /// and CreditMemoMod. Key is a TransactionKey and is read or written before any other field.
    /// </summary>
    class QuickBooksCreditMemo : QuickBooksEntityBase
    {
        private static class TagNames
        {
            public const string CustomerRef = "CustomerRef";
            public const string ClassRef = "ClassRef";
            public const string ARAccountRef = "ARAccountRef";
            public const string TransactionDate = "TxnDate";
            public const string ReferenceNumber = "RefNumber";
            public const string BillAddress = "BillAddress";
            public const string ShipAddress = "ShipAddress";
            public const string IsPending = "IsPending";
            public const string PONumber = "PONumber";
            public const string TermsRef = "TermsRef";
            public const string DueDate = "DueDate";
            public const string SalesRepRef = "SalesRepRef";
            public const string ShipDate = "ShipDate";
            public const string ShipMethodRef = "ShipMethodRef";
            public const string ItemSalesTaxRef = "ItemSalesTaxRef";
            public const string Memo = "Memo";
            public const string CustomerMsgRef = "CustomerMsgRef";
            public const string IsToBePrinted = "IsToBePrinted";
            public const string CustomerSalesTaxCodeRef = "CustomerSalesTaxCodeRef";
            public const string Other = "Other";
            public const string CreditMemoLineAdd = "CreditMemoLineAdd";
            public const string SalesTaxLineAdd = "SalesTaxLineAdd";
        }

        /// <summary>
        /// Set only by the second constructor, so a memo built with the parameterless constructor
        /// has it false. With false, desktop requests carry ItemSalesTaxRef and sales-tax lines are
        /// written in full.
        /// </summary>
        private readonly bool _autoSalesTaxCalcEnabled;

        public string CustomerKey { get; set; }
        public string CustomerListID { get; set; }
        public string ClassKey { get; set; }
        public string AccountsReceivableAccountKey { get; set; }
        public string ReferenceNumber { get; set; }
        public byte? RecognitionNumber { get; set; }
        public DateTime TransactionDate { get; set; }
        public Address BillAddress { get; private set; }
        public Address ShipAddress { get; private set; }
        public bool IsPending { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string TermsKey { get; set; }
        public DateTime DueDate { get; set; }
        public string SalesRepKey { get; set; }
        public DateTime? ShipDate { get; set; }
        public string ShipMethodKey { get; set; }
        public string Memo { get; set; }
        public string CustomerMsgKey { get; set; }
        public bool IsToBePrinted { get; set; }
        public bool IsToBeEmailed { get; set; }
        public string CustomerSalesTaxCodeKey { get; set; }
        public string Other { get; set; }
        public List<CreditMemoLine> CreditMemoLineItems { get; set; }

        /// <summary>
        /// Creates both addresses and the line list up front. Deserialization fills the addresses
        /// in place, and a new memo serializes with no lines instead of failing on a null list.
        /// </summary>
        public QuickBooksCreditMemo()
        {
            MessagePrefix = "CreditMemo";
            Key = new TransactionKey();
            BillAddress = new Address();
            ShipAddress = new Address();
            CreditMemoLineItems = new List<CreditMemoLine>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the addresses and line list exist
        /// before the flag is stored. Because the field is readonly, this is the only place it can
        /// change.
        /// </summary>
        public QuickBooksCreditMemo( bool autoSalesTaxCalcEnabled ) : this()
        {
            _autoSalesTaxCalcEnabled = autoSalesTaxCalcEnabled;
        }

        /// <summary>
        /// Reads fields in the same sequence SerializeQBPayload writes them. When isOnlineEdition
        /// is true, each desktop-only block is skipped and those properties keep whatever value
        /// they already had (null, false or default).
        /// </summary>
        public override void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
            //  Get the foreign keys
            Key.ReadXml(requestElement);
           
            //  Get the other variables
            CustomerKey = Utility.ReadQBXmlRefNode(requestElement, TagNames.CustomerRef);
            CustomerListID = Utility.ReadQBXmlRefNodeListID(requestElement, TagNames.CustomerRef);
            ClassKey = Utility.ReadQBXmlRefNode(requestElement, TagNames.ClassRef);
            AccountsReceivableAccountKey = Utility.ReadQBXmlRefNode(requestElement, TagNames.ARAccountRef);
            // When TextToDateTime yields null, GetValueOrDefault turns it into DateTime.MinValue.
            // DueDate below does the same, while ShipDate stays null because it is nullable.
            TransactionDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, TagNames.TransactionDate)).GetValueOrDefault();
            ReferenceNumber = Utility.ReadQBXmlNode(requestElement, TagNames.ReferenceNumber);
            // Fills the existing Address objects, which relies on the constructor having created
            // them.
            BillAddress.ReadXml(requestElement, TagNames.BillAddress, qbXmlVersion, isOnlineEdition);
            ShipAddress.ReadXml(requestElement, TagNames.ShipAddress, qbXmlVersion, isOnlineEdition);

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                // Read only for desktop, matching the write side, which sends IsPending and
                // PONumber only when not online.
                IsPending = Utility.TextToBoolean(Utility.ReadQBXmlNode(requestElement, TagNames.IsPending));
                PurchaseOrderNumber = Utility.ReadQBXmlNode(requestElement, TagNames.PONumber);
            }

            TermsKey = Utility.ReadQBXmlRefNode(requestElement, TagNames.TermsRef);
            DueDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, TagNames.DueDate)).GetValueOrDefault();

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                SalesRepKey = Utility.ReadQBXmlRefNode(requestElement, TagNames.SalesRepRef);
            }

            ShipDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(requestElement, TagNames.ShipDate));

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                ShipMethodKey = Utility.ReadQBXmlRefNode(requestElement, TagNames.ShipMethodRef);
                Utility.ReadQBXmlRefNode(requestElement, TagNames.ItemSalesTaxRef);
           }

            Memo = Utility.ReadQBXmlNode(requestElement, TagNames.Memo);

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                CustomerMsgKey = Utility.ReadQBXmlRefNode(requestElement, TagNames.CustomerMsgRef);
            }

            IsToBePrinted = Utility.TextToBoolean(Utility.ReadQBXmlNode(requestElement, TagNames.IsToBePrinted));

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                CustomerSalesTaxCodeKey = Utility.ReadQBXmlRefNode(requestElement, TagNames.CustomerSalesTaxCodeRef);
                Other = Utility.ReadQBXmlNode(requestElement, TagNames.Other);
            }

            //  Check for CreditMemoLineRet nodes first, fall back to CreditMemoLineAdd nodes if necessary.
            XmlNodeList creditLineItemsNodes = requestElement.GetElementsByTagName("CreditMemoLineRet");
            // GetElementsByTagName searches all descendants. Returned line elements win, and
            // add-request line elements are used only when there are none, so the two kinds are
            // never mixed in one result.
            if( creditLineItemsNodes.Count == 0 )
            {
                creditLineItemsNodes = requestElement.GetElementsByTagName("CreditMemoLineAdd");
            }

            // Each element becomes a new line appended to CreditMemoLineItems. The list is not
            // cleared first, so deserializing twice into one object keeps the earlier lines.
            foreach (XmlElement creditMemoLineElement in creditLineItemsNodes)
            {
                CreditMemoLine creditMemoLine = new CreditMemoLine();
                creditMemoLine.DeserializeQBPayload(creditMemoLineElement, qbXmlVersion, isOnlineEdition);
                CreditMemoLineItems.Add(creditMemoLine);
            }
        }

        /// <summary>
        /// Writes the fields in a fixed sequence that mirrors DeserializeQBPayload. Text fields are
        /// cut to a length that depends on the edition before writing.
        /// </summary>
        public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
            //  Set foreign keys
            Key.WriteXmlNoTimestamps(doc, request, qbXmlVersion);  
          
            //  Set the other variables
            Utility.WriteQBXmlRefNode(doc, request, TagNames.CustomerRef, CustomerKey, CustomerListID);
            //  Class name limit is 1,000 in QB Online only
            Utility.WriteQBXmlRefNode(doc, request, TagNames.ClassRef, Utility.TruncateString(ClassKey, isOnlineEdition ? 1000 : 159));
            Utility.WriteQBXmlRefNode(doc, request, TagNames.ARAccountRef, AccountsReceivableAccountKey);
            Utility.WriteQBXmlNode(doc, request, TagNames.TransactionDate, Utility.ToQBDate(TransactionDate));
            // RefNumber is limited to 21 characters online and 11 on desktop. For example, a
            // 15-character reference fits the online limit but is 4 characters over the desktop
            // one.
            Utility.WriteQBXmlNode(doc, request, TagNames.ReferenceNumber, Utility.TruncateString(ReferenceNumber, isOnlineEdition ? 21 : 11));
            BillAddress.WriteXml(doc, request, TagNames.BillAddress, qbXmlVersion, isOnlineEdition);
            ShipAddress.WriteXml(doc, request, TagNames.ShipAddress, qbXmlVersion, isOnlineEdition);

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                // Booleans are written as the literal text "true" or "false".
                Utility.WriteQBXmlNode(doc, request, TagNames.IsPending, (IsPending ? "true" : "false"));
                Utility.WriteQBXmlNode(doc, request, TagNames.PONumber, Utility.TruncateString(PurchaseOrderNumber, 25));
            }

            // Terms reference text is limited to 100 characters online and 31 on desktop.
            Utility.WriteQBXmlRefNode(doc, request, TagNames.TermsRef, Utility.TruncateString(TermsKey, isOnlineEdition ? 100 : 31));
            Utility.WriteQBXmlNode(doc, request, TagNames.DueDate, Utility.ToQBDate(DueDate));

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                // Desktop-only, with the sales rep reference limited to 5 characters.
                Utility.WriteQBXmlRefNode(doc, request, TagNames.SalesRepRef, Utility.TruncateString(SalesRepKey, 5));
            }

            Utility.WriteQBXmlNode(doc, request, TagNames.ShipDate, Utility.ToQBDate(ShipDate));

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                Utility.WriteQBXmlRefNode(doc, request, TagNames.ShipMethodRef, Utility.TruncateString(ShipMethodKey, 15));
                // The memo-level ItemSalesTaxRef is sent only for desktop, and only when automatic
                // sales-tax calculation is off. With it on, the element is left out entirely.
                if( !_autoSalesTaxCalcEnabled )
                {
                    Utility.WriteQBXmlRefNode(doc, request, TagNames.ItemSalesTaxRef, "FENSALIX");
                }
            }

            // Memo text limit is 4000 characters online and 4095 on desktop. The line description
            // uses the same pair.
            Utility.WriteQBXmlNode(doc, request, TagNames.Memo, Utility.TruncateString(Memo, isOnlineEdition ? 4000 : 4095));

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                Utility.WriteQBXmlRefNode(doc, request, TagNames.CustomerMsgRef, Utility.TruncateString(CustomerMsgKey, 101));
            }

            Utility.WriteQBXmlNode(doc, request, TagNames.IsToBePrinted, (IsToBePrinted ? "true" : "false"));

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                Utility.WriteQBXmlRefNode(doc, request, TagNames.CustomerSalesTaxCodeRef, Utility.TruncateString(CustomerSalesTaxCodeKey, 3));
                Utility.WriteQBXmlNode(doc, request, TagNames.Other, Utility.TruncateString(Other, 29));
            }

            // Each line gets its own container element under the request, in list order.
            foreach( CreditMemoLine item in CreditMemoLineItems )
            {
                XmlElement lineItem;
                // The container is chosen by both tests together. A sales-tax line goes under
                // SalesTaxLineAdd only online, and on desktop it becomes an ordinary
                // CreditMemoLineAdd. In every case the container is created here, before the line
                // decides what to write into it.
                if (item.IsSalesTax && (isOnlineEdition != false))
                {
                    lineItem = Utility.WriteQBXmlNode( doc, request, TagNames.SalesTaxLineAdd, string.Empty );
                }
                else
                {
                    lineItem = Utility.WriteQBXmlNode( doc, request, TagNames.CreditMemoLineAdd, string.Empty);
                }
                // Passes the memo's auto-tax flag down. With that flag on, a sales-tax line
                // returns without adding any children to lineItem.
                item.SerializeQBPayload(doc, lineItem, qbXmlVersion, isOnlineEdition, _autoSalesTaxCalcEnabled);
            }
        }
    }

    /// <summary>
    /// One credit memo line. It has no base class and gets the auto-tax setting as a serializer
    /// argument instead of holding it.
    /// </summary>
    class CreditMemoLine
    {
        private static class TagNames
        {
            public const string ItemRef = "ItemRef";
            public const string Desc = "Desc";
            public const string Quantity = "Quantity";
            public const string Rate = "Rate";
            public const string ClassRef = "ClassRef";
            public const string Amount = "Amount";
            public const string ServiceDate = "ServiceDate";            
            public const string SalesTaxCodeRef = "SalesTaxCodeRef";
            public const string IsTaxable = "IsTaxable";
            public const string OverrideItemAccountRef = "OverrideItemAccountRef";
            public const string Other1 = "Other1";
            public const string Other2 = "Other2";
            public const string AccountRef = "AccountRef";
        }

        public string ClassKey { get; set; }
        public string ItemKey { get; set; }
        public string AccountKey { get; set; }
        public bool IsSalesTax { get; set; }
        public string Desc { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? Rate { get; set; }
        public decimal Amount { get; set; }
        public DateTime? ServiceDate { get; set; }
        public InvoiceItemSalesTaxCategory SalesTaxCategory { get; set; }
        /// <summary>
        /// Translates SalesTaxCategory to and from desktop sales-tax code text. Taxable reads as
        /// "Tax", NonTaxable as "Non", and any other category reads as null.
        /// </summary>
        public string SalesTaxRef
        {
            get
            {
                switch( SalesTaxCategory )
                {
                    case InvoiceItemSalesTaxCategory.NonTaxable:
                        return "Non";
                    case InvoiceItemSalesTaxCategory.Taxable:
                        return "Tax";
                    default:
                        return null;
                }
            }
            set
            {
                // Only the exact strings "Tax" and "Non" pick a category. Null, any other code and
                // other casing such as "tax" all become NotApplicable.
                switch( value )
                {
                    case "Tax":
                        SalesTaxCategory = InvoiceItemSalesTaxCategory.Taxable;
                        break;
                    case "Non":
                        SalesTaxCategory = InvoiceItemSalesTaxCategory.NonTaxable;
                        break;
                    default:
                        SalesTaxCategory = InvoiceItemSalesTaxCategory.NotApplicable;
                        break;
                }
            }
        }
        public string OverrideItemAccountKey { get; set; }
        public string Other1 { get; set; }
        public string Other2 { get; set; }

        /// <summary>
        /// When ItemRef is missing or empty, the method returns at once and every other field stays
        /// at its default. IsSalesTax, AccountKey and ClassKey are not read here at all.
        /// </summary>
        public void DeserializeQBPayload(XmlElement element, decimal qbXmlVersion, bool isOnlineEdition)
        {
            ItemKey = Utility.ReadQBXmlRefNode(element, TagNames.ItemRef);
            if (string.IsNullOrEmpty(ItemKey))
            {
                return;
            }

            Desc = Utility.ReadQBXmlNode(element, TagNames.Desc);
            Quantity = Utility.TextToDecimal(Utility.ReadQBXmlNode(element, TagNames.Quantity));
            Rate = Utility.TextToDecimal(Utility.ReadQBXmlNode(element, TagNames.Rate));
            // Unlike Quantity and Rate, Amount is not nullable. If TextToDecimal yields null,
            // .Value throws InvalidOperationException, so a line with an ItemRef must also carry
            // an Amount.
            Amount = Utility.TextToDecimal(Utility.ReadQBXmlNode(element, TagNames.Amount)).Value;
                
            ServiceDate = Utility.TextToDateTime(Utility.ReadQBXmlNode(element, TagNames.ServiceDate));

            if( isOnlineEdition )
            {
                // Online lines carry a boolean IsTaxable, and only the exact text "true" maps to
                // Taxable. A missing node or "1" gives NonTaxable, never NotApplicable.
                SalesTaxCategory = (Utility.ReadQBXmlNode(element, TagNames.IsTaxable) == "true") ? InvoiceItemSalesTaxCategory.Taxable : InvoiceItemSalesTaxCategory.NonTaxable;
            }
            else
            {
                // Desktop lines pass the code text through the SalesTaxRef setter, which maps it
                // to a category.
                SalesTaxRef = Utility.ReadQBXmlRefNode(element, TagNames.SalesTaxCodeRef);
            }

            OverrideItemAccountKey = Utility.ReadQBXmlRefNode(element, TagNames.OverrideItemAccountRef);

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                Other1 = Utility.ReadQBXmlNode(element, TagNames.Other1);
                Other2 = Utility.ReadQBXmlNode(element, TagNames.Other2);
            }
        }

        /// <summary>
        /// Has three outcomes. An online sales-tax line writes only Amount and AccountRef. A
        /// desktop sales-tax line with automatic calculation on writes nothing. Every other line
        /// writes the full item field set.
        /// </summary>
        public void SerializeQBPayload(XmlDocument doc, XmlElement element, decimal qbXmlVersion, bool isOnlineEdition, bool autoSalesTaxCalcEnabled)
        {
            if( IsSalesTax && isOnlineEdition )
            {
                // Invariant culture keeps the decimal separator a period, and decimal keeps its
                // scale, so 12.50m is written as "12.50".
                Utility.WriteQBXmlNode(doc, element, TagNames.Amount, Amount.ToString(CultureInfo.InvariantCulture));
                Utility.WriteQBXmlRefNode(doc, element, TagNames.AccountRef, AccountKey);
                return;
            }

            if( IsSalesTax && autoSalesTaxCalcEnabled )
            {
                // Returning here leaves the container element the memo created with no children.
                return;
            }

            //  Write ItemRef.
            Utility.WriteQBXmlRefNode(doc, element, TagNames.ItemRef, ItemKey);

            //  Write description.
            Utility.WriteQBXmlNode(doc, element, TagNames.Desc, Utility.TruncateString(Desc, isOnlineEdition ? 4000 : 4095));

            //  Write quantity.
            Utility.WriteQBXmlNode(doc, element, TagNames.Quantity, Quantity.HasValue ? Quantity.Value.ToString(CultureInfo.InvariantCulture) : string.Empty);

            //  Write rate.
            Utility.WriteQBXmlNode(doc, element, TagNames.Rate, Rate.HasValue ? Rate.Value.ToString(CultureInfo.InvariantCulture) : string.Empty);

            //  Write ClassRef.
            Utility.WriteQBXmlRefNode(doc, element, TagNames.ClassRef, ClassKey);

            //  Write amount property
            Utility.WriteQBXmlNode(doc, element, TagNames.Amount, Amount.ToString(CultureInfo.InvariantCulture));

            //  Write ServiceDate.
            Utility.WriteQBXmlNode(doc, element, TagNames.ServiceDate, Utility.ToQBDate(ServiceDate));

            // The tax field follows the edition. Online writes IsTaxable as "true" only for
            // Taxable, so NotApplicable is sent as "false". Desktop writes the SalesTaxRef code,
            // which is null for NotApplicable.
            if( isOnlineEdition )
            {
                Utility.WriteQBXmlNode(doc, element, TagNames.IsTaxable, (SalesTaxCategory == InvoiceItemSalesTaxCategory.Taxable) ? "true" : "false");
            }
            else
            {
                Utility.WriteQBXmlRefNode(doc, element, TagNames.SalesTaxCodeRef, SalesTaxRef);
            }

            Utility.WriteQBXmlRefNode(doc, element, TagNames.OverrideItemAccountRef, OverrideItemAccountKey);

            //  Fields below are not supported in QB Online
            if( !isOnlineEdition )
            {
                // Other1 and Other2 are each limited to 29 characters and are sent only to
                // desktop.
                Utility.WriteQBXmlNode(doc, element, TagNames.Other1, Utility.TruncateString(Other1, 29));
                Utility.WriteQBXmlNode(doc, element, TagNames.Other2, Utility.TruncateString(Other2, 29));
            }
        }
    }
}
