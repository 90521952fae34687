namespace ELVIREN.ReviewsSync.WindowsService.Models.Requests
{
    /// <summary>
    /// Body of the review summary and review details requests.
    /// </summary>
    public class GetSummaryRequestModel
    {
        public int AccountId { get; set; }
        public string LocationId { get; set; }
        public int SortOrder { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int TotalRecords { get; set; }
        public string SerialNumber { get; set; }
        public string Type { get; set; }
    }
}
