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

            string broken = xml.Replace("<QuoteIdentifier ", "<QuoteId ").Replace("</QuoteIdentifier>", "</QuoteId>");
            var error = Assert.Throws<FENSALIXException>(() => ProcurementXmlValidationManager.Instance.Validate(broken));
            Assert.Contains("QuoteId", error.Message);

            // Values and content the request types cannot write are refused too.
            error = Assert.Throws<FENSALIXException>(() => ProcurementXmlValidationManager.Instance.Validate(xml.Replace(">DEBUG<", ">LOUD<")));
            Assert.Contains("LOUD", error.Message);
            string junk = new ProcurementXmlSerializer<NewQuoteRequest>().Serialize(new NewQuoteRequest()).Replace("</ws:NewQuoteRequest>", "<junk xmlns=\"urn:junk\" /></ws:NewQuoteRequest>");
            error = Assert.Throws<FENSALIXException>(() => ProcurementXmlValidationManager.Instance.Validate(junk));
            Assert.Contains("junk", error.Message);
        }

        private static readonly string ProcurementServiceUrl = TestSettings.ProcurementServiceUrl;

        private static ProcurementServiceAdapter NewAdapter(string userName, string passwordText = "secret")
        {
            var password = new SecureString();
            foreach (char c in passwordText) password.AppendChar(c);
            return new ProcurementServiceAdapter(ProcurementServiceUrl, new UserCredential(userName, password));
        }

        [Fact]
        public void QuoteStatusComesFromTheProcurementService()
        {
            QuoteStatusResponse even = NewAdapter("buyer").GetQuoteStatus(42);
            Assert.Equal(42, even.QuoteIdentifier.quoteId);
            Assert.Equal(QuoteStatus.Responded, even.QuoteIdentifier.documentStatus);
            Assert.Equal(QuoteStatus.Requested, NewAdapter("buyer").GetQuoteStatus(43).QuoteIdentifier.documentStatus);
        }

        [Fact]
        public void FailedQuoteStatusRaisesAnError()
        {
            var error = Assert.Throws<FENSALIXException>(() => NewAdapter("buyer").GetQuoteStatus(0));
            Assert.Contains("FAILURE", error.Message);
        }
    }
}
