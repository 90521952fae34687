/*
 * Holds one exchange: request ID, request text, response text and a message.
 */
namespace FENSALIX.Adapters.QuickBooks
{
    public class RequestResponse
    {
        public int RequestID { get; set; }
        public string Request { get; set; }
        public string Response { get; set; }
        public string Message { get; set; }
    }
}
