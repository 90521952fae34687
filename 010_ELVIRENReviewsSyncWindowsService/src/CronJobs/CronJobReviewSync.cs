/*
 * Mirrors the configured account's remote reviews into the local SQLite store on each scheduled
 * run. DoWork reads one summary record, then pages through detail rows from page 1 until a page
 * comes back empty. It turns each row into a LocalReviewModel that carries the summary's reviewer,
 * logo and Acnm. Rows the local list lacks, judged by LocalReviewModel.Comparer, are inserted page
 * by page. Once paging ends, local reviews found on no server page are deleted by ID.
 */
using ELVIREN.ReviewsSync.WindowsService.DatabaseAccess;
using ELVIREN.ReviewsSync.WindowsService.Models;
using ELVIREN.ReviewsSync.WindowsService.Models.Requests;
using ELVIREN.ReviewsSync.WindowsService.Models.Responses;
using Newtonsoft.Json;
using Serilog;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace ELVIREN.ReviewsSync.WindowsService.CronJobs
{
    public class CronJobReviewSync : CronJobBase
    {
        private readonly IDatabaseAccess _local;
        private readonly ServiceDataAccess _server;

        public CronJobReviewSync()
            : this(GetCronExpression())
        {
        }

        public CronJobReviewSync(string cronExpression)
            : base(cronExpression)
        {
            _local = new SQLiteDatabaseAccess();
            _server = new ServiceDataAccess();
        }

        private static string GetCronExpression()
        {
            return Settings.Instance.Expression;
        }

        public override void BeforeWork()
        {
            _local.EnsureTablesCreated();
        }

        public override void DoWork()
        {
            Log.Debug("Using settings: {0}", JsonConvert.SerializeObject(Settings.Instance));

            // With no account ID the run ends before any server call, so nothing is inserted or
            // removed.
            if (string.IsNullOrEmpty(Settings.Instance.AccountID))
            {
                Log.Debug("No account id found. Skipping");
                return;
            }

            var request = GetSummaryRequestModelFromConfig();
            // Only the first summary entry is used, and its ReviewedBy, Logo and Acnm are copied
            // onto every review built below.
            var summary = _server.GetSummary(request).FirstOrDefault();

            // Called again here so the tables exist before GetReviews even when DoWork runs
            // without BeforeWork.
            _local.EnsureTablesCreated();

            // Kept as a list because it grows as inserts happen and is compared against on every
            // page.
            var localReviews = _local.GetReviews().ToList();
            var serverReviews = new List<LocalReviewModel>();
            var pageNumber = 1;
            var insertedCount = 0;

            Log.Debug("{0:N0} local reviews found", localReviews.Count);
            while (true)
            {
                Log.Debug("Getting reviews. Page {0}", pageNumber);
                var detailsRequest = GetSummaryDetailModelFromConfig();
                // Post-increment sends the current page and readies the next: the first pass asks
                // for page 1, the second for page 2. A fresh request is built on each pass, so
                // only PageNumber varies.
                detailsRequest.PageNumber = pageNumber++;

                var details = _server.GetDetails(detailsRequest);
                // An empty page is the loop's only exit, so every non-empty page counts toward the
                // server set.
                if (details.Count() == 0)
                {
                    Log.Warning("No details found");
                    break;
                }

                var reviews = details.Select(x => new LocalReviewModel
                {
                    ID = x.Row,
                    ReviewedBy = summary.ReviewedBy,
                    Logo = summary.Logo,
                    Acnm = summary.Acnm,
                    LocationID = x.LocationID,
                    SurveyFrom = x.SurveyFrom,
                    StoreName = x.StoreName,
                    StoreAddress = x.Address,
                    StoreCity = x.StoreCity,
                    StoreState = x.StoreState,
                    NumberOfReviews = x.NumberOfReviews,
                    Earned = 4,
                    Possible = 4,
                    NewIndex = x.NewIndex,
                    Date = x.Date,
                    FirstName = x.FirstName,
                    LastName = x.LastName,
                    Notes = x.Notes,
                    Stars = x.Stars,
                    AccountId = x.AccountId,
                    UserID = x.ReviewUserID,
                    Title = null,
                    Keyword = null,
                    Description = null,
                    StoreZip = x.Zip
                }).ToList();
                
                Log.Debug("{0:N0} reviews found", reviews.Count);

                // Except yields the distinct page items that no local review matches under the
                // comparer, so a row repeated within a page is inserted once. Adding them to
                // localReviews keeps later pages from inserting them again.
                var added = reviews.Except(localReviews, LocalReviewModel.Comparer).ToList();
                if (added.Count > 0)
                {
                    insertedCount = _local.InsertReviews(added);
                    localReviews.AddRange(added);
                }
                Log.Debug("{0:N0} reviews inserted", insertedCount);

                serverReviews.AddRange(reviews);
            }

            // The counter is reused to report how many rows were removed.
            insertedCount = 0;

            // Local rows missing from every server page are deleted. If the very first page is
            // empty, serverReviews stays empty and every local review is removed.
            var removed = localReviews.Except(serverReviews, LocalReviewModel.Comparer).ToList();
            if (removed.Count > 0)
            {
                insertedCount = _local.RemoveReviews(removed.Select(x => x.ID));
                foreach (var item in removed)
                {
                    localReviews.Remove(item);
                }
            }
            Log.Debug("{0:N0} reviews removed. Local: {1:N0}. Server: {2:N0}", insertedCount, localReviews.Count, serverReviews.Count);
        }

        private GetSummaryRequestModel GetSummaryRequestModelFromConfig()
        {
            return new GetSummaryRequestModel
            {
                AccountId = AsInteger(Settings.Instance.AccountID),
                LocationId = ConfigurationManager.AppSettings["SummaryLocationId"],
                SortOrder = AsInteger(ConfigurationManager.AppSettings["SummarySortOrder"], 99),
                PageNumber = 1,
                PageSize = AsInteger(ConfigurationManager.AppSettings["SummaryPageSize"], 20),
                TotalRecords = 1
            };
        }

        private GetSummaryRequestModel GetSummaryDetailModelFromConfig()
        {
            return new GetSummaryRequestModel
            {
                AccountId = AsInteger(Settings.Instance.AccountID),
                SerialNumber = "",
                SortOrder = AsInteger(ConfigurationManager.AppSettings["DetailSortOrder"], 99),
                PageNumber = 1,
                PageSize = AsInteger(Settings.Instance.PageSize, 20),
                TotalRecords = 1,
                Type = ConfigurationManager.AppSettings["DetailType"]
            };
        }

        /// <summary>
        /// Falls back when parsing fails, as for null, empty or non-numeric text: "50" gives 50,
        /// "abc" with defaultValue 20 gives 20, and an unparsable AccountID becomes 0.
        /// </summary>
        private int AsInteger(string value, int defaultValue = 0)
        {
            return int.TryParse(value, out int result)
                ? result : defaultValue;
        }
    }
}
