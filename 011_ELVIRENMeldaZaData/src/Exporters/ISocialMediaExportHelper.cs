/*
 * Declares the data access that scraping needs. Two lookups return DataTable results: the scrape
 * URL for an account and scrape type, and the parameters for a scrape type. The insert methods
 * each take one review's fields for their source, and one more records scrape error messages.
 */
using System.Data;

namespace ELVIREN.MeldaZa.Data.Exporters
{
    public interface ISocialMediaExportHelper
    {
        DataTable GetScrapUrlBasedOnAccountId(int accountId, string scrapType);

        DataTable Get_ScrapeURLParameters(string scrapType);

        void InsertFacebookRecord(string RequestURL, string authorName, string authorRating, string authorText, string dateTime, string pageId, int AccountID, string userReviewLink);

        void InsertGoogleRecords(string Url, string Author, string Date, string StarRating, string Description, int AccountID, string userReviewLink);

        /// <summary>
        /// The Yelp, SureCritic and CarWise inserts take the account ID as a string, while the
        /// Facebook, Google and CarFax inserts take an int.
        /// </summary>
        void InsertYelpRecord(string Url, string Name, string City, string State, string Date, string Comments, string Ratingval, string AccountId);

        void InsertSureCriticRecord(string Url, string Name, string City, string State, string Date, string Comments, string Ratingval, string AccountId);

        void InsertCarWiseRecord(string Url, string Name, string Date, string ReviewComment, string Rating, string AccountId);

        /// <summary>
        /// Here Name comes before Url, unlike the other inserts, so callers must pass arguments in
        /// this order.
        /// </summary>
        void InsertCarFaxRecord(string Name, string Url, string Comments, string Date, string Rating, int AccountID);

        void InsertScrapErrorLogs(string ErrorMessage);
    }
}
