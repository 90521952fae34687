/*
 * Pulls an account's reviews from its Yelp business page and syncs each new one to the remote
 * client, keeping a local record of what was sent. Export looks up the account's page URL and
 * requires at least one row of Yelp scrape parameters, logging an error and stopping if either is
 * missing. It then hands the URL to CheckYelp. CheckYelp walks the lazily produced sequence from
 * ParseYelpReview, which loads the page, extracts a business id and pages through the review feed
 * newest first. Progress goes through the callback given at construction.
 */
using System;
using System.Text.RegularExpressions;
using ELVIREN.MeldaZa.Data;
using System.Net;
using Newtonsoft.Json;
using System.Linq;
using RestSharp;
using Serilog;
using System.Collections.Generic;
using ELVIREN.MeldaZa.Data.Exporters;
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Responses;
using AlriVan.Models;
using RestSharp.Serializers.NewtonsoftJson;

namespace AlriVan.SocialMediaScrapers
{
    class YelpScraper : IReviewsExporter
    {
        private readonly ISocialMediaExportHelper _common;

        /// <summary>
        /// Receives a message and a number: 30 before parsing starts, 60 for each review checked.
        /// </summary>
        System.Action<string, int> ShowProgress { get; }

        public YelpScraper(ISocialMediaExportHelper common, Action<string, int> showProgress)
        {
            _common = common;
            ShowProgress = showProgress;
        }

        public void Export(int accountId)
        {
            Log.Debug("Yelp scrap started. {0}", accountId);

            try
            {
                // Only the first returned row's Url is used.
                var Urldata = _common.GetScrapUrlBasedOnAccountId(accountId, ELVIREN.MeldaZa.Core.ScrapType.Yelp.ToString());
                if (Urldata.Rows.Count == 0)
                {
                    _common.InsertScrapErrorLogs("YelpScraping : No Yelp Url Getting for " + accountId + " AccountID");
                    Log.Debug("YelpScraping : No Yelp Url Getting for {0} AccountID", accountId);
                    return;
                }

                var ScrapeURLParameters = _common.Get_ScrapeURLParameters("Yelp");
                if (ScrapeURLParameters.Rows.Count == 0)
                {
                    _common.InsertScrapErrorLogs("YelpScraping : No scrape parameters found for Yelp");
                    Log.Debug("YelpScraping : No scrape parameters found for Yelp");
                    return;
                }

                ShowProgress.Invoke("Checking Yelp...", 30);

                string Url = Urldata.Rows[0]["Url"] != DBNull.Value ? Urldata.Rows[0]["Url"].ToString() : null;

                // A null or empty Url ends the run without an error log, unlike the two checks
                // above.
                if (string.IsNullOrEmpty(Url))
                {

                    Log.Debug("Url is empty");
                    return;
                }
                // CheckYelp catches its own exceptions, so the catch below only sees failures from
                // the lookups and the progress callback.
                CheckYelp(Url, accountId);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed during yelp scraping");
                _common.InsertScrapErrorLogs(ex.Message);
            }

            Log.Debug("Yelp scrap completed");
        }

        private long CheckYelp(string Url, int AccountId)
        {
            try
            {
                // ParseYelpReview is an iterator, so no HTTP request is made until the foreach
                // starts; network and parsing failures surface inside the loop and land in this
                // method's catch.
                var insertRecordRequests = ParseYelpReview(Url, AccountId);

                long totalcount = 0;
                foreach (var insertRecordRequest in insertRecordRequests)
                {
                    // Counts every review seen, duplicates included: 25 reviews with 5 already
                    // stored still gives 25.
                    totalcount++;
                    ShowProgress.Invoke(string.Format("Checking Yelp({0:N0})...", totalcount), 60);

                    if (LocalRecords.Instance.IsYelpRecordExists(insertRecordRequest))
                        continue;

                    // A review is stored locally only when the remote insert reports success, so a
                    // rejected one is tried again on a later run.
                    if (AlriVanClient.Instance.InsertYelpRecord(insertRecordRequest))
                    {
                        LocalRecords.Instance.InsertYelpRecord(insertRecordRequest);
                    }

                    Log.Verbose("{0} th item synced", totalcount);
                }

                return totalcount;

            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to insert yelp record");
                _common.InsertScrapErrorLogs("GetUrlData :" + ex.Message);
                // Returns 0 on failure even if some reviews were already synced before the
                // exception.
                return 0;
            }
        }

        public static IEnumerable<InsertYelpRecordRequest> ParseYelpReview(string url, int accountId)
        {
            // One cookie container is shared by the page load and every feed request, so cookies
            // set by the business page go along with the review feed calls, on the page's host.
            var client = new RestClient(new Uri(url).GetLeftPart(UriPartial.Authority))
            {
                CookieContainer = new CookieContainer()
            }.UseNewtonsoftJson();

            var request = new RestRequest(url);
            var response = client.Get(request);

            // The lazy group stops at the first closing quote, taking the first businessId value
            // found in the page.
            var businessIdMatch = Regex.Match(response.Content, "\"businessId\":\"(.*?)\"");

            if (!businessIdMatch.Success)
            {
                Log.Debug("Business Id not found");
                yield break;
            }

            var start = 0;

            IRestResponse<YelpReviewResponse> reviewReponse;
            do
            {
                // start is the review offset; each page reuses the client, and with it the cookies
                // from the page load.
                request = new RestRequest(string.Format("/biz/{0}/review_feed", businessIdMatch.Groups[1]));
                request.AddQueryParameter("rl", "en");
                request.AddQueryParameter("sort_by", "date_desc");
                request.AddQueryParameter("start", start.ToString());

                reviewReponse = client.Get<YelpReviewResponse>(request);
                // Breaking ends the sequence; reviews already yielded from earlier pages stay with
                // the caller.
                if (!reviewReponse.IsSuccessful)
                {
                    Log.Debug(reviewReponse.ErrorException, "Failed to get yelp review. Content: {0}", reviewReponse.Content);
                    break;
                }

                foreach (var review in reviewReponse.Data.Reviews)
                {
                    var location = review.User.DisplayLocation;
                    var city = location;
                    var state = location;

                    // Split always returns at least one element, so the branch always runs:
                    // "Austin, TX" gives city "Austin" and state "TX", while "Austin" with no
                    // comma gives state "Austin" and an empty city.
                    var parts = location.Split(',');
                    if (parts.Length > 0)
                    {
                        state = parts.Last().Trim();
                        city = string.Join(",", parts.Take(parts.Length - 1)).Trim();
                    }

                    yield return new InsertYelpRecordRequest
                    {
                        AccountID = accountId,
                        City = city,
                        State = state,
                        Comments = review.Comment.Text,
                        Date = review.LocalizedDate,
                        Name = review.User.AltText,
                        Ratingval = review.Rating.ToString(),
                        RequestURL = url,
                        SyncResponse = ""
                    };
                }

                // With StartResult 0, ResultsPerPage 10 and TotalResults 25, offsets go 10, 20,
                // then 30 stops the loop.
                start = reviewReponse.Data.Pagination.ResultsPerPage + reviewReponse.Data.Pagination.StartResult;
            } while (start < reviewReponse.Data.Pagination.TotalResults);
        }
    }
}
