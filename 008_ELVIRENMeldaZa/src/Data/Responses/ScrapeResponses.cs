namespace ELVIREN.MeldaZa.Data.Responses
{
    /// <summary>
    /// The "memberInfo" part of a member search answer of the membership API.
    /// </summary>
    public class MemberInfoResponse
    {
        public string MembershipId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    /// <summary>
    /// The "membership" part of a member search answer of the membership API.
    /// </summary>
    public class MembershipResponse
    {
        public string MembershipId { get; set; }
        public string ExpirationDate { get; set; }
    }

    /// <summary>
    /// A scraped portal order of a shop (/api/jetcomdatatransfer/GetRSPScrapDataByBigId).
    /// </summary>
    public class RSPScrapDataResponse
    {
        public string BigId { get; set; }
        public string UserId { get; set; }
        public string MemberNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    /// <summary>
    /// A shop's scrape settings (/api/jetcomdatatransfer/GetScrapeDetailSettings).
    /// </summary>
    public class ScrapeDetailSettingsResponse
    {
        public string BigId { get; set; }
        public int Sensitivity { get; set; }
    }
}
