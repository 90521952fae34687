// Part of the QuickBooks desktop stand-in (see RequestProcessor2): the company file, an XML file holding
// the stored records as qbXML "Ret" elements, and the answer to each qbXML request, computed from the
// request and the stored records. Refusals carry qbXML status codes: 1 no match (a warning),
// 3100 name in use, 3120 object not found, 3140 invalid reference, 3200 out-of-date edit sequence,
// 3240 reference to an inactive name, 3250 request not supported.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Interop.QBXMLRP2
{
    internal class CompanyFile
    {
        private static readonly string[] NameLists = { "Customer", "Vendor", "Employee", "OtherName" };
        /// <summary>
        /// Only these six entities count as transactions here. Any other Add, such as a sales
        /// receipt or a check, is stored like a list entry: it gets a ListID, Sublevel and
        /// IsActive, and queries for it are filtered by ActiveStatus. QuickBooks gives such
        /// transactions a TxnID and treats them as transactions.
        /// </summary>
        private static readonly string[] Transactions = { "Invoice", "CreditMemo", "ReceivePayment", "Bill", "VendorCredit", "JournalEntry" };

        private readonly string _path;
        private XDocument _doc;
        private readonly QBFileMode _mode;
        private readonly bool _isOnlineEdition;

        private CompanyFile(string path, XDocument doc, QBFileMode mode, bool isOnlineEdition)
        {
            _path = path;
            _doc = doc;
            _mode = mode;
            _isOnlineEdition = isOnlineEdition;
        }

        public static CompanyFile Open(string path, QBFileMode mode, bool isOnlineEdition)
        {
            XDocument doc;
            if (File.Exists(path))
            {
                doc = XDocument.Load(path);
            }
            else
            {
                string name = Path.GetFileNameWithoutExtension(path);
                doc = new XDocument(new XElement("QBCompanyFile", new XAttribute("NextID", 1),
                    new XElement("CompanyRet",
                        new XElement("IsSampleCompany", "false"),
                        new XElement("CompanyName", name),
                        new XElement("LegalCompanyName", name))));
                doc.Save(path);
            }
            return new CompanyFile(path, doc, mode, isOnlineEdition);
        }

        /// <summary>
        /// Answers a QBXML message set. With onError stopOnError (or rollbackOnError) the requests
        /// after the first error are not run. The file is read for each message set, so sessions
        /// open on one file see each other's changes.
        /// </summary>
        public string Process(string request)
        {
            _doc = XDocument.Load(_path);
            XElement messages;
            try
            {
                messages = XDocument.Parse(request).Root.Element("QBXMLMsgsRq");
            }
            catch (Exception ex)
            {
                throw new COMException("QuickBooks found an error when parsing the provided XML text stream: " + ex.Message, unchecked((int)0x80040400));
            }
            if (messages == null)
            {
                throw new COMException("QuickBooks found an error when parsing the provided XML text stream: no QBXMLMsgsRq.", unchecked((int)0x80040400));
            }
            bool stopOnError = (string)messages.Attribute("onError") != "continueOnError";
            var answers = new XElement("QBXMLMsgsRs");
            bool changed = false;
            foreach (XElement rq in messages.Elements())
            {
                XElement rs = answer(rq, ref changed);
                answers.Add(rs);
                if (stopOnError && (int)rs.Attribute("statusCode") >= 1000)
                {
                    break;
                }
            }
            if (changed)
            {
                _doc.Save(_path);
            }
            return "<?xml version=\"1.0\" ?>" + new XElement("QBXML", answers).ToString(SaveOptions.DisableFormatting);
        }

        private XElement answer(XElement rq, ref bool changed)
        {
            string name = rq.Name.LocalName;
            var rs = new XElement((name.EndsWith("Rq") ? name.Substring(0, name.Length - 2) : name) + "Rs");
            if (rq.Attribute("requestID") != null)
            {
                rs.SetAttributeValue("requestID", (string)rq.Attribute("requestID"));
            }
            try
            {
                List<XElement> payload;
                // Only host, company, void, query, add and mod requests are answered here. Delete
                // requests such as ListDelRq and TxnDelRq, which QuickBooks carries out, come back
                // refused with 3250.
                if (name == "HostQueryRq")
                    payload = new List<XElement> { host() };
                else if (name == "CompanyQueryRq")
                    payload = new List<XElement> { new XElement(_doc.Root.Element("CompanyRet")) };
                else if (name == "TxnVoidRq")
                    payload = voidTransaction(rq, ref changed);
                else if (name.EndsWith("QueryRq"))
                    payload = query(name.Substring(0, name.Length - 7), rq);
                else if (name.EndsWith("AddRq"))
                    payload = new List<XElement> { add(name.Substring(0, name.Length - 5), rq, ref changed) };
                else if (name.EndsWith("ModRq"))
                    payload = new List<XElement> { modify(name.Substring(0, name.Length - 5), rq, ref changed) };
                else
                    throw new Refusal(3250, "The request " + name + " is not supported by this company file.");

                if (payload.Count == 0)
                {
                    setStatus(rs, 1, "Info", "A query request did not find a matching object in QuickBooks");
                }
                else
                {
                    setStatus(rs, 0, "Info", "Status OK");
                    rs.Add(payload);
                }
            }
            catch (Refusal refusal)
            {
                setStatus(rs, refusal.Code, "Error", refusal.Message);
            }
            return rs;
        }

        private static void setStatus(XElement rs, int code, string severity, string message)
        {
            rs.SetAttributeValue("statusCode", code);
            rs.SetAttributeValue("statusSeverity", severity);
            rs.SetAttributeValue("statusMessage", message);
        }

        private XElement host()
        {
            // The product facts are fixed values here. The version is always 13.0, the country
            // always US, the qbXML version list and IsAutomaticLogin never change, and the file
            // mode comes only from the requested mode. QuickBooks reports these from the product
            // that is installed and the file that is open.
            var ret = new XElement("HostRet",
                new XElement("ProductName", _isOnlineEdition ? "QuickBooks Online Edition" : "QuickBooks Desktop"),
                new XElement("MajorVersion", "13"),
                new XElement("MinorVersion", "0"),
                new XElement("Country", "US"));
            foreach (string version in new[] { "1.0", "1.1", "2.0", "2.1", "3.0", "4.0", "4.1", "5.0", "6.0", "7.0", "8.0", "9.0", "10.0", "11.0", "12.0", "13.0" })
            {
                ret.Add(new XElement("SupportedQBXMLVersion", version));
            }
            ret.Add(new XElement("IsAutomaticLogin", "false"),
                new XElement("QBFileMode", _mode == QBFileMode.qbFileOpenMultiUser ? "MultiUser" : "SingleUser"));
            return ret;
        }

        #region Queries

        /// <summary>
        /// Filters other than the ones below, such as TxnDateRangeFilter or
        /// ModifiedDateRangeFilter, are ignored here, and so is IncludeRetElement. A query that
        /// uses them returns every record the other filters allow, with all its elements.
        /// QuickBooks narrows the result and trims the elements by them.
        /// </summary>
        private List<XElement> query(string entity, XElement rq)
        {
            IEnumerable<XElement> found = records(entity);
            bool byID = false;
            var ids = rq.Elements("ListID").Concat(rq.Elements("TxnID")).Select(x => x.Value).ToList();
            if (ids.Count > 0)
            {
                found = found.Where(e => ids.Contains(idOf(e)));
                byID = true;
            }
            var fullNames = rq.Elements("FullName").Select(x => x.Value).ToList();
            if (fullNames.Count > 0)
            {
                found = found.Where(e => fullNames.Any(n => same((string)e.Element("FullName"), n)));
                byID = true;
            }
            var refNumbers = rq.Elements("RefNumber").Select(x => x.Value).ToList();
            if (refNumbers.Count > 0)
            {
                found = found.Where(e => refNumbers.Any(n => same((string)e.Element("RefNumber"), n)));
            }
            var caseSensitive = rq.Elements("RefNumberCaseSensitive").Select(x => x.Value).ToList();
            if (caseSensitive.Count > 0)
            {
                found = found.Where(e => caseSensitive.Contains((string)e.Element("RefNumber")));
            }
            XElement nameFilter = rq.Element("NameFilter");
            if (nameFilter != null)
            {
                string criterion = (string)nameFilter.Element("MatchCriterion");
                string text = ((string)nameFilter.Element("Name") ?? string.Empty).ToUpperInvariant();
                found = found.Where(e =>
                {
                    string fullName = ((string)e.Element("FullName") ?? string.Empty).ToUpperInvariant();
                    return criterion == "StartsWith" ? fullName.StartsWith(text)
                        : criterion == "EndsWith" ? fullName.EndsWith(text)
                        : fullName.Contains(text);
                });
            }
            XElement entityFilter = rq.Element("EntityFilter");
            if (entityFilter != null)
            {
                string listID = (string)entityFilter.Element("ListID");
                string fullName = (string)entityFilter.Element("FullName");
                found = found.Where(e => entityRefs(e).Any(r =>
                    (listID != null && (string)r.Element("ListID") == listID) ||
                    (fullName != null && same((string)r.Element("FullName"), fullName))));
            }
            if (!byID && !Transactions.Contains(entity))
            {
                string activeStatus = (string)rq.Element("ActiveStatus") ?? "ActiveOnly";
                if (activeStatus == "ActiveOnly")
                    found = found.Where(e => (string)e.Element("IsActive") != "false");
                else if (activeStatus == "InactiveOnly")
                    found = found.Where(e => (string)e.Element("IsActive") == "false");
            }
            int maxReturned;
            if (int.TryParse((string)rq.Element("MaxReturned"), out maxReturned))
            {
                found = found.Take(maxReturned);
            }
            bool includeLines = (string)rq.Element("IncludeLineItems") == "true";
            return found.Select(e =>
            {
                var copy = new XElement(e);
                if (!includeLines)
                {
                    copy.Elements().Where(x => x.Name.LocalName.EndsWith("LineRet")).Remove();
                }
                return copy;
            }).ToList();
        }

        private IEnumerable<XElement> entityRefs(XElement record)
        {
            var refs = record.Elements().Where(x => x.Name == "CustomerRef" || x.Name == "VendorRef" || x.Name == "EntityRef");
            if (record.Name == "JournalEntryRet")
            {
                refs = refs.Concat(record.Descendants("EntityRef"));
            }
            return refs;
        }

        #endregion

        #region Add, modify, void

        private XElement add(string entity, XElement rq, ref bool changed)
        {
            XElement body = rq.Element(entity + "Add");
            if (body == null)
            {
                throw new Refusal(3250, "The request holds no " + entity + "Add element.");
            }
            bool isTransaction = Transactions.Contains(entity);
            string now = timestamp();
            var ret = new XElement(entity + "Ret",
                new XElement(isTransaction ? "TxnID" : "ListID", nextID()),
                new XElement("TimeCreated", now),
                new XElement("TimeModified", now),
                new XElement("EditSequence", nextEditSequence()));
            foreach (XElement field in body.Elements())
            {
                ret.Add(copy(entity, field, isTransaction));
            }
            complete(entity, ret, isTransaction);
            _doc.Root.Add(ret);
            changed = true;
            return new XElement(ret);
        }

        private XElement modify(string entity, XElement rq, ref bool changed)
        {
            XElement body = rq.Element(entity + "Mod");
            if (body == null)
            {
                throw new Refusal(3250, "The request holds no " + entity + "Mod element.");
            }
            bool isTransaction = Transactions.Contains(entity);
            string id = (string)body.Element(isTransaction ? "TxnID" : "ListID");
            XElement stored = records(entity).FirstOrDefault(e => idOf(e) == id);
            if (stored == null)
            {
                throw new Refusal(3120, string.Format("Object \"{0}\" specified in the request cannot be found.", id));
            }
            string editSequence = (string)body.Element("EditSequence");
            if (editSequence != (string)stored.Element("EditSequence"))
            {
                throw new Refusal(3200, string.Format("The provided edit sequence \"{0}\" is out-of-date.", editSequence));
            }
            var updated = new XElement(stored);
            var fields = body.Elements().Where(x => x.Name != "ListID" && x.Name != "TxnID" && x.Name != "EditSequence")
                .Select(x => copy(entity, x, isTransaction)).ToList();
            foreach (var name in fields.Select(x => x.Name).Distinct())
            {
                updated.Elements(name).Remove();
            }
            updated.Add(fields);
            updated.Element("EditSequence").Value = nextEditSequence();
            updated.Element("TimeModified").Value = timestamp();
            complete(entity, updated, isTransaction);
            stored.ReplaceWith(updated);
            changed = true;
            return new XElement(updated);
        }

        private List<XElement> voidTransaction(XElement rq, ref bool changed)
        {
            string type = (string)rq.Element("TxnVoidType");
            string id = (string)rq.Element("TxnID");
            XElement stored = records(type).FirstOrDefault(e => idOf(e) == id);
            if (stored == null)
            {
                throw new Refusal(3120, string.Format("Object \"{0}\" specified in the request cannot be found.", id));
            }
            foreach (XElement amount in stored.Elements().Where(x => x.Name.LocalName.EndsWith("LineRet")).Elements("Amount"))
            {
                amount.Value = "0.00";
            }
            XElement memo = stored.Element("Memo");
            if (memo == null)
            {
                stored.Add(memo = new XElement("Memo", string.Empty));
            }
            memo.Value = "VOID: " + memo.Value;
            stored.Element("EditSequence").Value = nextEditSequence();
            stored.Element("TimeModified").Value = timestamp();
            complete(type, stored, true);
            changed = true;
            return new List<XElement> { new XElement("TxnVoidType", type), new XElement("TxnID", id) };
        }

        /// <summary>
        /// Copies a request field into a record: line elements (XLineAdd, XLineMod) become XLineRet
        /// with a TxnLineID, references to names are resolved to ListID and FullName, and a line
        /// amount left out is computed from quantity and rate (or cost).
        /// </summary>
        private XElement copy(string entity, XElement field, bool isTransaction)
        {
            string name = field.Name.LocalName;
            // Only customer, parent, vendor and entity references are looked up here. Any other
            // reference, such as ItemRef, AccountRef or ClassRef, falls through and is stored
            // exactly as sent, unchecked. QuickBooks refuses an unknown reference with 3140 and
            // fills in both ListID and FullName.
            if (name == "CustomerRef" || name == "ParentRef" || name == "VendorRef" || name == "EntityRef")
            {
                return resolve(entity, field, isTransaction);
            }
            bool isLine = name.EndsWith("LineAdd") || name.EndsWith("LineMod");
            var result = new XElement(isLine ? name.Substring(0, name.Length - 3) + "Ret" : name);
            if (isLine)
            {
                string lineID = (string)field.Element("TxnLineID");
                result.Add(new XElement("TxnLineID", string.IsNullOrEmpty(lineID) || lineID == "-1" ? nextID() : lineID));
            }
            if (!field.HasElements)
            {
                result.Value = field.Value;
                return result;
            }
            foreach (XElement child in field.Elements().Where(x => x.Name != "TxnLineID"))
            {
                result.Add(copy(entity, child, isTransaction));
            }
            if (isLine && result.Element("Amount") == null)
            {
                decimal? quantity = number(result.Element("Quantity"));
                decimal? rate = number(result.Element("Rate")) ?? number(result.Element("Cost"));
                if (quantity.HasValue && rate.HasValue)
                {
                    result.Add(new XElement("Amount", format(quantity.Value * rate.Value)));
                }
            }
            return result;
        }

        private XElement resolve(string entity, XElement reference, bool isTransaction)
        {
            string name = reference.Name.LocalName;
            string[] lists = name == "VendorRef" ? new[] { "Vendor" } : name == "EntityRef" ? NameLists : new[] { "Customer" };
            string listID = (string)reference.Element("ListID");
            string fullName = (string)reference.Element("FullName");
            XElement target = lists.SelectMany(records).FirstOrDefault(e =>
                listID != null ? idOf(e) == listID : same((string)e.Element("FullName"), fullName));
            if (target == null)
            {
                throw new Refusal(3140, string.Format("There is an invalid reference to QuickBooks {0} \"{1}\" in the {2}.", name, listID ?? fullName, entity));
            }
            if (isTransaction && (string)target.Element("IsActive") == "false")
            {
                throw new Refusal(3240, string.Format("The QuickBooks name \"{0}\" referred to in the {1} is inactive.", (string)target.Element("FullName"), entity));
            }
            return new XElement(name, new XElement("ListID", idOf(target)), new XElement("FullName", (string)target.Element("FullName")));
        }

        /// <summary>
        /// Lists get FullName, Sublevel and IsActive, and a name that no other name holds;
        /// transactions get their totals.
        /// </summary>
        private void complete(string entity, XElement record, bool isTransaction)
        {
            if (!isTransaction)
            {
                string name = (string)record.Element("Name");
                XElement parent = record.Element("ParentRef");
                string parentName = parent == null ? null : (string)parent.Element("FullName");
                string fullName = parentName == null ? name : parentName + ":" + name;
                string[] lists = NameLists.Contains(entity) ? NameLists : new[] { entity };
                if (lists.SelectMany(records).Any(e => e != record && idOf(e) != idOf(record) && same((string)e.Element("FullName"), fullName)))
                {
                    throw new Refusal(3100, string.Format("The name \"{0}\" of the list element is already in use.", fullName));
                }
                record.SetElementValue("FullName", fullName);
                record.SetElementValue("Sublevel", parentName == null ? 0 : parentName.Split(':').Length);
                if (record.Element("IsActive") == null)
                {
                    record.Add(new XElement("IsActive", "true"));
                }
                return;
            }
            decimal lines = record.Elements().Where(x => x.Name.LocalName.EndsWith("LineRet")).Sum(x => number(x.Element("Amount")) ?? 0m);
            // A journal entry gets no totals here, and nothing checks that its debit lines and
            // credit lines balance. QuickBooks refuses an unbalanced journal entry instead of
            // saving it.
            switch (entity)
            {
                case "Invoice":
                    record.SetElementValue("Subtotal", format(lines));
                    record.SetElementValue("BalanceRemaining", format(lines - applied(idOf(record))));
                    record.SetElementValue("IsPaid", lines - applied(idOf(record)) <= 0m ? "true" : "false");
                    break;
                case "CreditMemo":
                    record.SetElementValue("Subtotal", format(lines));
                    record.SetElementValue("TotalAmount", format(lines));
                    break;
                case "Bill":
                    record.SetElementValue("AmountDue", format(lines));
                    break;
                case "VendorCredit":
                    record.SetElementValue("CreditAmount", format(lines));
                    break;
                case "ReceivePayment":
                    if ((string)record.Element("IsAutoApply") == "true" && !record.Elements("AppliedToTxnRet").Any())
                    {
                        autoApply(record);
                    }
                    break;
            }
        }

        /// <summary>
        /// An auto-applied payment pays the customer's open invoices, oldest first; what is left
        /// stays as UnusedPayment.
        /// </summary>
        private void autoApply(XElement payment)
        {
            decimal left = number(payment.Element("TotalAmount")) ?? 0m;
            string customer = (string)payment.Element("CustomerRef")?.Element("ListID");
            foreach (XElement invoice in records("Invoice")
                .Where(e => customer != null && (string)e.Element("CustomerRef")?.Element("ListID") == customer)
                .OrderBy(e => (string)e.Element("TxnDate")).ToList())
            {
                decimal balance = number(invoice.Element("BalanceRemaining")) ?? 0m;
                if (left <= 0m || balance <= 0m)
                {
                    continue;
                }
                decimal amount = Math.Min(left, balance);
                left -= amount;
                payment.Add(new XElement("AppliedToTxnRet",
                    new XElement("TxnID", idOf(invoice)),
                    new XElement("TxnType", "Invoice"),
                    new XElement("Amount", format(amount))));
                invoice.SetElementValue("BalanceRemaining", format(balance - amount));
                invoice.SetElementValue("IsPaid", balance - amount <= 0m ? "true" : "false");
            }
            payment.SetElementValue("UnusedPayment", format(left));
        }

        private decimal applied(string invoiceID)
        {
            return records("ReceivePayment").Elements("AppliedToTxnRet")
                .Where(x => (string)x.Element("TxnID") == invoiceID)
                .Sum(x => number(x.Element("Amount")) ?? 0m);
        }

        #endregion

        #region Helpers

        private IEnumerable<XElement> records(string entity)
        {
            if (entity == "Item")
            {
                return _doc.Root.Elements().Where(e => e.Name.LocalName.StartsWith("Item") && e.Name.LocalName.EndsWith("Ret"));
            }
            return _doc.Root.Elements(entity + "Ret");
        }

        private static string idOf(XElement record)
        {
            return (string)record.Element("ListID") ?? (string)record.Element("TxnID");
        }

        private static bool same(string a, string b)
        {
            return a != null && b != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static decimal? number(XElement element)
        {
            decimal value;
            if (element != null && decimal.TryParse(element.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return null;
        }

        private static string format(decimal value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static string timestamp()
        {
            // The time is local and carries no UTC offset. QuickBooks writes TimeCreated and
            // TimeModified with an offset, as in 2015-01-02T10:20:30-08:00.
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        private int nextNumber()
        {
            int next = (int)_doc.Root.Attribute("NextID");
            _doc.Root.SetAttributeValue("NextID", next + 1);
            return next;
        }

        private string nextID()
        {
            // The hexadecimal counter comes from the NextID attribute, which a new file starts at
            // 1, so IDs here run 1-…, 2-… and upward. QuickBooks IDs begin far higher, as in
            // 80000001-….
            return nextNumber().ToString("X") + "-" + ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
        }

        private string nextEditSequence()
        {
            return nextNumber().ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        private class Refusal : Exception
        {
            public Refusal(int code, string message) : base(message)
            {
                Code = code;
            }

            public int Code { get; private set; }
        }
    }
}
