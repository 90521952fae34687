// Stand-in for the outside SOAP services that FENSALIX.Common.DomainObjects calls: the ADP DMS
// customer save service (pip-customer: getCustomerNumber, insert, read) and the parts procurement
// service (getQuoteStatus). It listens on http://127.0.0.1:<port>/ (default 18734, first
// argument) and answers from the request: customer numbers are handed out per dealer in
// sequence, inserted customers are kept in memory and read back, and a quote's status follows
// from its ID (IDs below 1 are unknown). Calls without credentials are answered with a failure
// result.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace SoapServer
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Customer = "http://www.dmotorworks.com/pip-customer";
        private static readonly XNamespace ProcurementWs = "http://services.partsportal.example/ProcurementServices/ws";
        private static readonly XNamespace QuoteNs = "http://services.partsportal.example/procurement/quote";
        private static readonly XNamespace QuoteFieldNs = "http://services.partsportal.example/procurement/quote";
        private static readonly XNamespace QuoteStatusNs = "http://services.partsportal.example/ProcurementServices/ws";
        private static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        private static readonly Dictionary<string, int> NextCustomerNumber = new Dictionary<string, int>();
        private static readonly Dictionary<string, XElement> Customers = new Dictionary<string, XElement>();

        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "18734";
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("SoapServer listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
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
            else if (call.Name == ProcurementWs + "QuoteStatusRequest")
            {
                answer = AnswerQuoteStatus(call, header);
            }
            else
            {
                Write(context, 500, Envelope(new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"), new XElement("faultstring", "Unknown operation " + call.Name))));
                return;
            }
            Write(context, 200, Envelope(answer));
        }

        private static XElement AnswerCustomer(XElement call)
        {
            string operation = call.Name.LocalName;
            XElement auth = call.Element("arg0");
            string dealer = (string)call.Element("arg1")?.Element("dealerId") ?? "";
            XElement result = new XElement("return");
            if (auth == null || string.IsNullOrEmpty((string)auth.Element("username")) || string.IsNullOrEmpty((string)auth.Element("password")))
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
                string number = NewCustomerNumber(dealer);
                party.AddFirst(new XElement("id", number));
                Customers[dealer + "/" + number] = party;
                result.Add(new XElement("code", "success"), new XElement(party));
            }
            else if (operation == "read")
            {
                XElement party;
                if (Customers.TryGetValue(dealer + "/" + (string)call.Element("arg3"), out party))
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

        private static string NewCustomerNumber(string dealer)
        {
            int next;
            NextCustomerNumber.TryGetValue(dealer, out next);
            next = next == 0 ? 1001 : next;
            NextCustomerNumber[dealer] = next + 1;
            return dealer + "-" + next;
        }

        private static XElement AnswerQuoteStatus(XElement call, XElement header)
        {
            // The caller must send a WS-Security user name and password, and the request's user
            // must be that user name.
            XElement token = header?.Element(Wsse + "Security")?.Element(Wsse + "UsernameToken");
            string user = (string)token?.Element(Wsse + "Username");
            string password = (string)token?.Element(Wsse + "Password");
            string userId = (string)call.Element(ProcurementWs + "userId");
            var response = new XElement(ProcurementWs + "QuoteStatusResponse");
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password) || user != userId)
            {
                response.Add(new XElement(ProcurementWs + "responseType", "FAILURE"),
                             new XElement(ProcurementWs + "message", "Not authenticated."));
                return response;
            }

            long quoteId = (long)call.Element(QuoteNs + "QuoteIdentifier").Element(QuoteFieldNs + "quoteId");
            if (quoteId <= 0)
            {
                response.Add(new XElement(ProcurementWs + "responseType", "FAILURE"),
                             new XElement(ProcurementWs + "message", "No quote " + quoteId + "."));
                return response;
            }
            // Even quote IDs have their supplier responses in; odd ones are still being quoted.
            bool responded = quoteId % 2 == 0;
            response.Add(new XElement(ProcurementWs + "responseType", "SUCCESS"),
                         new XElement(QuoteNs + "QuoteIdentifier",
                             new XElement(QuoteFieldNs + "quoteId", quoteId),
                             new XElement(QuoteFieldNs + "documentStatus", responded ? "Responded" : "Requested")),
                         new XElement(QuoteStatusNs + "quoteProcessingStatus",
                             new XElement(QuoteNs + "overallStatus", responded ? "Completed" : "Processing")));
            return response;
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
