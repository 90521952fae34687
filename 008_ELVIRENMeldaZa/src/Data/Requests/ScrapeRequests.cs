namespace ELVIREN.MeldaZa.Data.Requests
{
    /// <summary>
    /// Body of the web API calls that take only a shop's account id.
    /// </summary>
    public class BasicRequest
    {
        public BasicRequest(string bigId)
        {
            BigId = bigId;
        }

        public string BigId { get; set; }
    }

    /// <summary>
    /// Scraped portal data of a shop sent to /api/jetcomdatatransfer/InsertRSPScrapeDataForUpdate.
    /// </summary>
    public class InsertScrapRequest
    {
        public string BigId { get; set; }
    }

    /// <summary>
    /// A scrape error reported to /api/jetcomdatatransfer/InsertRspScrapErrorLogIntoTable.
    /// </summary>
    public class InsertRSPScrapErrorlogRequest
    {
        public string AccountId { get; set; }
        public string ClassName { get; set; }
        public string MethodName { get; set; }
        public string LineNumber { get; set; }
        public string ErrorType { get; set; }
        public string ErrorMessage { get; set; }
        public string MemberId { get; set; }
    }
}

namespace ELVIREN.MeldaZa.Data.Requests
{
    /// <summary>
    /// A Google review the scraper sends to the web API.
    /// </summary>
    public class InsertGoogleRecordRequest
    {
        public int AccountId { get; set; }
        public string RequestURL { get; set; }
        public string Name { get; set; }
        public string Date { get; set; }
        public string RatingVal { get; set; }
        public string Comments { get; set; }
        public string CommentUrl { get; set; }
    }

    /// <summary>
    /// A Yelp review the scraper sends to the web API.
    /// </summary>
    public class InsertYelpRecordRequest
    {
        public int AccountID { get; set; }
        public string RequestURL { get; set; }
        public string Name { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Date { get; set; }
        public string Ratingval { get; set; }
        public string Comments { get; set; }
        public string SyncResponse { get; set; }
    }

    /// <summary>
    /// A SureCritic review the scraper sends to the web API.
    /// </summary>
    public class InsertSureCriticRecordRequest
    {
        public int AccountID { get; set; }
        public string RequestURL { get; set; }
        public string Name { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Date { get; set; }
        public string Ratingval { get; set; }
        public string Comments { get; set; }
        public string SyncResponse { get; set; }
    }
}
