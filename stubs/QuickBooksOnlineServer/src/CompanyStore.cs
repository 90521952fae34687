// Replacement for QuickBooks Online (stand-in), data part: the company's entities as v3 XML, kept in
// memory (and in the --store file when one is given), created, read, updated, deleted and queried as
// the v3 API does, with its faults: 2020 required value missing, 2500 invalid reference, 610 object not
// found or made inactive, 5010 stale SyncToken, 6140 duplicate document number, 6240 duplicate name,
// 4000 query not understood.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace QuickBooksOnlineServer
{
    public class CompanyStore
    {
        public class Answer
        {
            public int Status;
            public string Xml;
        }

        private static readonly XNamespace V3 = "http://schema.intuit.com/finance/v3";
        private static readonly string[] Entities = { "Account", "Bill", "Class", "CreditMemo", "Customer", "Employee", "Invoice", "Item", "JournalEntry", "Payment", "PaymentMethod", "TaxCode", "Vendor", "VendorCredit" };
        private static readonly string[] Names = { "Customer", "Vendor", "Employee" };
        private static readonly string[] Lists = { "Account", "Class", "Customer", "Employee", "Item", "PaymentMethod", "TaxCode", "Vendor" };
        private static readonly Dictionary<string, string> RefTargets = new Dictionary<string, string>
        {
            { "CustomerRef", "Customer" }, { "ParentRef", "Customer" }, { "VendorRef", "Vendor" }, { "ItemRef", "Item" },
            { "AccountRef", "Account" }, { "APAccountRef", "Account" }, { "ARAccountRef", "Account" }, { "DepositToAccountRef", "Account" },
            { "ClassRef", "Class" }, { "PaymentMethodRef", "PaymentMethod" }, { "TaxCodeRef", "TaxCode" }, { "TxnTaxCodeRef", "TaxCode" }, { "DefaultTaxCodeRef", "TaxCode" }
        };

        private readonly string _path;
        private readonly XElement _company;
        private int _nextID;

        public CompanyStore(string path)
        {
            _path = path;
            if (path != null && File.Exists(path))
            {
                _company = XElement.Load(path);
            }
            else
            {
                using (var seed = typeof(CompanyStore).Assembly.GetManifestResourceStream("QuickBooksOnlineServer.seed.xml"))
                {
                    _company = XElement.Load(seed);
                }
                save();
            }
            int id;
            _nextID = 1 + _company.Elements().Select(e => int.TryParse(value(e, "Id"), out id) ? id : 0).DefaultIfEmpty(0).Max();
        }

        public Answer Create(string entityName, string body)
        {
            string name;
            XElement entity;
            Answer refusal = parse(entityName, body, out name, out entity);
            if (refusal != null)
                return refusal;
            entity.Elements(V3 + "Id").Remove();
            entity.Elements(V3 + "SyncToken").Remove();
            entity.Elements(V3 + "MetaData").Remove();
            refusal = validate(name, entity, null);
            if (refusal != null)
                return refusal;
            string now = XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local);
            entity.AddFirst(new XElement(V3 + "Id", (_nextID++).ToString(CultureInfo.InvariantCulture)),
                new XElement(V3 + "SyncToken", "0"),
                new XElement(V3 + "MetaData", new XElement(V3 + "CreateTime", now), new XElement(V3 + "LastUpdatedTime", now)));
            complete(name, entity);
            _company.Add(entity);
            save();
            return ok(new XElement(entity));
        }

        /// <summary>
        /// A sparse update changes only the fields it holds; a full one replaces the entity.
        /// </summary>
        public Answer Update(string entityName, string body)
        {
            string name;
            XElement entity;
            Answer refusal = parse(entityName, body, out name, out entity);
            if (refusal != null)
                return refusal;
            XElement stored;
            refusal = find(name, entity, out stored);
            if (refusal != null)
                return refusal;
            XElement updated;
            if ((string)entity.Attribute("sparse") == "true")
            {
                updated = new XElement(stored);
                foreach (var field in entity.Elements().GroupBy(x => x.Name))
                {
                    updated.Elements(field.Key).Remove();
                    updated.Add(field.Select(x => new XElement(x)));
                }
            }
            else
            {
                updated = new XElement(entity);
                updated.Elements(V3 + "MetaData").Remove();
                updated.Add(new XElement(stored.Element(V3 + "MetaData")));
            }
            updated.SetAttributeValue("sparse", null);
            refusal = validate(name, updated, stored);
            if (refusal != null)
                return refusal;
            updated.SetElementValue(V3 + "SyncToken", (int.Parse(value(stored, "SyncToken")) + 1).ToString(CultureInfo.InvariantCulture));
            updated.Element(V3 + "MetaData").SetElementValue(V3 + "LastUpdatedTime", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local));
            complete(name, updated);
            stored.ReplaceWith(updated);
            save();
            return ok(new XElement(updated));
        }

        /// <summary>
        /// Any entity type is removed outright here, including lists such as Customer, Vendor, Item
        /// and Account. QuickBooks Online itself does not delete those; they are made inactive by
        /// setting Active to false.
        /// </summary>
        public Answer Delete(string entityName, string body)
        {
            string name;
            XElement entity;
            Answer refusal = parse(entityName, body, out name, out entity);
            if (refusal != null)
                return refusal;
            XElement stored;
            refusal = find(name, entity, out stored);
            if (refusal != null)
                return refusal;
            stored.Remove();
            save();
            return ok(new XElement(V3 + name, new XAttribute("status", "Deleted"), new XElement(V3 + "Id", value(stored, "Id"))));
        }

        public Answer Read(string entityName, string id)
        {
            string name = Entities.FirstOrDefault(n => string.Equals(n, entityName, StringComparison.OrdinalIgnoreCase));
            XElement stored = name == null ? null : _company.Elements(V3 + name).FirstOrDefault(e => value(e, "Id") == id);
            if (stored == null)
                return Fault("ValidationFault", "610", "Object Not Found", "Object Not Found : Something you're trying to use has been made inactive or deleted.", 400);
            return ok(new XElement(stored));
        }

        /// <summary>
        /// select * | count(*) | fields from Entity [where Field = 'value' and Field like 'val%' ...]
        /// [orderby ...] [startposition n] [maxresults n]. Names compare without regard to case.
        /// </summary>
        public Answer Query(string text)
        {
            // The orderby clause is matched but never applied, so results keep their stored order,
            // while QuickBooks Online sorts by it. Comparisons other than =, != and like, such as
            // <, >, <= or in, fail this match and the next one and give fault 4000 here, though
            // QuickBooks Online accepts them.
            var match = Regex.Match(text.Trim(), @"^select\s+(?<fields>\*|count\(\*\)|[\w\s,.]+?)\s+from\s+(?<entity>\w+)(\s+where\s+(?<where>.+?))?(\s+orderby\s+[\w\s,.]+?)?(\s+startposition\s+(?<start>\d+))?(\s+maxresults\s+(?<max>\d+))?$", RegexOptions.IgnoreCase);
            string name = match.Success ? Entities.FirstOrDefault(n => string.Equals(n, match.Groups["entity"].Value, StringComparison.OrdinalIgnoreCase)) : null;
            if (name == null)
                return queryFault(text);
            IEnumerable<XElement> found = _company.Elements(V3 + name);
            if (match.Groups["where"].Success)
            {
                foreach (string condition in Regex.Split(match.Groups["where"].Value, @"\s+and\s+(?=(?:[^']*'[^']*')*[^']*$)", RegexOptions.IgnoreCase))
                {
                    var test = Regex.Match(condition.Trim(), @"^(?<field>[\w.]+)\s*(?<op>=|!=|like)\s*(?:'(?<text>(?:\\'|[^'])*)'|(?<word>\w+))$", RegexOptions.IgnoreCase);
                    if (!test.Success)
                        return queryFault(text);
                    string field = test.Groups["field"].Value;
                    string op = test.Groups["op"].Value.ToLowerInvariant();
                    string wanted = test.Groups["text"].Success ? test.Groups["text"].Value.Replace("\\'", "'") : test.Groups["word"].Value;
                    Func<string, bool> holds;
                    if (op == "like")
                    {
                        var pattern = new Regex("^" + Regex.Escape(wanted).Replace("%", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        holds = v => v != null && pattern.IsMatch(v);
                    }
                    else
                    {
                        holds = v => string.Equals(v, wanted, StringComparison.OrdinalIgnoreCase) == (op == "=");
                    }
                    found = found.Where(e => holds(path(e, field))).ToList();
                }
            }
            var all = found.ToList();
            var response = new XElement(V3 + "QueryResponse");
            if (match.Groups["fields"].Value.ToLowerInvariant() == "count(*)")
            {
                response.SetAttributeValue("totalCount", all.Count);
                return ok(response);
            }
            int start = match.Groups["start"].Success ? int.Parse(match.Groups["start"].Value) : 1;
            int max = match.Groups["max"].Success ? Math.Min(int.Parse(match.Groups["max"].Value), 1000) : 100;
            var page = all.Skip(Math.Max(start, 1) - 1).Take(max).Select(e => new XElement(e)).ToList();
            if (match.Groups["fields"].Value != "*")
            {
                var fields = match.Groups["fields"].Value.Split(',').Select(f => f.Trim()).ToList();
                foreach (XElement e in page)
                    e.Elements().Where(x => !fields.Contains(x.Name.LocalName, StringComparer.OrdinalIgnoreCase)).Remove();
            }
            if (page.Count > 0)
            {
                response.SetAttributeValue("startPosition", start);
                response.SetAttributeValue("maxResults", page.Count);
            }
            response.Add(page);
            return ok(response);
        }

        public static Answer Fault(string type, string code, string message, string detail, int status = 400)
        {
            var fault = new XElement(V3 + "Fault", new XAttribute("type", type),
                new XElement(V3 + "Error", new XAttribute("code", code),
                    new XElement(V3 + "Message", message),
                    new XElement(V3 + "Detail", detail)));
            return new Answer { Status = status, Xml = response(fault) };
        }

        #region Rules

        private Answer parse(string entityName, string body, out string name, out XElement entity)
        {
            name = Entities.FirstOrDefault(n => string.Equals(n, entityName, StringComparison.OrdinalIgnoreCase));
            entity = null;
            try
            {
                entity = XElement.Parse(body);
            }
            catch (XmlException ex)
            {
                return Fault("ValidationFault", "2010", "Request has invalid or unsupported property", ex.Message);
            }
            if (name == null || entity.Name != V3 + name)
            {
                return Fault("ValidationFault", "2010", "Request has invalid or unsupported property", "The body is no " + entityName + " of the v3 schema.");
            }
            return null;
        }

        private Answer find(string name, XElement entity, out XElement stored)
        {
            string id = value(entity, "Id");
            stored = _company.Elements(V3 + name).FirstOrDefault(e => value(e, "Id") == id);
            if (stored == null)
                return Fault("ValidationFault", "610", "Object Not Found", string.Format("Object Not Found : {0} {1} does not exist.", name, id));
            if (value(entity, "SyncToken") != value(stored, "SyncToken"))
                return Fault("ValidationFault", "5010", "Stale Object Error", string.Format("Stale Object Error : You and another user were working on the same thing. SyncToken {0} is out of date.", value(entity, "SyncToken")));
            return null;
        }

        private Answer validate(string name, XElement entity, XElement self)
        {
            string selfID = self == null ? null : value(self, "Id");
            if (Lists.Contains(name) && entity.Element(V3 + "Active") == null)
            {
                entity.Add(new XElement(V3 + "Active", "true"));
            }
            if (Names.Contains(name))
            {
                string displayName = value(entity, "DisplayName");
                if (string.IsNullOrEmpty(displayName))
                    return Fault("ValidationFault", "2020", "Required param missing, need to supply the required value for the API", "Required parameter DisplayName is missing in the request");
                if (Names.SelectMany(n => _company.Elements(V3 + n)).Any(e => value(e, "Id") != selfID && string.Equals(value(e, "DisplayName"), displayName, StringComparison.OrdinalIgnoreCase)))
                    return Fault("ValidationFault", "6240", "Duplicate Name Exists Error", "The name supplied already exists. : Another customer, vendor or employee is already using this name. Please use a different name.");
            }
            bool isTransaction = !Lists.Contains(name);
            foreach (XElement reference in entity.Descendants().Where(x => x.Name.LocalName.EndsWith("Ref") && !x.HasElements && !string.IsNullOrEmpty(x.Value)).ToList())
            {
                string target;
                if (reference.Name.LocalName == "EntityRef")
                    target = value(reference.Parent, "Type") ?? "Customer";
                else if (!RefTargets.TryGetValue(reference.Name.LocalName, out target))
                    continue;
                XElement referred = _company.Elements(V3 + target).FirstOrDefault(e => value(e, "Id") == reference.Value);
                if (referred == null)
                    return Fault("ValidationFault", "2500", "Invalid Reference Id", string.Format("Invalid Reference Id : {0} {1} assigned to this {2} does not exist.", target, reference.Value, name));
                if (isTransaction && value(referred, "Active") == "false")
                    return Fault("ValidationFault", "610", "Object Not Found", "Object Not Found : Something you're trying to use has been made inactive. Check the fields with accounts, customers, items, vendors or employees.");
            }
            if (name == "Customer")
            {
                string parentID = value(entity, "ParentRef");
                XElement parent = string.IsNullOrEmpty(parentID) ? null : _company.Elements(V3 + "Customer").First(e => value(e, "Id") == parentID);
                entity.SetElementValue(V3 + "FullyQualifiedName", parent == null ? value(entity, "DisplayName") : value(parent, "FullyQualifiedName") + ":" + value(entity, "DisplayName"));
                if (parent != null)
                {
                    entity.SetElementValue(V3 + "Job", "true");
                    entity.SetElementValue(V3 + "Level", (int.Parse(value(parent, "Level") ?? "0") + 1).ToString(CultureInfo.InvariantCulture));
                }
            }
            string docNumber = value(entity, "DocNumber");
            if (!string.IsNullOrEmpty(docNumber) && (name == "Invoice" || name == "CreditMemo" || name == "JournalEntry" || name == "Bill" || name == "VendorCredit"))
            {
                XElement other = _company.Elements(V3 + name).FirstOrDefault(e => value(e, "Id") != selfID
                    && string.Equals(value(e, "DocNumber"), docNumber, StringComparison.OrdinalIgnoreCase)
                    && (name != "Bill" && name != "VendorCredit" || value(e, "VendorRef") == value(entity, "VendorRef")));
                if (other != null)
                    return Fault("ValidationFault", "6140", "Duplicate Document Number Error", string.Format("Duplicate Document Number Error : You must specify a different number. This number has already been used. DocNumber={0} is assigned to TxnType={1} with TxnId={2}", docNumber, name, value(other, "Id")));
            }
            return null;
        }

        /// <summary>
        /// The amounts the service computes from the lines: totals, balances, remaining credit.
        /// </summary>
        private static void complete(string name, XElement entity)
        {
            // TotalAmt here is only the sum of line amounts, with no sales tax added, unlike
            // QuickBooks Online, whose totals include tax. Balance is reset to that sum on every
            // create and update, and a Payment never lowers the Balance of the invoices it pays,
            // while QuickBooks Online lowers Balance as payments are applied.
            decimal lines = entity.Elements(V3 + "Line")
                .Where(l => value(l, "DetailType") != "SubTotalLineDetail")
                .Sum(l => decimal.Parse(value(l, "Amount") ?? "0", CultureInfo.InvariantCulture));
            string total = lines.ToString("0.00", CultureInfo.InvariantCulture);
            switch (name)
            {
                case "Invoice":
                case "Bill":
                    entity.SetElementValue(V3 + "TotalAmt", total);
                    entity.SetElementValue(V3 + "Balance", total);
                    break;
                case "CreditMemo":
                    entity.SetElementValue(V3 + "TotalAmt", total);
                    entity.SetElementValue(V3 + "Balance", total);
                    entity.SetElementValue(V3 + "RemainingCredit", total);
                    break;
                case "VendorCredit":
                    entity.SetElementValue(V3 + "TotalAmt", total);
                    break;
                // When a Payment has lines, UnappliedAmt is left as the request sent it.
                // QuickBooks Online instead computes it as TotalAmt less the amounts the lines
                // apply.
                case "Payment":
                    if (!entity.Elements(V3 + "Line").Any())
                        entity.SetElementValue(V3 + "UnappliedAmt", value(entity, "TotalAmt") ?? "0");
                    break;
            }
        }

        #endregion

        private Answer queryFault(string text)
        {
            return Fault("ValidationFault", "4000", "Error parsing query", "QueryParserError: the query could not be understood: " + text, 200);
        }

        private static string value(XElement element, string name)
        {
            XElement child = element.Element(V3 + name);
            return child == null ? null : child.Value;
        }

        private static string path(XElement element, string dottedName)
        {
            foreach (string part in dottedName.Split('.'))
            {
                element = element == null ? null : element.Elements().FirstOrDefault(x => string.Equals(x.Name.LocalName, part, StringComparison.OrdinalIgnoreCase));
            }
            return element == null ? null : element.Value;
        }

        private static Answer ok(XElement content)
        {
            return new Answer { Status = 200, Xml = response(content) };
        }

        private static string response(XElement content)
        {
            return new XElement(V3 + "IntuitResponse",
                new XAttribute("time", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local)),
                content).ToString(SaveOptions.DisableFormatting);
        }

        private void save()
        {
            if (_path != null)
                _company.Save(_path);
        }
    }
}
