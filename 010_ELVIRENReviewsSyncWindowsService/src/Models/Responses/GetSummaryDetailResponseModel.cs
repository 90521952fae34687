/*
 * Holds one review row from the details route. Some names differ from LocalReviewModel (Address,
 * ReviewUserID and Zip, against StoreAddress, UserID and StoreZip), so the fields must be matched
 * by hand and not by name.
 */
using System;

namespace ELVIREN.ReviewsSync.WindowsService.Models.Responses
{
    public class GetSummaryDetailResponseModel
    {
        public int Row { get; set; }
        public string LocationID { get; set; }
        public string SurveyFrom { get; set; }
        public string StoreName { get; set; }
        public string Address { get; set; }
        public string StoreCity { get; set; }
        public string StoreState { get; set; }
        public int NumberOfReviews { get; set; }
        public int NewIndex { get; set; }
        public DateTime Date { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Notes { get; set; }
        public int Stars { get; set; }
        public int AccountId { get; set; }
        public string ReviewUserID { get; set; }
        public string Zip { get; set; }
    }
}
