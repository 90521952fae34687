/*
 * Checks the procurement XML path in two steps. First, requests written by
 * ProcurementXmlSerializer must pass ProcurementXmlValidationManager's schema check, and
 * hand-edited XML must fail it with a FENSALIXException naming the bad part. Then
 * ProcurementServiceAdapter talks to the service at the TestSettings URL: it creates a quote,
 * reads back its stored form and status, places a purchase order on it and retries that order. The
 * quote id from CreateNewQuote ties each later call to the same quote.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security;
using FENSALIX.Common.DomainObjects.PartsProcurement;
using FENSALIX.Framework;
using Xunit;

namespace FENSALIX.Common.DomainObjects.Tests
{
    public class ProcurementTests
    {
        private static string QuoteStatusRequestXml()
        {
            var request = new QuoteStatusRequest
            {
                tracingLevel = TracingLevel.DEBUG,
                userId = "buyer",
                userType = UserType.Buyer,
                QuoteIdentifier = new QuoteIdentifier { quoteId = 42, documentStatus = QuoteStatus.Requested, documentStatusSpecified = true },
            };
            return new ProcurementXmlSerializer<QuoteStatusRequest>().Serialize(request);
        }

        [Fact]
        public void SchemaValidationAcceptsWrittenRequestAndRejectsBrokenOne()
        {
            string xml = QuoteStatusRequestXml();
            ProcurementXmlValidationManager.Instance.Validate(xml);

            // Both the opening and closing tags are renamed, so the XML stays well formed. The
            // refusal therefore comes from the schema, and its message names the unknown element.
            string broken = xml.Replace("<QuoteIdentifier ", "<QuoteId ").Replace("</QuoteIdentifier>", "</QuoteId>");
            var error = Assert.Throws<FENSALIXException>(() => ProcurementXmlValidationManager.Instance.Validate(broken));
            Assert.Contains("QuoteId", error.Message);

            // Values and content the request types cannot write are refused too.
            error = Assert.Throws<FENSALIXException>(() => ProcurementXmlValidationManager.Instance.Validate(xml.Replace(">DEBUG<", ">LOUD<")));
            Assert.Contains("LOUD", error.Message);
            // An element from a foreign namespace added inside the root must also be refused, and
            // the message names it.
            string junk = new ProcurementXmlSerializer<NewQuoteRequest>().Serialize(new NewQuoteRequest()).Replace("</ws:NewQuoteRequest>", "<junk xmlns=\"urn:junk\" /></ws:NewQuoteRequest>");
            error = Assert.Throws<FENSALIXException>(() => ProcurementXmlValidationManager.Instance.Validate(junk));
            Assert.Contains("junk", error.Message);
        }

        private static readonly string ProcurementServiceUrl = TestSettings.ProcurementServiceUrl;

        /// <summary>
        /// Copies the password text one character at a time into a SecureString, which is the form
        /// UserCredential takes.
        /// </summary>
        private static ProcurementServiceAdapter NewAdapter(string userName, string passwordText = "secret")
        {
            var password = new SecureString();
            foreach (char c in passwordText) password.AppendChar(c);
            return new ProcurementServiceAdapter(ProcurementServiceUrl, new UserCredential(userName, password));
        }

        [Fact]
        public void QuoteAndPurchaseOrderGoThroughTheProcurementService()
        {
            ProcurementServiceAdapter adapter = NewAdapter("buyer");
            var repairOrder = new RepairOrder { RepairOrderNumber = "RO-1001", RepairFacilityID = 12, RepairFacility = new RepairFacility { Name = "Main Street Collision" } };
            repairOrder.Vehicle.Vin = "1FTRX18W1XKA12345";
            var vendor = new Vendor { MasterVendorLocationID = 7 };
            var buyer = new WorkerSimple { ID = 7, UserName = "buyer", FirstName = "Jane", LastName = "Doe" };
            var line = new ProcurementPartLineItem { LineNumber = 1, OEMPartNumber = "04711-SDA-A90ZZ", PartDescription = "Bumper cover", QuoteQuantity = 1, ListPrice = 312.40m, NetPrice = 218.68m };

            // The item count takes every selected item, the one without a part number too.
            var unnumbered = new ProcurementPartLineItem { LineNumber = 2, PartDescription = "Clips" };
            long quoteId = adapter.CreateNewQuote(repairOrder, new MasterVendor { ExternalMasterVendorID = "501", Name = "Midway Parts" }, vendor,
                                                  new List<ProcurementPartLineItem> { line, unnumbered }, buyer, new List<int>(), true);
            var stored = adapter.SearchQuote(quoteId).Quote.Single();
            Assert.Equal("RO-1001", stored.repairOrderNumber);
            Assert.Equal(2, stored.itemsOrdered);
            Assert.Equal(QuoteStatus.Requested, adapter.GetQuoteStatus(quoteId).QuoteIdentifier.documentStatus);

            // A purchase order placed on the quote accepts it.
            var purchaseOrder = new PurchaseOrder { ID = 5, Number = 3, Vendor = vendor };
            // The item points at the quote through SIPQuoteID.
            purchaseOrder.Items.Add(new PurchaseOrderItem { UniqueSequenceNumber = 1, PartNumber = line.OEMPartNumber, OrderQuantity = 1, UnitListPrice = 312.40m, UnitCost = 218.68m, SIPQuoteID = quoteId, SIPPartTypeID = 0, CarrierCode = "C1" });
            PurchaseOrderIdentifier placed = adapter.CreateElectronicPurchaseOrder(repairOrder, purchaseOrder, buyer, 501).PurchaseOrderIdentifier;
            Assert.Equal(QuoteStatus.Accepted, adapter.GetQuoteStatus(quoteId).QuoteIdentifier.documentStatus);
            // Retrying an order that was already placed returns the same purchase order id rather
            // than a new one.
            Assert.Equal(placed.purchaseOrderId, adapter.RetryFailedElectronicPurchaseOrder(placed, "buyer").PurchaseOrderIdentifier.purchaseOrderId);
            adapter.SubmitDataValidationToSIP(new EndUserDataValidationDetails { responseType = ResponseType.SUCCESS, procurementId = quoteId, procurementObjectType = ProcurementRequestType.Quote }, "buyer");
        }

        [Fact]
        public void FailedQuoteStatusRaisesAnError()
        {
            // A status request for quote 0, which no CreateNewQuote call in these tests returned,
            // comes back as an exception whose message contains FAILURE.
            var error = Assert.Throws<FENSALIXException>(() => NewAdapter("buyer").GetQuoteStatus(0));
            Assert.Contains("FAILURE", error.Message);
        }
    }
}
