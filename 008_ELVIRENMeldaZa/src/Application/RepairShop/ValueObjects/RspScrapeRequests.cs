namespace ELVIREN.MeldaZa.Application.RepairShop.ValueObjects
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
    /// One scraped portal order sent to /api/jetcomdatatransfer/InsertRSPScrapeData.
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

    /// <summary>
    /// Scraped portal orders of a shop, passed on as the web API returns them.
    /// </summary>
    public class RSPScrapDataResponse
    {
    }

    /// <summary>
    /// Portal field mapping rows (/api/csi/RspFieldMappings), passed on as the web API returns them.
    /// </summary>
    public class RspFieldMappingResponse
    {
    }

    /// <summary>
    /// A shop's scrape settings (/api/jetcomdatatransfer/GetScrapeDetailSettings), passed on as the
    /// web API returns them.
    /// </summary>
    public class ScrapeDetailSettingsResponse
    {
    }
}
