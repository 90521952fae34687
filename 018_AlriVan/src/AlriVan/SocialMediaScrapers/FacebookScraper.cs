/*
 * Exports Facebook reviews for one account. It loads the account's configured page, finds the
 * reviews tab, reads the review count from JSON embedded in a script, then requests one batch of
 * reviews and stores each one. Export follows redirects, sets _host and passes the parsed page to
 * FetchFacebookData, which calls FetchFacbookBReview only when it finds a positive review count.
 * Almost every XPath, attribute name, JSON key and query parameter comes from rows of a
 * scrape-parameter table keyed by "ScrapeParam", so the three methods share that table as well as
 * _host. Each method catches its own exceptions and writes them to the scrape error log instead of
 * throwing.
 */
using HtmlAgilityPack;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data.Exporters;
using RestSharp;
using Serilog;
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace AlriVan.SocialMediaScrapers
{
    /// <summary>
    /// Export has to run first, because it sets _host, which both fetch methods put in front of
    /// relative links; if they are called directly, _host is null and the links stay relative.
    /// </summary>
    class FacebookScraper: IReviewsExporter
    {
        /// <summary>
        /// Supplies the scrape URLs and parameter rows, and receives the error log entries and the
        /// review rows.
        /// </summary>
        private readonly ISocialMediaExportHelper _common;
        /// <summary>
        /// Takes a message and a percentage; Export reports 30 once an account URL is found.
        /// </summary>
        private Action<string, int> ShowProgress { get; }
        /// <summary>
        /// Takes a percentage only; it is called with 60 for each review stored.
        /// </summary>
        private Action<int> ShowProgressOnly { get; }
        // Scheme and host of the page loaded, which the reviews tab and pager are asked of.
        private string _host;
        /// <summary>
        /// None of the arguments is checked for null, so a null callback fails at its first use
        /// inside a try block and ends up in the error log.
        /// </summary>
        public FacebookScraper(ISocialMediaExportHelper common, Action<string, int> showProgress, Action<int> showProgressOnly)
        {
            _common = common;
            ShowProgress = showProgress;
            ShowProgressOnly = showProgressOnly;
        }

        /// <summary>
        /// Resolves the account URL to its final address after redirects, loads that page with the
        /// host switched, and hands it to FetchFacebookData; a missing URL row or an empty
        /// parameter table is logged, and other failures are logged through the catch.
        /// </summary>
        public void Export(int AccountID)
        {
            Log.Debug("Facebook scrap started. {0}", AccountID);
            try
            {
                WebProxy proxyObject = null;
                NetworkCredential networkCredential = null;
                // Fills both locals by reference.
                Common.GetProxySetting(ref proxyObject, ref networkCredential);
                string RequestURL = string.Empty;
                // Only the first row returned is used; any other rows are ignored.
                DataTable dataTable = _common.GetScrapUrlBasedOnAccountId(AccountID, ScrapType.Facebook.ToString());
                if (dataTable.Rows.Count > 0)
                {
                    ShowProgress("Checking Facebook...", 30);
                    // A DBNull URL becomes null, which leads to the silent return below with no
                    // error logged.
                    RequestURL = dataTable.Rows[0]["Url"] != DBNull.Value ? dataTable.Rows[0]["Url"].ToString() : null;
                    DataTable dtScrapeParameters = _common.Get_ScrapeURLParameters("Facebook");
                    if (dtScrapeParameters.Rows.Count > 0)
                    {
                        // Returns without writing to the error log, unlike the other early exits.
                        if (string.IsNullOrEmpty(RequestURL))
                        {
                            return;
                        }

                        // These ServicePointManager settings are process-wide, so they also apply
                        // to every later request in the process, including those made by HtmlWeb
                        // and RestSharp.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        // This first request only follows redirects so that the final address can
                        // be read from ResponseUri.
                        var request = (HttpWebRequest)WebRequest.Create(RequestURL);
                        request.Method = "GET";
                        request.Accept = "*/*";
                        request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/65.0.3325.162 Safari/537.36";
                        // 1800000 ms is 30 minutes.
                        request.Timeout = 1800000;
                        request.KeepAlive = false;
                        // HTTP/1.0 with keep-alive off and a limit of one connection, so each
                        // request uses a fresh connection.
                        request.ProtocolVersion = HttpVersion.Version10;
                        request.ServicePoint.ConnectionLimit = 1;
                        // A non-success status makes GetResponse throw a WebException, which the
                        // catch below logs.
                        var response = request.GetResponse();

                        var sr = new StreamReader(response.GetResponseStream(), Encoding.ASCII);
                        HtmlWeb htmlWeb = new HtmlWeb();
                        // Sets the timeout of HtmlWeb's own requests to 10,000,000 ms, about 2.8
                        // hours; returning true lets the request go ahead.
                        htmlWeb.PreRequest = new HtmlWeb.PreRequestHandler((webRequest) =>
                        {
                            webRequest.Timeout = 10000000;
                            return true;
                        });
                        HtmlDocument doc = new HtmlDocument();

                        string UrlTOAccess;
                        UrlTOAccess = response.ResponseUri.AbsoluteUri.ToString();
                        // The response is closed before HtmlWeb loads the page, which releases the
                        // single connection the limit above allows.
                        response.Close();

                        doc = htmlWeb.Load(UrlTOAccess.ToLower().Replace("www.facebook", "en-gb.facebook"));
                        _host = htmlWeb.ResponseUri.GetLeftPart(UriPartial.Authority);
                        FetchFacebookData(doc, RequestURL, AccountID, dtScrapeParameters);
                    }
                    else
                    {
                        _common.InsertScrapErrorLogs("FacebookScraping : No scrape parameters found for Facebook.");
                    }
                }
                else
                {
                    _common.InsertScrapErrorLogs("FacebookScraping : No Url Getting for " + AccountID.ToString() + " AccountID");
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to facebook scrap");
                _common.InsertScrapErrorLogs("FacebookScraping :" + ex.Message);
            }
        }

        /// <summary>
        /// Reads the numeric page id, finds the reviews tab link in the sidebar, loads that tab,
        /// reads the review count from a JSON script on it and, when the count is above zero,
        /// passes everything to FetchFacbookBReview.
        /// </summary>
        public void FetchFacebookData(HtmlDocument docResult, string RequestURL, int AccountID, DataTable dtScrapeParameters)
        {
            try
            {
                // Each lookup returns the first row with that name or null; a missing row throws a
                // NullReferenceException when its ScrapeValue is first used, and the catch below
                // logs it.
                DataRow dr_getDetails = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "getDetails").FirstOrDefault();
                DataRow dr_pageId = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "pageId").FirstOrDefault();
                DataRow dr_facebookSidebarDiv = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "facebookSidebarDiv").FirstOrDefault();
                DataRow dr_facebookSidebarDivContains = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "facebookSidebarDivContains").FirstOrDefault();
                DataRow dr_facebookentitysidebar = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "facebookentitysidebar").FirstOrDefault();
                DataRow dr_facebookentitysidebar_Elements = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "facebookentitysidebar_Elements").FirstOrDefault();
                DataRow dr_GetReviewsLinkNodeStart = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "GetReviewsLinkNodeStart").FirstOrDefault();
                DataRow dr_GetReviewsLinkNodeEnd = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "GetReviewsLinkNodeEnd").FirstOrDefault();
                DataRow dr_GetReviewsLinkNodeAttribute = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "GetReviewsLinkNodeAttribute").FirstOrDefault();
                DataRow dr_GetReviewsLinkNodeValue = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "GetReviewsLinkNodeValue").FirstOrDefault();
                DataRow dr_ReviewsLinkStart = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "ReviewsLinkStart").FirstOrDefault();
                DataRow dr_ReviewsLinkEnd = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "ReviewsLinkEnd").FirstOrDefault();
                DataRow dr_ReviewsLinkAttribute = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "ReviewsLinkAttribute").FirstOrDefault();
                DataRow dr_FaceBookHead = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "FaceBookHead").FirstOrDefault();
                DataRow dr_FaceBookHead_Element = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "FaceBookHead_Element").FirstOrDefault();
                DataRow dr_GetFacebookHeadScriptNodeStart = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "GetFacebookHeadScriptNodeStart").FirstOrDefault();
                DataRow dr_GetFacebookHeadScriptNodeEnd = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "GetFacebookHeadScriptNodeEnd").FirstOrDefault();
                DataRow dr_GetFacebookHeadScriptNodeInner = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "GetFacebookHeadScriptNodeInner").FirstOrDefault();
                DataRow dr_JSON_RatingStart = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "JSON_RatingStart").FirstOrDefault();
                DataRow dr_JSON_RatingEnd = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "JSON_RatingEnd").FirstOrDefault();
                DataRow dr_JSON_OverallRatingColumn = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "JSON_OverallRatingColumn").FirstOrDefault();
                DataRow dr_JSON_OverallRatingRow = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "JSON_OverallRatingRow").FirstOrDefault();
                DataRow dr_JSON_ReviewCountColumn = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "JSON_ReviewCountColumn").FirstOrDefault();
                DataRow dr_JSON_ReviewCountRow = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "JSON_ReviewCountRow").FirstOrDefault();

                string data = null;
                HtmlWeb htmlWeb = new HtmlWeb();
                
                //Get facebook page ID
                HtmlNode nodeRating = docResult.DocumentNode.SelectSingleNode(dr_getDetails["ScrapeValue"].ToString());
                // If the node is absent, data stays null and is passed on as the page id.
                if (nodeRating != null)
                {
                    data = nodeRating.Attributes[dr_pageId["ScrapeValue"].ToString()].Value;
                    // Keeps the first run of digits only, e.g. "page_123456_x" gives "123456";
                    // with no digits the result is an empty string.
                    data = System.Text.RegularExpressions.Regex.Match(data, @"\d+").Value;
                }

                string FBLink = string.Empty;
                var FBReviewsDiv = docResult.DocumentNode.SelectSingleNode(dr_facebookSidebarDiv["ScrapeValue"].ToString());

                if (FBReviewsDiv != null && FBReviewsDiv.InnerHtml.Contains(dr_facebookSidebarDivContains["ScrapeValue"].ToString()))
                {
                    var FBReviewsLinks = docResult.DocumentNode.SelectNodes(dr_facebookentitysidebar["ScrapeValue"].ToString());
                    if (FBReviewsLinks != null)
                    {
                        // Positions start at 1 to match XPath positional predicates, and the XPath
                        // is built as prefix + i + suffix, e.g. prefix + "3" + suffix for the
                        // third item; the element count is evaluated again on each pass.
                        for (int i = 1; i <= FBReviewsLinks.Elements(dr_facebookentitysidebar_Elements["ScrapeValue"].ToString()).Count(); i++)
                        {
                            // If the node or the attribute is missing, this throws, and the catch
                            // ends the whole method.
                            var reviewsLink = docResult.DocumentNode.SelectSingleNode(dr_GetReviewsLinkNodeStart["ScrapeValue"].ToString() + i.ToString() + dr_GetReviewsLinkNodeEnd["ScrapeValue"].ToString()).Attributes[dr_GetReviewsLinkNodeAttribute["ScrapeValue"].ToString()].Value;
                            // The first item whose attribute matches the configured value wins;
                            // break stops the search.
                            if (reviewsLink == dr_GetReviewsLinkNodeValue["ScrapeValue"].ToString())
                            {
                                FBLink = docResult.DocumentNode.SelectSingleNode(dr_ReviewsLinkStart["ScrapeValue"].ToString() + i.ToString() + dr_ReviewsLinkEnd["ScrapeValue"].ToString()).Attributes[dr_ReviewsLinkAttribute["ScrapeValue"].ToString()].Value;
                                break;
                            }
                        }
                    }
                }

                // With no reviews link found, nothing more happens and nothing is logged.
                if (!string.IsNullOrEmpty(FBLink))
                {
                    string facebookURL = string.Empty;
                    facebookURL = _host + FBLink;
                    // The relative link found in the sidebar is appended to _host to form the
                    // address of the reviews tab.
                    HtmlDocument docReviews = htmlWeb.Load(facebookURL);
                    int iCountReview = 0;
                    var htmlScript = docReviews.DocumentNode.SelectNodes(dr_FaceBookHead["ScrapeValue"].ToString());
                    if (htmlScript != null)
                    {                        
                        // The loop below tries positions 1 through counter minus 1.
                        int counter = htmlScript.Elements(dr_FaceBookHead_Element["ScrapeValue"].ToString()).Count();
                        for (int count = 1; count < counter; count++)
                        {
                            var html = docReviews.DocumentNode.SelectSingleNode(dr_GetFacebookHeadScriptNodeStart["ScrapeValue"].ToString() + count.ToString() + dr_GetFacebookHeadScriptNodeEnd["ScrapeValue"].ToString());
                            // Only the first script whose inner HTML contains the configured
                            // marker is parsed; break ends the search after it.
                            if (html != null && html.InnerHtml.Contains(dr_GetFacebookHeadScriptNodeInner["ScrapeValue"].ToString()))
                            {
                                string JsonText = docReviews.DocumentNode.SelectSingleNode(dr_JSON_RatingStart["ScrapeValue"].ToString() + count.ToString() + dr_JSON_RatingEnd["ScrapeValue"].ToString()).InnerHtml;
                                // Empty JSON text stops the search and leaves the count at 0, so
                                // no reviews are fetched.
                                if (string.IsNullOrEmpty(JsonText))
                                {
                                    break;
                                }

                                var serializer = new JavaScriptSerializer();
                                // JavaScriptSerializer turns JSON objects into Dictionary<string,
                                // object>, so the dynamic indexing below looks up string keys two
                                // levels deep.
                                dynamic dynObj = serializer.Deserialize<object>(JsonText);
                                string strOverallRating = Convert.ToString(dynObj[dr_JSON_OverallRatingColumn["ScrapeValue"].ToString()][dr_JSON_OverallRatingRow["ScrapeValue"].ToString()]);
                                // Convert.ToInt32 gives 0 for null and throws for non-numeric
                                // text.
                                iCountReview = Convert.ToInt32(dynObj[dr_JSON_ReviewCountColumn["ScrapeValue"].ToString()][dr_JSON_ReviewCountRow["ScrapeValue"].ToString()]);
                                break;
                            }
                        }
                        if (iCountReview > 0)
                        {
                            FetchFacbookBReview(docReviews, iCountReview, data, RequestURL, AccountID, dtScrapeParameters);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to fetch facebook data");
                _common.InsertScrapErrorLogs("FetchFacebookData :" + ex.Message);
            }
        }

        /// <summary>
        /// Builds one request for up to 600 reviews, parses the JSON reply, which carries HTML, and
        /// stores each review item through InsertFacebookRecord.
        /// </summary>
        public void FetchFacbookBReview(HtmlDocument docReviews, int ReviewCount, string pageId, string RequestURL, int AccountID, DataTable dtScrapeParameters)
        {
            try
            {
                DataRow dr_Link = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "Link").FirstOrDefault();
                DataRow dr_Linksuffix = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "Linksuffix").FirstOrDefault();
                DataRow dr_LinkReplace = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "LinkReplace").FirstOrDefault();
                DataRow dr_LinkReplaceWith = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "LinkReplaceWith").FirstOrDefault();
                DataRow dr_QueryStringPara1 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "QueryStringPara1").FirstOrDefault();
                DataRow dr_QueryStringPara2 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "QueryStringPara2").FirstOrDefault();
                DataRow dr_QueryStringPara3 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "QueryStringPara3").FirstOrDefault();
                DataRow dr_QueryStringPara4 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "QueryStringPara4").FirstOrDefault();
                DataRow dr_QueryStringPara5 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "QueryStringPara5").FirstOrDefault();
                DataRow dr_QueryStringVal1 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "QueryStringVal1").FirstOrDefault();
                DataRow dr_QueryStringVal2 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "QueryStringVal2").FirstOrDefault();
                DataRow dr_QueryStringVal3 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "QueryStringVal3").FirstOrDefault();
                DataRow dr_ResponseReplce = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "ResponseReplce").FirstOrDefault();
                DataRow dr_ResponseReplceWith = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "ResponseReplceWith").FirstOrDefault();
                DataRow dr_MoreReviews1 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "MoreReviews1").FirstOrDefault();
                DataRow dr_MoreReviews4 = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "MoreReviews4").FirstOrDefault();
                DataRow dr_Count = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "Count").FirstOrDefault();
                DataRow dr_DocumentNode = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "DocumentNode").FirstOrDefault();
                DataRow dr_MainDiv = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "MainDiv").FirstOrDefault();
                DataRow dr_AuthorName = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "AuthorName").FirstOrDefault();
                DataRow dr_AuthorNameElse= dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "AuthorNameElse").FirstOrDefault();
                DataRow dr_Rating= dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "Rating").FirstOrDefault();
                DataRow dr_Comment= dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "Comment").FirstOrDefault();
                DataRow dr_DateTime = dtScrapeParameters.AsEnumerable().Where(r => r.Field<string>("ScrapeParam") == "DateTime").FirstOrDefault();

                
                string strGetLink = string.Empty;
                string data = string.Empty;
                // The count is capped at 600, e.g. 1250 becomes 600; it is sent below as the
                // number of reviews to request.
                if (ReviewCount > 600)
                {
                    ReviewCount = 600;
                }
                strGetLink = dr_Link["ScrapeValue"].ToString();
                string strGetReviewNoToFetch = dr_Linksuffix["ScrapeValue"].ToString();
                // The link becomes _host + the configured template with one substring replaced +
                // the configured suffix.
                strGetLink = _host + strGetLink.Replace(dr_LinkReplace["ScrapeValue"].ToString(), dr_LinkReplaceWith["ScrapeValue"].ToString()) + strGetReviewNoToFetch;
                // The link must contain a '?', otherwise index 1 throws IndexOutOfRangeException;
                // any text after a second '?' is dropped when the link is rebuilt.
                string[] strParaList = strGetLink.Split('?');
                NameValueCollection httpValuecoll = HttpUtility.ParseQueryString(strParaList[1]);
                // Assigning through the indexer replaces a parameter already in the query or adds
                // it; the review count and the page id are the only values not taken from the
                // table.
                httpValuecoll[dr_QueryStringPara1["ScrapeValue"].ToString()] = dr_QueryStringVal1["ScrapeValue"].ToString();
                httpValuecoll[dr_QueryStringPara2["ScrapeValue"].ToString()] = ReviewCount.ToString();
                httpValuecoll[dr_QueryStringPara3["ScrapeValue"].ToString()] = dr_QueryStringVal2["ScrapeValue"].ToString();
                httpValuecoll[dr_QueryStringPara4["ScrapeValue"].ToString()] = dr_QueryStringVal3["ScrapeValue"].ToString();
                httpValuecoll[dr_QueryStringPara5["ScrapeValue"].ToString()] = pageId;
                // The collection from ParseQueryString renders itself as a URL-encoded query
                // string, e.g. "a=1&b=600".
                strGetLink = strParaList[0] + "?" + httpValuecoll.ToString();

                var client = new RestClient(strGetLink);
                var req = new RestRequest();
                string[] delimStr1 = { "href=\"" };
                string[] delimStr2 = { "\"" };
                string faceBookLink = string.Empty;
                req.AddHeader("cache-control", "no-cache");
                IRestResponse reviews = client.Get(req);
                var response = reviews.Content;
                // One configured replacement is applied to the whole body before parsing; if the
                // result is not valid JSON, the deserialization below throws.
                response = response.Replace(dr_ResponseReplce["ScrapeValue"].ToString(), dr_ResponseReplceWith["ScrapeValue"].ToString()); 

                // MaxJsonLength raises the limit to 10,000,000 characters; a longer body throws.
                var reviewsSerializer = new JavaScriptSerializer() { MaxJsonLength = 10000000 };
                var reviewsResult = reviewsSerializer.Deserialize<dynamic>(response);
                // The HTML is reached by a key, then element 0, then element 3, then a second key;
                // any step that is missing throws and is logged.
                data = Convert.ToString(reviewsResult[dr_MoreReviews1["ScrapeValue"].ToString()][0][3][dr_MoreReviews4["ScrapeValue"].ToString()]);
                HtmlDocument htmlReviews = new HtmlDocument();
                htmlReviews.LoadHtml(data);

                var docs = htmlReviews.DocumentNode.FirstChild.InnerHtml;
                StringBuilder xmlFacebook = new StringBuilder();
                xmlFacebook = xmlFacebook.Append("<root>");
                string author = string.Empty;
                string ratingValue = string.Empty;
                string txtComment = string.Empty;
                string date = string.Empty; int counter = 0;

                var count = htmlReviews.DocumentNode.FirstChild.Elements(dr_Count["ScrapeValue"].ToString()).Count();
                counter = htmlReviews.DocumentNode.SelectNodes(dr_DocumentNode["ScrapeValue"].ToString()).Count();
                // The loop bound is the number of configured child elements under the first node,
                // evaluated again on each pass. Each index picks the matching MainDiv node, so
                // fewer MainDiv nodes than children throws once the index runs past them, leaving
                // the reviews already inserted in place.
                for (int iCount = 0; iCount < htmlReviews.DocumentNode.FirstChild.Elements(dr_Count["ScrapeValue"].ToString()).Count(); iCount++)
                {
                    var html = htmlReviews.DocumentNode.SelectNodes(dr_MainDiv["ScrapeValue"].ToString())[iCount].InnerHtml;
                    HtmlDocument htmlItem = new HtmlDocument();
                    // Each review is parsed into its own document, so the XPaths below search only
                    // that review's fragment.
                    htmlItem.LoadHtml(html);
                    // Falls back to the second author path; if both are missing, indexing the null
                    // result throws.
                    if (htmlItem.DocumentNode.SelectNodes(dr_AuthorName["ScrapeValue"].ToString()) != null)
                    {
                        author = htmlItem.DocumentNode.SelectNodes(dr_AuthorName["ScrapeValue"].ToString())[0].InnerText;
                    }
                    else
                    {
                        author = htmlItem.DocumentNode.SelectNodes(dr_AuthorNameElse["ScrapeValue"].ToString())[0].InnerText;
                    }
                        
                    // The rating is reset for each review too, so a review without a rating node
                    // does not take the previous one's.
                    ratingValue = string.Empty;
                    if(htmlItem.DocumentNode.SelectNodes(dr_Rating["ScrapeValue"].ToString())!=null)
                    {
                        ratingValue= htmlItem.DocumentNode.SelectNodes(dr_Rating["ScrapeValue"].ToString())[0].InnerText;
                    }
                    txtComment = string.Empty;
                    var htmlComment = htmlItem.DocumentNode.SelectNodes(dr_Comment["ScrapeValue"].ToString());
                    if (htmlComment != null)
                    {
                        // All comment nodes are joined with no separator, e.g. "Great" and "food"
                        // give "Greatfood".
                        for (int j = 0; j < htmlComment.Count; j++)
                        {
                            txtComment += htmlComment[j].InnerText;
                        }
                    }
                    // A date node is required; without one this throws and stops the remaining
                    // reviews.
                    date = htmlItem.DocumentNode.SelectNodes(dr_DateTime["ScrapeValue"].ToString())[0].InnerText;
                    // Unlike the other lookups, this XPath is fixed in the code. The span's HTML
                    // is split at the first href=" and then at the next quote, e.g. <a
                    // href="/x/posts/1"> gives "/x/posts/1", which is appended to the fixed site
                    // root.
                    faceBookLink = "https://www.facebook.com" + htmlItem.DocumentNode.SelectSingleNode("//span[@class='fsm fwn fcg']").InnerHtml.ToString().Split(delimStr1, StringSplitOptions.RemoveEmptyEntries)[1].Split(delimStr2, StringSplitOptions.RemoveEmptyEntries)[0];
                    ShowProgressOnly(60);
                    // Only the author is HTML-decoded; rating, comment and date keep InnerText as
                    // it is, with entities such as "&amp;" unchanged.
                    author = HttpUtility.HtmlDecode(author);
                    // One insert per review.
                    _common.InsertFacebookRecord(RequestURL, author, ratingValue, txtComment, date, pageId, AccountID, faceBookLink);

                }
                xmlFacebook = xmlFacebook.Append("</root>");
            }
            catch (Exception ex)
            {
                // An exception here ends the batch, but reviews inserted before it stay stored.
                Log.Error(ex, "Failed to get facebook review");
                _common.InsertScrapErrorLogs("FetchFacbookBReview :" + ex.Message);
            }
        }
    }
}
