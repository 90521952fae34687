/*
 * Holds the summary route's account fields: ReviewedBy, Logo and Acnm.
 */
namespace ELVIREN.ReviewsSync.WindowsService.Models.Responses
{
    public class GetSummaryResponseModel
    {
        public string ReviewedBy { get; set; }
        public string Logo { get; set; }
        public string Acnm { get; set; }
    }
}
