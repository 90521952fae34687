/*
 * Pulls the newest Google reviews for one account and hands each new one to the remote client and
 * the local record store. Export reads the account's stored page URL and a table of named scrape
 * settings, then takes a hex place id out of the URL. It requests the review dialog twenty at a
 * time and follows each next-page token until none is left. Each page is parsed by
 * ParseGoogleRecords, whose records FetchGoogleReviews sends on while keeping a running count
 * across pages. The same settings table steers both the URL cutting and every XPath used on the
 * returned HTML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using AlriVan.Models;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Exporters;
using ELVIREN.MeldaZa.Data.Requests;
using Serilog;

namespace AlriVan.SocialMediaScrapers
{
    internal class GoogleScraper : IReviewsExporter
    {
        private readonly ISocialMediaExportHelper _common;
        
        private Action<string, int> ShowProgress { get; }

        public GoogleScraper(ISocialMediaExportHelper common, Action<string, int> showProgress)
        {
            _common = common;
            ShowProgress = showProgress;
        }

        /// <summary>
        /// Runs one full scrape for the account. Any exception in any step, including one from a
        /// missing setting row, a marker string not found or a failed request, ends the scrape; it
        /// is logged and written to the scrape error log, and reviews already sent stay sent.
        /// </summary>
        public void Export(int accountId)
        {
            Log.Debug("Google scrap started. {0}", accountId);
            try
            {
                WebProxy proxy = null;
                NetworkCredential credential = null;
                // Both start as null and are filled by reference from the shared proxy
                // configuration; the same pair is reused for every page request below.
                Common.GetProxySetting(ref proxy, ref credential);

                // Only the first returned row is used; with no rows the account has no Google
                // source and the run stops after logging.
                var dtScrapUrl = _common.GetScrapUrlBasedOnAccountId(accountId, ScrapType.Google.ToString());
                if (dtScrapUrl.Rows.Count == 0)
                {
                    _common.InsertScrapErrorLogs("GoogleScraping : No scrape parameters found for Google");
                    Log.Debug("0 google records. Skipping google scraping");
                    return;
                }

                ShowProgress("Checking Google...", 30);
                // A database NULL becomes null, so the empty-string check below stops the run for
                // both NULL and "".
                var Url = dtScrapUrl.Rows[0]["Url"] == DBNull.Value ? null : dtScrapUrl.Rows[0]["Url"].ToString(); 
                var dtScrapeParameters = _common.Get_ScrapeURLParameters("Google");
                if (dtScrapeParameters.Rows.Count == 0)
                {
                    _common.InsertScrapErrorLogs(" No "); Log.Debug("No scrap parameter found");
                    return;
                }
                if (string.IsNullOrEmpty(Url))
                { Log.Debug("Url is empty"); return; }

                // Each setting is looked up by its ScrapeParam name; a name missing from the table
                // gives a null row, and indexing it later throws into the catch below.
                DataRow drRowContent1 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "IndexOf").FirstOrDefault();
                DataRow drseperator = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "breakURL").FirstOrDefault();
                DataRow drFirstTabIndex = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "IndexOfResponse").FirstOrDefault();

                DataRow drReviewCount = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "ReviewCount").FirstOrDefault();
                DataRow drOverAllRating = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "OverAllRating").FirstOrDefault();

                // The marker must occur after the first character; if it is absent or at position
                // 0, no request is made and only the completion message is logged.
                if (Url.IndexOf(drRowContent1["ScrapeValue"].ToString()) > 0)
                {
                    // Example with marker "MARK" and breakURL ":0x": a URL ending
                    // "MARK/x:0x5f3,rest" gives "MARK/x:0x5f3,rest", then ":0x5f3,rest", and the
                    // Replace leaves "5f3,rest"; Id becomes "5f3". Replace removes every
                    // occurrence of the separator, and a remainder without a comma makes Substring
                    // throw.
                    string RowContent1 = Url.Substring(Url.IndexOf(drRowContent1["ScrapeValue"].ToString()));
                    RowContent1 = RowContent1.Substring(RowContent1.IndexOf(drseperator["ScrapeValue"].ToString())).Replace(drseperator["ScrapeValue"].ToString(), "");
                    string Id = RowContent1.Substring(0, RowContent1.IndexOf(','));
                    var host = new Uri(Url).GetLeftPart(UriPartial.Authority);
                    // The first page asks for newest-first reviews from index 0, at most 20; later
                    // pages swap start_index for the next-page token.
                    var postUrl = host + "/async/reviewDialog?ei=AK-CWoS-H4f4vATi1ZfgDQ&async=feature_id:0x0%3A0x" + Id + ",review_source:All%20reviews,sort_by:newestFirst,start_index:0,partner_start_index:0,is_owner:false,filter_text:,async_id_prefix:,_pms:s,_fmt:pc,max_num:20";
                    var webRequest = (HttpWebRequest)WebRequest.Create(postUrl);
                    webRequest.Method = "GET";
                    webRequest.Accept = "*/*";
                    webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/65.0.3325.162 Safari/537.36";
                    webRequest.Proxy = proxy;
                    webRequest.Proxy.Credentials = credential;
                    // ASCII decoding turns every non-ASCII byte into '?', so names and text with
                    // accents or other scripts arrive with '?' in place of those characters.
                    using var responseReader = new StreamReader(webRequest.GetResponse().GetResponseStream(), Encoding.ASCII);
                    var webResponse = responseReader.ReadToEnd();

                    HtmlAgilityPack.HtmlDocument doc = new HtmlDocument();
                    // The response is cut to begin at the configured marker before parsing; if the
                    // marker is absent IndexOf gives -1 and Substring throws.
                    int firstTab = webResponse.IndexOf(drFirstTabIndex["ScrapeValue"].ToString());
                    string filteredContent = webResponse.Substring(firstTab);
                    doc.LoadHtml(filteredContent);

                    // Commas are stripped before the first run of digits is taken, e.g. "1,234
                    // reviews" gives "1234".
                    var prodCountHtml = doc.DocumentNode.SelectSingleNode(drReviewCount["ScrapeValue"].ToString()).InnerHtml.Replace(",", "");
                    var NumericRegex = new Regex(@"\d+");
                    var prodCountSearch = NumericRegex.Match(prodCountHtml).Value;

                    var prodOverAllRating = doc.DocumentNode.SelectSingleNode(drOverAllRating["ScrapeValue"].ToString()).InnerHtml;
                    long recordsCount = 0;
                    // The running total is passed in and the updated total comes back, so the
                    // count keeps adding up across every page.
                    recordsCount = FetchGoogleReviews(doc, 0, Url, accountId, dtScrapeParameters, recordsCount);
                    while (true)
                    {
                        // A page offers more reviews only through a div carrying
                        // data-next-page-token; with no such div, or an empty token, paging ends.
                        var nextPageDiv = doc.DocumentNode.SelectSingleNode("//div[@data-next-page-token]");
                        if (nextPageDiv == null) { break; }

                        var datatoken = nextPageDiv.Attributes["data-next-page-token"]?.Value;
                        if (string.IsNullOrEmpty(datatoken)) { break; }

                        var nextpostUrl = host + "/async/reviewDialog?ei=AK-CWoS-H4f4vATi1ZfgDQ&async=feature_id:0x0%3A0x" + Id + ",review_source:All%20reviews,sort_by:newestFirst,next_page_token:" + datatoken + ",partner_start_index:0,is_owner:false,filter_text:,async_id_prefix:,_pms:s,_fmt:pc,max_num:20";
                        webRequest.Headers.Add("Accept-Language:en-US");
                        webRequest = (HttpWebRequest)WebRequest.Create(nextpostUrl);
                        webRequest.Method = "GET";
                        webRequest.Accept = "*/*";
                        webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/65.0.3325.162 Safari/537.36";
                        webRequest.Proxy = proxy;
                        webRequest.Proxy.Credentials = credential;
                        using var nextResponseReader = new StreamReader(webRequest.GetResponse().GetResponseStream(), Encoding.ASCII);
                        var nextwebResponse = nextResponseReader.ReadToEnd();

                        // A fresh document replaces the old one, so the token lookup at the top of
                        // the loop sees only the new page and does not pick up the same token
                        // again.
                        doc = new HtmlDocument();
                        firstTab = nextwebResponse.IndexOf(drFirstTabIndex["ScrapeValue"].ToString());
                        filteredContent = nextwebResponse.Substring(firstTab);
                        doc.LoadHtml(filteredContent);

                        recordsCount = FetchGoogleReviews(doc, 0, Url, accountId, dtScrapeParameters, recordsCount);
                    }
                    
                    Log.Debug("{0} reviews scraped", recordsCount);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to google scrap");
                _common.InsertScrapErrorLogs("GoogleScraping :" + ex.Message);
            }

            Log.Debug("Google scrap completed");
        }

        /// <summary>
        /// Sends one page's reviews on and returns the running total. The count goes up for every
        /// parsed review, also ones already stored. A review is skipped when the local store
        /// already has it; it is stored locally only after the remote insert returns true, so one
        /// the remote side refuses is sent again on a later run. Because ParseGoogleRecords yields
        /// lazily, its parse errors surface inside this loop; any exception is logged and 0 is
        /// returned in place of the total.
        /// </summary>
        private long FetchGoogleReviews(HtmlDocument doc, int id, string Url, int AccountID, DataTable dtScrapeParameters, long currentCount)
        {
            try
            {
                var reviews = ParseGoogleRecords(doc, id, Url, AccountID, dtScrapeParameters);
                var count = currentCount;

                foreach (var review in reviews)
                {
                    count++;
                    if (!LocalRecords.Instance.IsGoogleRecordExists(review))
                    {
                        if (AlriVanClient.Instance.InsertGoogleRecord(review))
                            LocalRecords.Instance.InsertGoogleRecord(review);

                        Log.Verbose("{0} th item synced", count);
                    }
                }
                
                return count;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to insert google records");
                _common.InsertScrapErrorLogs("FetchGoogleReviews :" + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Iterator: no lookup or parsing runs until the caller enumerates it, and then one record
        /// is built per review node.
        /// </summary>
        public static IEnumerable<InsertGoogleRecordRequest> ParseGoogleRecords(HtmlDocument doc, int id, string Url, int AccountID, DataTable dtScrapeParameters)
        {
            DataRow getReviews = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "getReviews").FirstOrDefault();
            DataRow drAuthorHtmlDoc = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "AuthorHtmlDoc").FirstOrDefault();
            DataRow drAuthor = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "Author").FirstOrDefault();
            DataRow drDateHtmlDoc = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "DateHtmlDoc").FirstOrDefault();
            DataRow drDate = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "Date").FirstOrDefault();
            DataRow drStarRatingHtmlDoc = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "StarRatingHtmlDoc").FirstOrDefault();
            DataRow drStarRating = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "StarRating").FirstOrDefault();
            DataRow drAttributes = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "Attributes").FirstOrDefault();
            DataRow drDescriptionHtmlDoc = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "DescriptionHtmlDoc").FirstOrDefault();
            DataRow drDescription = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "Description").FirstOrDefault();
            DataRow drDescriptionElseHtmlDoc = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "DescriptionElseHtmlDoc").FirstOrDefault();
            DataRow drDescriptionElse = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "DescriptionElse").FirstOrDefault();

            // These values are declared once, outside the loop, and emptied at the start of each
            // review.
            string Author = string.Empty;
            string Date = string.Empty;
            string StarRating = string.Empty;
            string Description = string.Empty;
            // SelectNodes gives null when nothing matches, and the method then yields no records.
            var reviewNodes = doc.DocumentNode.SelectNodes(getReviews["ScrapeValue"].ToString());

            var spanNode = doc.DocumentNode.SelectSingleNode("/div/div/div[1]/div/div[2]/span[1]");

            // The place id for review links comes from a fixed path; when that span is absent "0"
            // is used.
            var ShopID = spanNode?.FirstChild.Attributes["data-pid"].Value ?? "0";

            var linkSeperatorStart = new[] { "href=\"" };
            var linkSeperatorEnd = new[] { "\">" };

            string userReviewLink = string.Empty;

            if (reviewNodes == null)
                yield break;

            // One document is reused; LoadHtml replaces its content with the current review only,
            // so every "//" XPath below searches inside that review alone.
            var getHtmlDoc = new HtmlDocument();
            foreach (var item in reviewNodes)
            {
                // A review whose selector finds nothing gets an empty value, not the value of the
                // review before it.
                Author = Date = StarRating = Description = userReviewLink = string.Empty;

                //Author
                getHtmlDoc.LoadHtml(item.InnerHtml);
                
                // Each field has two settings: a node whose presence allows extraction, and the
                // node the value is read from.
                if(getHtmlDoc.DocumentNode.SelectSingleNode(drAuthorHtmlDoc["ScrapeValue"].ToString()) != null)
                {
                    Author = getHtmlDoc.DocumentNode.SelectSingleNode(drAuthor["ScrapeValue"].ToString()).InnerHtml;
                    userReviewLink = getHtmlDoc.DocumentNode.SelectSingleNode("//div[contains(@class, 'jxjCjc')]/div").InnerHtml.ToString().Split(linkSeperatorStart, StringSplitOptions.RemoveEmptyEntries)[1].Split(linkSeperatorEnd, StringSplitOptions.RemoveEmptyEntries)[0].Split('?')[0] + "/place/" + ShopID;
                }

                //Date 
                if (getHtmlDoc.DocumentNode.SelectSingleNode(drDateHtmlDoc["ScrapeValue"].ToString()) != null)
                {
                    Date = getHtmlDoc.DocumentNode.SelectSingleNode(drDate["ScrapeValue"].ToString()).InnerHtml;
                }

                //Star Rating
                if (getHtmlDoc.DocumentNode.SelectSingleNode(drStarRatingHtmlDoc["ScrapeValue"].ToString()) != null)
                {
                    // The rating is read from an attribute whose name is itself a setting, then
                    // cut to its first run of digits, e.g. "Rated 4.0 out of 5" gives "4".
                    StarRating = getHtmlDoc.DocumentNode.SelectSingleNode(drStarRating["ScrapeValue"].ToString()).Attributes[drAttributes["ScrapeValue"].ToString()].Value;
                    StarRating = Regex.Match(StarRating, @"\d+").Value;
                }

                //Description
                if (getHtmlDoc.DocumentNode.SelectSingleNode(drDescriptionHtmlDoc["ScrapeValue"].ToString()) != null)
                {
                    // The second description setting is tried only when the first presence node is
                    // missing.
                    Description = getHtmlDoc.DocumentNode.SelectSingleNode(drDescription["ScrapeValue"].ToString()).InnerHtml;
                }
                else if (getHtmlDoc.DocumentNode.SelectSingleNode(drDescriptionElseHtmlDoc["ScrapeValue"].ToString()) != null)
                {
                    Description = getHtmlDoc.DocumentNode.SelectSingleNode(drDescriptionElse["ScrapeValue"].ToString()).InnerHtml;
                }

                // A record is yielded for every review node, even when each field stayed empty.
                yield return new InsertGoogleRecordRequest
                {
                    AccountId = AccountID,
                    Comments = Description,
                    CommentUrl = userReviewLink,
                    Date = Date,
                    Name = Author,
                    RatingVal = StarRating,
                    RequestURL = Url
                };
            }
        }
    }
}
