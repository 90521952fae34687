/*
 * Shapes one page of the Yelp review feed: a list of reviews, each with its rating, date text,
 * comment and user, plus the page's paging numbers. The classes are plain data with no checks, so
 * a page read without a field leaves that int at 0 and that object null.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Data.Responses
{
    /// <summary>
    /// A page of the Yelp review feed, as the Yelp scraper reads it.
    /// </summary>
    public class YelpReviewResponse
    {
        public List<YelpReview> Reviews { get; set; }

        public YelpPagination Pagination { get; set; }
    }

    public class YelpReview
    {
        public int Rating { get; set; }

        public string LocalizedDate { get; set; }

        public YelpComment Comment { get; set; }

        public YelpUser User { get; set; }
    }

    public class YelpComment
    {
        public string Text { get; set; }
    }

    public class YelpUser
    {
        public string AltText { get; set; }

        public string DisplayLocation { get; set; }
    }

    public class YelpPagination
    {
        /// <summary>
        /// The paging values are stored as read and are not checked against each other or against
        /// the number of Reviews.
        /// </summary>
        public int StartResult { get; set; }

        public int ResultsPerPage { get; set; }

        public int TotalResults { get; set; }
    }
}
