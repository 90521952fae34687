/*
 * Local copy of one review, combining the summary fields (ReviewedBy, Logo, Acnm) with the detail
 * fields. The SQLite store makes one column from each public property, so adding or renaming a
 * property changes the table layout. Comparer treats two items as equal when their IDs match and
 * ignores every other field, which suits Distinct, Except or HashSet work keyed on the server row.
 */
using System;
using System.Collections.Generic;

namespace ELVIREN.ReviewsSync.WindowsService.Models
{
    /// <summary>
    /// A review as kept in the local store; ID is the server's Row value.
    /// </summary>
    public class LocalReviewModel
    {
        /// <summary>
        /// Reviews are the same when their IDs are.
        /// </summary>
        public static IEqualityComparer<LocalReviewModel> Comparer { get; } = new IdComparer();

        /// <summary>
        /// ID is the primary key column of the local table, so two stored reviews never share an
        /// ID.
        /// </summary>
        public int ID { get; set; }
        public string ReviewedBy { get; set; }
        public string Logo { get; set; }
        public string Acnm { get; set; }
        public string LocationID { get; set; }
        public string SurveyFrom { get; set; }
        public string StoreName { get; set; }
        public string StoreAddress { get; set; }
        public string StoreCity { get; set; }
        public string StoreState { get; set; }
        public int NumberOfReviews { get; set; }
        public int Earned { get; set; }
        public int Possible { get; set; }
        public int NewIndex { get; set; }
        public DateTime Date { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Notes { get; set; }
        public int Stars { get; set; }
        public int AccountId { get; set; }
        public string UserID { get; set; }
        public string Title { get; set; }
        public string Keyword { get; set; }
        public string Description { get; set; }
        public string StoreZip { get; set; }

        private class IdComparer : IEqualityComparer<LocalReviewModel>
        {
            public bool Equals(LocalReviewModel x, LocalReviewModel y)
            {
                // Two null items count as equal, while a null item never equals a review, not even
                // one whose ID is 0.
                return x?.ID == y?.ID;
            }

            public int GetHashCode(LocalReviewModel obj)
            {
                return obj.ID;
            }
        }
    }
}
