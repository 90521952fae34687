// Stand-in for the outside services that FENSALIX.Common.DomainObjects calls: of the ADP DMS, the
// customer save service (pip-customer: getCustomerNumber, insert, read), the service repair order
// update service (pip-service-repair-order: read, update) and the customer vehicle search and
// repair order detail extracts (form posts, queryId Cust_Veh and RoDetail_ByRo); and the parts
// procurement service (NewRFQuote, searchQuote, getQuoteStatus, NewPO, RetryOldPO,
// SubmitDataValidationResult). It listens on http://127.0.0.1:<port>/ (default 18734, first
// argument) and answers from the request and its own store, kept in memory. The dealers' data
// starts from seed.xml: customers, and the repair orders of the WIP file with their customer,
// vehicle and the parts ordered on them. Customer numbers are handed out per dealer in sequence,
// inserted customers and updated repair orders are kept, and the extracts read customers with the
// vehicles of their repair orders. Quotes and purchase orders get IDs in sequence; a quote is
// Requested until a purchase order is placed on it (then Accepted). Calls without credentials are
// answered with a failure result.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace SoapServer
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Customer = "http://www.dmotorworks.com/pip-customer";
        private static readonly XNamespace RepairOrder = "http://www.dmotorworks.com/pip-service-repair-order";
        private static readonly XNamespace VehicleSearch = "http://www.dmotorworks.com/pip-extract-customer-vehicle-search";
        private static readonly XNamespace RepairOrderDetail = "http://www.dmotorworks.com/pip-extract-repair-order-detail";
        private static readonly XNamespace Ws = "http://services.partsportal.example/ProcurementServices/ws";
        private static readonly XNamespace QuoteNs = "http://services.partsportal.example/procurement/quote";
        private static readonly XNamespace PoNs = "http://services.partsportal.example/procurement/po";
        private static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        private static readonly Dictionary<string, int> NextCustomerNumber = new Dictionary<string, int>();
        private static XElement Dealers;
        private static readonly Dictionary<long, XElement> Quotes = new Dictionary<long, XElement>();
        private static readonly Dictionary<long, XElement> PurchaseOrders = new Dictionary<long, XElement>();
        private static long NextQuoteId = 1001;
        private static long NextPurchaseOrderId = 5001;

        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "18734";
            using (var seed = typeof(Program).Assembly.GetManifestResourceStream("SoapServer.seed.xml"))
            {
                Dealers = XElement.Load(seed);
            }
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("SoapServer listening on http://127.0.0.1:" + port + "/");
            // Requests are served one at a time on this thread, so a slow call holds up every
            // other caller, which a real web service would not do.
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    if (context.Request.ContentType != null && context.Request.ContentType.StartsWith("application/x-www-form-urlencoded"))
                    {
                        HandleExtract(context);
                    }
                    else
                    {
                        Handle(context);
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    Write(context, 500, Envelope(new XElement(Soap + "Fault",
                        new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message))));
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            XDocument request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                request = XDocument.Load(reader);
            }
            XElement header = request.Root.Element(Soap + "Header");
            XElement call = request.Root.Element(Soap + "Body").Elements().First();
            Console.WriteLine("call " + call.Name);

            XElement answer;
            if (call.Name.Namespace == Customer)
            {
                answer = AnswerCustomer(call);
            }
            else if (call.Name.Namespace == RepairOrder)
            {
                answer = AnswerRepairOrder(call);
            }
            else if (call.Name.Namespace == Ws)
            {
                answer = AnswerProcurement(call, header);
            }
            else
            {
                Write(context, 500, Envelope(new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"), new XElement("faultstring", "Unknown operation " + call.Name))));
                return;
            }
            Write(context, 200, Envelope(answer));
        }

        /// <summary>
        /// Any non-empty user name and password pass here, because they are never checked against
        /// an account as the real DMS services check them.
        /// </summary>
        private static bool Authenticated(XElement call)
        {
            XElement auth = call.Element("arg0");
            return auth != null && !string.IsNullOrEmpty((string)auth.Element("username")) && !string.IsNullOrEmpty((string)auth.Element("password"));
        }

        private static XElement Dealer(string id)
        {
            XElement dealer = Dealers.Elements("dealer").FirstOrDefault(d => (string)d.Attribute("id") == id);
            if (dealer == null)
            {
                dealer = new XElement("dealer", new XAttribute("id", id));
                Dealers.Add(dealer);
            }
            return dealer;
        }

        private static XElement AnswerCustomer(XElement call)
        {
            string operation = call.Name.LocalName;
            XElement dealer = Dealer((string)call.Element("arg1")?.Element("dealerId") ?? "");
            XElement result = new XElement("return");
            if (!Authenticated(call))
            {
                result.Add(new XElement("code", "failure"), new XElement("message", "Not authenticated."));
            }
            else if (operation == "getCustomerNumber")
            {
                result.Add(new XElement("code", "success"), new XElement("customerNumber", NewCustomerNumber(dealer)));
            }
            else if (operation == "insert")
            {
                // The new customer gets the next number of its dealer and is kept for read.
                XElement party = new XElement(call.Element("arg3"));
                party.Name = "customerParty";
                party.Elements("id").Remove();
                party.AddFirst(new XElement("id", NewCustomerNumber(dealer)));
                dealer.Add(party);
                result.Add(new XElement("code", "success"), new XElement(party));
            }
            else if (operation == "read")
            {
                XElement party = dealer.Elements("customerParty").FirstOrDefault(p => (string)p.Element("id") == (string)call.Element("arg3"));
                if (party != null)
                {
                    result.Add(new XElement("code", "success"), new XElement(party));
                }
                else
                {
                    result.Add(new XElement("code", "failure"), new XElement("message", "Customer not found."));
                }
            }
            else
            {
                result.Add(new XElement("code", "failure"), new XElement("message", "Unsupported operation " + operation + "."));
            }
            return new XElement(Customer + (operation + "Response"), result);
        }

        private static string NewCustomerNumber(XElement dealer)
        {
            string id = (string)dealer.Attribute("id");
            int next;
            NextCustomerNumber.TryGetValue(id, out next);
            next = next == 0 ? 1001 : next;
            NextCustomerNumber[id] = next + 1;
            return id + "-" + next;
        }

        /// <summary>
        /// read returns a repair order of the dealer's WIP file; update gives one its customer and
        /// vehicle. Either fails for a repair order that is not in the WIP file.
        /// </summary>
        private static XElement AnswerRepairOrder(XElement call)
        {
            string operation = call.Name.LocalName;
            XElement dealer = Dealer((string)call.Element("arg1")?.Element("dealerId") ?? "");
            XElement arg2 = call.Element("arg2");
            string roNumber = operation == "update" ? (string)arg2?.Element("roNumber") : (string)arg2;
            XElement repairOrder = dealer.Elements("serviceRepairOrder").FirstOrDefault(ro => (string)ro.Element("roNumber") == roNumber);
            XElement result = new XElement("return");
            if (!Authenticated(call))
            {
                result.Add(new XElement("code", "failure"), new XElement("message", "Not authenticated."));
            }
            else if (operation != "read" && operation != "update")
            {
                result.Add(new XElement("code", "failure"), new XElement("message", "Unsupported operation " + operation + "."));
            }
            else if (repairOrder == null)
            {
                result.Add(new XElement("code", "failure"),
                           new XElement("message", "RO " + roNumber + " is required to be in the WIP file on the DMS."));
            }
            else
            {
                if (operation == "update")
                {
                    repairOrder.Elements("customerParty").Remove();
                    repairOrder.Elements("vehicle").Remove();
                    repairOrder.Element("roNumber").AddAfterSelf(arg2.Element("customerParty"), arg2.Element("vehicle"));
                }
                var answer = new XElement(repairOrder);
                answer.Elements("part").Remove();
                result.Add(new XElement("code", "success"), answer);
            }
            return new XElement(RepairOrder + (operation + "Response"), result);
        }

        /// <summary>
        /// The extracts are form posts with Basic authentication: Cust_Veh finds the dealer's
        /// customers by number (CUSTNO), telephone number (PHONE) or start of name (LIKE), each with
        /// the vehicles of its repair orders; RoDetail_ByRo gives a repair order with its parts.
        /// </summary>
        private static void HandleExtract(HttpListenerContext context)
        {
            NameValueCollection form;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.ASCII))
            {
                form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            }
            Console.WriteLine("extract " + form["queryId"]);
            string[] credential = Encoding.ASCII.GetString(Convert.FromBase64String(
                (context.Request.Headers["Authorization"] ?? "Basic ").Substring("Basic ".Length))).Split(new[] { ':' }, 2);
            // Any non-empty user name and password in the Basic header are accepted, because they
            // are not checked against an account as the real extract service checks them.
            if (credential.Length < 2 || credential[0] == "" || credential[1] == "")
            {
                context.Response.StatusCode = 401;
                context.Response.Close();
                return;
            }

            XElement dealer = Dealer(form["dealerId"] ?? "");
            XNamespace ns;
            var records = new List<XElement>();
            if (form["queryId"] == "Cust_Veh")
            {
                ns = VehicleSearch;
                string type = form["qparamType"], value = form["qparamValue"] ?? "";
                foreach (XElement party in dealer.Elements("customerParty").Where(p =>
                    type == "CUSTNO" ? (string)p.Element("id") == value
                    : type == "PHONE" ? p.Element("contactInfo")?.Elements().Any(e => e.Name != "email" && Digits(e.Value) == Digits(value)) == true
                    : type == "LIKE" && value != "" && ((string)p.Element("name1")?.Element("fullName") ?? "").StartsWith(value, StringComparison.OrdinalIgnoreCase)))
                {
                    records.Add(CustomerVehicleRecord(dealer, party));
                }
            }
            else if (form["queryId"] == "RoDetail_ByRo")
            {
                ns = RepairOrderDetail;
                XElement repairOrder = dealer.Elements("serviceRepairOrder").FirstOrDefault(ro => (string)ro.Element("roNumber") == form["qparamRONum"]);
                if (repairOrder != null)
                {
                    records.Add(RepairOrderDetailRecord(repairOrder));
                }
            }
            else
            {
                context.Response.StatusCode = 400;
                context.Response.Close();
                return;
            }

            var root = ns == VehicleSearch ? new XElement(ns + "W2kCustomerVehicleID") : new XElement(ns + "RepairOrderDetail");
            foreach (XElement record in records)
            {
                // Each record is named as the root; its fields take the extract's namespace.
                foreach (XElement e in record.DescendantsAndSelf())
                {
                    e.Name = ns + e.Name.LocalName;
                }
                root.Add(record);
            }
            if (records.Count == 0)
            {
                root.Add(new XElement(ns + "ErrorCode", "-100"), new XElement(ns + "ErrorMessage", "No records found."));
            }
            Write(context, 200, new XDocument(new XDeclaration("1.0", "utf-8", null), root));
        }

        private static string Digits(string text)
        {
            return new string(text.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Per-vehicle fields are vectors of V elements with a 1-based Idx.
        /// </summary>
        private static XElement Vector(string name, IEnumerable<string> values)
        {
            return new XElement(name, values.Select((v, i) => new XElement("V", new XAttribute("Idx", i + 1), v)));
        }

        private static XElement CustomerVehicleRecord(XElement dealer, XElement party)
        {
            string number = (string)party.Element("id");
            List<XElement> vehicles = dealer.Elements("serviceRepairOrder")
                .Where(ro => (string)ro.Element("customerParty")?.Element("partyID")?.Element("id") == number)
                .Select(ro => ro.Element("vehicle")).Where(v => v != null)
                .GroupBy(v => (string)v.Element("vehicleID")).Select(g => g.First()).ToList();
            XElement address = party.Element("address");
            List<XElement> contacts = party.Element("contactInfo")?.Elements().ToList() ?? new List<XElement>();
            List<XElement> phones = contacts.Where(e => e.Name != "email").ToList();
            List<XElement> emails = contacts.Where(e => e.Name == "email").ToList();
            return new XElement("W2kCustomerVehicleID",
                new XElement("Address", (string)address?.Elements("addressLine").FirstOrDefault() ?? ""),
                new XElement("Address2", (string)address?.Elements("addressLine").Skip(1).FirstOrDefault() ?? ""),
                new XElement("City", (string)address?.Element("city") ?? ""),
                new XElement("CustNo", number),
                new XElement("Name1", (string)party.Element("name1")?.Element("fullName") ?? ""),
                Vector("EmailAddress", emails.Select(e => e.Value)),
                Vector("EmailDesc", emails.Select(e => (string)e.Attribute("desc") ?? "")),
                Vector("PhoneDesc", phones.Select(PhoneDesc)),
                Vector("PhoneNumber", phones.Select(e => e.Value)),
                // Only a customer with a repair order at the dealer counts as a service customer.
                new XElement("ServiceCustomer", vehicles.Count > 0 ? "1" : "0"),
                new XElement("State", (string)address?.Element("stateOrProvince") ?? ""),
                Vector("VehicleList", vehicles.Select(v => (string)v.Element("vehicleID"))),
                Vector("VIN", vehicles.Select(v => (string)v.Element("vin"))),
                new XElement("Zip", (string)address?.Element("postalCode") ?? ""));
        }

        /// <summary>
        /// The extract's name for the kind of a customer's telephone or fax number.
        /// </summary>
        private static string PhoneDesc(XElement number)
        {
            string desc = (string)number.Attribute("desc");
            if (number.Name == "mainTelephoneNumber")
            {
                return "MainPhone";
            }
            if (desc == null)
            {
                return "";
            }
            return number.Name == "fax" ? desc + "FAX" : desc == "Home" || desc == "Work" ? desc + "Phone" : desc;
        }

        private static XElement RepairOrderDetailRecord(XElement repairOrder)
        {
            List<XElement> parts = repairOrder.Elements("part").ToList();
            return new XElement("RepairOrderDetail",
                new XElement("RONumber", (string)repairOrder.Element("roNumber")),
                Vector("prtLineCode", parts.Select(p => (string)p.Attribute("lineCode"))),
                Vector("prtPartNo", parts.Select(p => (string)p.Attribute("partNo"))),
                Vector("prtDesc", parts.Select(p => (string)p.Attribute("desc"))),
                Vector("prtQtyOrdered", parts.Select(p => (string)p.Attribute("qtyOrdered"))),
                Vector("prtQtyFilled", parts.Select(p => (string)p.Attribute("qtyFilled"))),
                Vector("prtSale", parts.Select(p => (string)p.Attribute("sale"))),
                Vector("prtCost", parts.Select(p => (string)p.Attribute("cost"))),
                new XElement("CustNo", (string)repairOrder.Element("customerParty")?.Element("partyID")?.Element("id")),
                new XElement("VehID", (string)repairOrder.Element("vehicle")?.Element("vehicleID")),
                new XElement("VIN", (string)repairOrder.Element("vehicle")?.Element("vin")));
        }

        private static XElement AnswerProcurement(XElement call, XElement header)
        {
            string operation = call.Name.LocalName;
            var response = new XElement(Ws + operation.Replace("Request", "Response"));
            // Quote and new purchase order calls carry a WS-Security user name and password, and
            // the request's user must be that user name; the retry and data validation calls go
            // without the header.
            XElement token = header?.Element(Wsse + "Security")?.Element(Wsse + "UsernameToken");
            string user = (string)token?.Element(Wsse + "Username");
            string password = (string)token?.Element(Wsse + "Password");
            string userId = (string)call.Element(Ws + "userId");
            bool secured = operation != "PORetryRequest" && operation != "endUserDataProcessingDetailsRequest";
            // The password only has to be non-empty: its text is never compared and a digest
            // password is not checked, whereas a WS-Security service validates the UsernameToken.
            if (string.IsNullOrEmpty(userId) || (secured && (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password) || user != userId)))
            {
                return Failure(response, "Not authenticated.");
            }

            XElement quote;
            XElement purchaseOrder;
            switch (operation)
            {
                case "NewQuoteRequest":
                    quote = call.Element(QuoteNs + "Quote");
                    if (quote == null || !quote.Descendants(QuoteNs + "lineItem").Any())
                    {
                        return Failure(response, "A quote needs part lines.");
                    }
                    quote = new XElement(quote);
                    quote.Elements(QuoteNs + "documentStatus").Remove();
                    quote.AddFirst(new XElement(QuoteNs + "quoteId", NextQuoteId++));
                    quote.Elements().Last(e => new[] { "quoteId", "quoteExternalId", "claimNumber", "repairOrderNumber" }.Contains(e.Name.LocalName))
                         .AddAfterSelf(new XElement(QuoteNs + "documentStatus", "Requested"));
                    Quotes[(long)quote.Element(QuoteNs + "quoteId")] = quote;
                    response.Add(new XElement(Ws + "responseType", "SUCCESS"), QuoteIdentifier(quote));
                    return response;

                case "QuoteStatusRequest":
                case "SearchQuoteRequest":
                    long quoteId = (long)call.Element(QuoteNs + "QuoteIdentifier").Element(QuoteNs + "quoteId");
                    if (!Quotes.TryGetValue(quoteId, out quote))
                    {
                        return Failure(response, "No quote " + quoteId + ".");
                    }
                    response.Add(new XElement(Ws + "responseType", "SUCCESS"));
                    if (operation == "SearchQuoteRequest")
                    {
                        // The original request is left out only when asked; no supplier has
                        // responded to a quote here.
                        if ((string)call.Element(Ws + "includeOriginalQuoteRequest") != "false")
                        {
                            response.Add(new XElement(quote));
                        }
                        return response;
                    }
                    bool accepted = (string)quote.Element(QuoteNs + "documentStatus") == "Accepted";
                    response.Add(QuoteIdentifier(quote),
                                 new XElement(Ws + "quoteProcessingStatus",
                                     new XElement(QuoteNs + "overallStatus", accepted ? "Completed" : "Processing")));
                    return response;

                case "NewPORequest":
                    purchaseOrder = call.Element(PoNs + "PurchaseOrder");
                    if (purchaseOrder == null || !purchaseOrder.Descendants(PoNs + "lineItem").Any())
                    {
                        return Failure(response, "A purchase order needs line items.");
                    }
                    // A purchase order placed on a quote accepts that quote.
                    XElement onQuote = purchaseOrder.Element(PoNs + "quoteId");
                    if (onQuote != null)
                    {
                        if (!Quotes.TryGetValue((long)onQuote, out quote))
                        {
                            return Failure(response, "No quote " + (long)onQuote + ".");
                        }
                        quote.Element(QuoteNs + "documentStatus").Value = "Accepted";
                    }
                    purchaseOrder = new XElement(purchaseOrder);
                    purchaseOrder.AddFirst(new XElement(PoNs + "purchaseOrderId", NextPurchaseOrderId++));
                    PurchaseOrders[(long)purchaseOrder.Element(PoNs + "purchaseOrderId")] = purchaseOrder;
                    response.Add(new XElement(Ws + "responseType", "SUCCESS"), PurchaseOrderIdentifier(purchaseOrder));
                    return response;

                case "PORetryRequest":
                    long purchaseOrderId = (long)call.Element(PoNs + "PurchaseOrderIdentifier").Element(PoNs + "purchaseOrderId");
                    if (!PurchaseOrders.TryGetValue(purchaseOrderId, out purchaseOrder))
                    {
                        return Failure(response, "No purchase order " + purchaseOrderId + ".");
                    }
                    response.Add(new XElement(Ws + "responseType", "SUCCESS"), PurchaseOrderIdentifier(purchaseOrder));
                    return response;

                case "endUserDataProcessingDetailsRequest":
                    // The validation result is taken for a quote or purchase order this service
                    // knows.
                    long procurementId = (long)call.Element(Ws + "procurementId");
                    string type = (string)call.Element(Ws + "procurementObjectType");
                    bool known = type == "Quote" ? Quotes.ContainsKey(procurementId)
                                 : type == "PurchaseOrder" && PurchaseOrders.ContainsKey(procurementId);
                    if (!known)
                    {
                        return Failure(response, "No " + type + " " + procurementId + ".");
                    }
                    response.Add(new XElement(Ws + "responseType", "SUCCESS"));
                    return response;

                default:
                    return Failure(response, "Unsupported operation " + operation + ".");
            }
        }

        private static XElement Failure(XElement response, string message)
        {
            response.Add(new XElement(Ws + "responseType", "FAILURE"), new XElement(Ws + "message", message));
            return response;
        }

        private static XElement QuoteIdentifier(XElement quote)
        {
            return new XElement(QuoteNs + "QuoteIdentifier",
                quote.Elements().Where(e => new[] { "quoteId", "repairOrderNumber", "claimNumber", "documentName", "documentStatus" }.Contains(e.Name.LocalName))
                     .OrderBy(e => Array.IndexOf(new[] { "quoteId", "repairOrderNumber", "claimNumber", "documentName", "documentStatus" }, e.Name.LocalName))
                     .Select(e => new XElement(e)));
        }

        private static XElement PurchaseOrderIdentifier(XElement purchaseOrder)
        {
            return new XElement(PoNs + "PurchaseOrderIdentifier",
                new XElement(PoNs + "purchaseOrderId", (long)purchaseOrder.Element(PoNs + "purchaseOrderId")),
                new XElement(PoNs + "repairOrderNumber", (string)purchaseOrder.Element(PoNs + "repairOrderNumber")),
                new XElement(PoNs + "documentName", (string)purchaseOrder.Element(PoNs + "documentName")),
                new XElement(PoNs + "documentStatus", "Submitted"),
                new XElement(PoNs + "poExternalId", (string)purchaseOrder.Element(PoNs + "poExternalId")));
        }

        private static XDocument Envelope(XElement body)
        {
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body)));
        }

        private static void Write(HttpListenerContext context, int status, XDocument document)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(document.Declaration + document.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }
    }
}
