/*
 * Defines the local review store that the sync job reads from and writes to; InsertReviews and
 * RemoveReviews return the counts the job logs.
 */
using ELVIREN.ReviewsSync.WindowsService.Models;
using System.Collections.Generic;

namespace ELVIREN.ReviewsSync.WindowsService.DatabaseAccess
{
    public interface IDatabaseAccess
    {
        void EnsureTablesCreated();

        IEnumerable<LocalReviewModel> GetReviews();

        bool InsertReview(LocalReviewModel review);

        int InsertReviews(IEnumerable<LocalReviewModel> reviews);

        int RemoveReviews(IEnumerable<int> ids);
    }
}
