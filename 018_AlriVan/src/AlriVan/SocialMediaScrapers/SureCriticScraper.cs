/*
 * Reads SureCritic reviews for one account and hands each new one to the remote client and the
 * local record store. Export finds the account's stored URL and passes it to
 * FetchSureCriticReviews, which counts, checks and stores the records yielded by
 * ParseSureCriticReview. The parser requests the URL's ".js" form, whose reply is script text that
 * fills page elements with escaped HTML; GetText pulls that HTML out for each part of the page. It
 * then follows the next-page link found in the pagination part until there is none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using HtmlAgilityPack;
using AlriVan.Models;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Exporters;
using ELVIREN.MeldaZa.Data.Requests;
using RestSharp;
using Serilog;

namespace AlriVan.SocialMediaScrapers
{
    internal class SureCriticScraper : IReviewsExporter
    {
        private readonly ISocialMediaExportHelper _common;
        
        private Action<string, int> ShowProgress { get; }

        public SureCriticScraper(ISocialMediaExportHelper common, Action<string, int> showProgress)
        {
            _common = common;
            ShowProgress = showProgress;
        }

        /// <summary>
        /// Only the first URL row is used; with no row an error naming the account is logged. No
        /// exception is caught here, but the fetch step catches its own.
        /// </summary>
        public void Export(int AccountID)
        {
            Log.Debug("Sure critic review scrape started");

            var dtScrapUrl = _common.GetScrapUrlBasedOnAccountId(AccountID, ScrapType.SureCritic.ToString());
            if (dtScrapUrl.Rows.Count > 0)
            {
                ShowProgress("Checking SureCritic...", 30);
                var Url = dtScrapUrl.Rows[0]["Url"] == DBNull.Value ? null : dtScrapUrl.Rows[0]["Url"].ToString();
                if (string.IsNullOrEmpty(Url))
                { Log.Warning("Url is empty"); return; }

                FetchSureCriticReviews(Url, AccountID);
            }
            else
            {
                _common.InsertScrapErrorLogs("SureCriticReviewScraping : No SureCriticReviewScraping Url Getting for " + AccountID.ToString() + " AccountID");
            }
        }

        /// <summary>
        /// The count goes up for every review parsed, also ones already stored. A review is stored
        /// locally only after the remote insert returns true. Parsing is lazy, so request and parse
        /// errors surface inside this loop; they are logged and 0 is returned.
        /// </summary>
        private long FetchSureCriticReviews(string Url, int AccountID)
        {
            try
            {
                int records = 0;
                var reviews = ParseSureCriticReview(Url, AccountID);

                foreach (var review in reviews)
                {
                    records++;
                    if (!LocalRecords.Instance.IsSureCriticRecordExists(review))
                    {
                        if (AlriVanClient.Instance.InsertSureCriticRecord(review))
                            LocalRecords.Instance.InsertSureCriticRecord(review);
                        
                        Log.Verbose("{0} th item synced", records);
                    }
                }
                return records;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to insert sure critic records");
                _common.InsertScrapErrorLogs("FetchSureCriticReviews :" + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Iterator: the first request is sent only when enumeration starts, and each later page is
        /// requested after the records of the one before have been consumed.
        /// </summary>
        private static IEnumerable<InsertSureCriticRecordRequest> ParseSureCriticReview(string url, int accountId)
        {
            var baseUri = new Uri(url).GetLeftPart(UriPartial.Authority);
            // The ".js" suffix, empty query values and X-Requested-With header ask for the script
            // reply in place of a full page.
            var request = new RestRequest(url.Trim() + ".js");
            request.AddQueryParameter("department_id", "");
            request.AddQueryParameter("search", "");
            request.AddQueryParameter("sort", "");
            request.AddHeader("X-Requested-With", "XMLHttpRequest");

                var client = GetClient(baseUri);
                var response = client.Get(request);

            var doc = new HtmlDocument();
            // Captures the string given to the brand title's .html(...) call, stopping at the
            // first "); after it.
            var brandReviews = GetText(response.Content, "\\('#brp-reviews-title'\\)\\.html\\(\\\"(.*?)\\\"\\);");
            doc.LoadHtml(brandReviews);

            var brandText = doc.DocumentNode.SelectSingleNode(@"//div[1]")?.InnerText;
            var starText = doc.DocumentNode.SelectSingleNode(@"//div[2]/div[1]")?.InnerText;
            var ratings = doc.DocumentNode.SelectSingleNode(@"//div[2]/div[2]")?.InnerText;
            // Keeps digits only, e.g. "(1,234 ratings)" gives "1234"; a missing node gives an
            // empty string.
            var ratingsValue = new string(ratings?.Where(x => char.IsDigit(x)).ToArray());

                while (true)
                {
                var reviewContainer = GetText(response.Content, "\\('\\.reviews-container'\\)\\.html\\(\\\"(.*?)\\\"\\);");
                doc.LoadHtml(reviewContainer);

                var reviews = doc.DocumentNode.SelectNodes(@"//div[contains(@class, 'review-row')]");
                foreach (var review in reviews)
                {
                    var name = review.SelectSingleNode(@".//div[contains(@class, 'reviewer')]/span")?.InnerText;
                    // With no location "NA/NA" is used; text without a comma gives the same value
                    // for city and state, e.g. "Austin, TX" gives "Austin" and "TX", "NA/NA" gives
                    // "NA/NA" for both.
                    var nameText = review.SelectSingleNode(@".//div[contains(@class, 'reviewer-location')]")?.InnerText ?? "NA/NA";
                    var nameSplit = nameText.Split(',');
                    var city = nameSplit.First().Trim();
                    var state = nameSplit.Last().Trim();
                    var date = review.SelectSingleNode(@".//div[contains(@class, 'review-date')]")?.InnerText;
                    var title = review.SelectSingleNode(@".//div[contains(@class, 'review-title')]/span")?.InnerText;
                    var comments = review.SelectSingleNode(@".//div[contains(@class, 'row')]/span")?.InnerText;
                    // The image title is read as numbers, e.g. "4.5/5" gives "4.5" and "5"; a
                    // missing image falls back to "0/0", so the rating becomes "0".
                    var value = Regex.Matches(review.SelectSingleNode(@".//div[contains(@class, 'star-rating-lg')]/span/img")?.GetAttributeValue("title", "0/0") ?? "0/0", @"[0-9.]+");
                    var ratingText = value.Count > 0 ? value[0].Value : "0";
                    var scaleText = value.Count > 1 ? value[1].Value : "0";

                    yield return new InsertSureCriticRecordRequest
                    {
                        AccountID = accountId,
                        Comments = comments,
                        City = city,
                        Ratingval = ratingText,
                        State = state,
                        Date = date,
                        Name = name,
                        RequestURL = url,
                        SyncResponse = string.Empty
                    };
                }

                var pageInfoText = GetText(response.Content, @"\('#reviews-pagination'\)\.html\(\\\""(.*?)\\\""\);");
                doc.LoadHtml(pageInfoText);

                var pageInfo = doc.DocumentNode.SelectSingleNode(@"//div[contains(@class, 'pageInfo')]")?.InnerText;
                Log.Debug(HttpUtility.HtmlDecode(pageInfo ?? "Page Info: NA"));

                var nextPageNode = doc.DocumentNode.SelectSingleNode(@"//a[contains(@class, 'next_page')]");
                if (nextPageNode == null)
                    break;

                // An absent href gives an empty string, which ends the loop below.
                var nextPageUrl = nextPageNode.GetAttributeValue("href", string.Empty);
                // HtmlDecode turns &amp; in the link back into &, so the query is kept whole.
                nextPageUrl = HttpUtility.HtmlDecode(nextPageUrl);

                if (string.IsNullOrEmpty(nextPageUrl))
                    break;

                // The next page uses the link as given, without the ".js" suffix or the empty
                // query values of the first request.
                request = new RestRequest(nextPageUrl);
                request.AddHeader("X-Requested-With", "XMLHttpRequest");
                response = client.Get(request);
            }
        }

        /// <summary>
        /// Returns the first capture group of the pattern with escapes such as \" and \n turned
        /// back into characters, e.g. '&lt;div class=\"x\"&gt;' gives '&lt;div class="x"&gt;'; with
        /// no match it returns "".
        /// </summary>
        private static string GetText(string fullText, string selection)
        {
            var value = Regex.Match(fullText, selection);
            if (!value.Success || value.Groups.Count < 2)
                return string.Empty;

            return Regex.Unescape(value.Groups[1].Value);
        }

        #region SureCritic

        /// <summary>
        /// Builds a client for the site's scheme and host that sends through the configured proxy.
        /// </summary>
        private static IRestClient GetClient(string baseUrl)
        {
            WebProxy proxy = null;
            NetworkCredential credential = null;
            Common.GetProxySetting(ref proxy, ref credential);

            return new RestClient(baseUrl) { Proxy = proxy };
        }

        /// <summary>
        /// Blocking GET through the configured proxy that returns the whole body as text; a failed
        /// request throws to the caller.
        /// </summary>
        private static string DownloadStringUsingProxy(string url)
        {
            string output = string.Empty;
            
             WebProxy proxy = null;
             NetworkCredential credential = null;
             Common.GetProxySetting(ref proxy, ref credential);

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "GET";
            webRequest.Accept = "*/*";

            webRequest.Proxy = proxy;
            webRequest.Proxy.Credentials = credential;

            // Get the response.
            using (WebResponse response = webRequest.GetResponse())
            {
                // Get the stream containing content returned by the server.
                using (Stream stream = response.GetResponseStream())
                {
                    // ASCII decoding replaces each non-ASCII byte with '?'.
                    using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.ASCII))
                    {
                        output = reader.ReadToEnd();
                    }
                }
            }

            return output;
        }
        #endregion
    }
}
