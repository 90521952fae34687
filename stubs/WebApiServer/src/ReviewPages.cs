// Replacement for the review sites the scrapers read (stand-in): Google's review dialog, Yelp's
// business page and review feed, SureCritic's review script, Facebook's page, reviews tab and
// review pager and Kukui's review pages (schema.org Review microdata, two a page), built from the
// store's sourceReviews (Site, Key, Name, Date, Rating, Text, Title, City, State, UserId). The
// scrape rules that Get_ScrapeURLParameters hands out describe these pages; the store's
// scrapeParameters replace them when given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using static WebApiServer.Store;

namespace WebApiServer
{
    public static class ReviewPages
    {
        private static readonly Dictionary<string, string[]> Rules = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["Google"] = new[]
            {
                "IndexOf", "/place/", "breakURL", "0x0:0x", "IndexOfResponse", "<div class=\"review-dialog\"",
                "ReviewCount", "//span[@class='count']", "OverAllRating", "//span[@class='rating']",
                "getReviews", "//div[@class='google-review']", "AuthorHtmlDoc", "//div[@class='jxjCjc']", "Author", "//div[@class='jxjCjc']/div/a",
                "DateHtmlDoc", "//span[@class='date']", "Date", "//span[@class='date']",
                "StarRatingHtmlDoc", "//span[@class='stars']", "StarRating", "//span[@class='stars']", "Attributes", "aria-label",
                "DescriptionHtmlDoc", "//span[@class='text-full']", "Description", "//span[@class='text-full']",
                "DescriptionElseHtmlDoc", "//span[@class='text']", "DescriptionElse", "//span[@class='text']"
            },
            ["Yelp"] = new[] { "businessId", "\"businessId\":\"(.*?)\"" },
            ["Facebook"] = new[]
            {
                "getDetails", "//meta[@property='al:android:url']", "pageId", "content",
                "facebookSidebarDiv", "//div[@id='entity_sidebar']", "facebookSidebarDivContains", "Reviews",
                "facebookentitysidebar", "//div[@id='entity_sidebar']/ul", "facebookentitysidebar_Elements", "li",
                "GetReviewsLinkNodeStart", "//div[@id='entity_sidebar']/ul/li[", "GetReviewsLinkNodeEnd", "]/a",
                "GetReviewsLinkNodeAttribute", "data-key", "GetReviewsLinkNodeValue", "tab_reviews",
                "ReviewsLinkStart", "//div[@id='entity_sidebar']/ul/li[", "ReviewsLinkEnd", "]/a", "ReviewsLinkAttribute", "href",
                "FaceBookHead", "//head", "FaceBookHead_Element", "script",
                "GetFacebookHeadScriptNodeStart", "//head/script[", "GetFacebookHeadScriptNodeEnd", "]", "GetFacebookHeadScriptNodeInner", "reviewCount",
                "JSON_RatingStart", "//head/script[", "JSON_RatingEnd", "]",
                "JSON_OverallRatingColumn", "aggregateRating", "JSON_OverallRatingRow", "ratingValue",
                "JSON_ReviewCountColumn", "aggregateRating", "JSON_ReviewCountRow", "reviewCount",
                "Link", "/ajax/pages/review/spotlight_reviews_tab_pager/?fetch_on_scroll=1", "Linksuffix", "&cursor=0",
                "LinkReplace", "fetch_on_scroll=1", "LinkReplaceWith", "fetch_on_scroll=1",
                "QueryStringPara1", "cursor", "QueryStringVal1", "0", "QueryStringPara2", "max_fetch_count",
                "QueryStringPara3", "sort_order", "QueryStringVal2", "most_recent", "QueryStringPara4", "dpr", "QueryStringVal3", "1",
                "QueryStringPara5", "page_id", "ResponseReplce", "for (;;);", "ResponseReplceWith", "",
                "MoreReviews1", "domops", "MoreReviews4", "__html",
                "Count", "div", "DocumentNode", "//div[@class='review']", "MainDiv", "//div[@class='review']",
                "AuthorName", "//span[@class='author']/a", "AuthorNameElse", "//span[@class='author']",
                "Rating", "//span[@class='rating']", "Comment", "//p", "DateTime", "//abbr"
            }
        };

        public static IEnumerable<JObject> Parameters(Store store, string type)
        {
            var stored = store.Get("scrapeParameters").Where(x => Is(x, type, "ScrapeType")).ToList();
            if (stored.Count > 0 || type == null || !Rules.TryGetValue(type, out var rules)) return stored;
            return Enumerable.Range(0, rules.Length / 2).Select(i => new JObject
            {
                ["ScrapeType"] = type, ["ScrapeParam"] = rules[2 * i], ["ScrapeValue"] = rules[2 * i + 1]
            });
        }

        public static void Register(Router r)
        {
            r.Add("GET", "/async/reviewDialog", Google);
            r.Add("GET", "/maps/place/{*rest}", q => Reply.Html("<html><body>Place page</body></html>"));
            r.Add("GET", "/biz/{id}/review_feed", YelpFeed);
            r.Add("GET", "/biz/{slug}", q => Reply.Html($"<html><head><script>var bizDetails = {{\"businessId\":\"{Key(q.Args["slug"])}\"}};</script></head>" +
                                                        $"<body><h1>{H(q.Args["slug"])}</h1></body></html>"));
            r.Add("GET", "/surecritic/{slug}.js", SureCritic);
            r.Add("GET", "/facebook/ajax/pages/review/spotlight_reviews_tab_pager", FacebookPager);
            r.Add("GET", "/ajax/pages/review/spotlight_reviews_tab_pager", FacebookPager);
            r.Add("GET", "/facebook/{slug}/reviews", FacebookReviews);
            r.Add("GET", "/facebook/{slug}", FacebookPage);
            r.Add("GET", "/kukui/{slug}", Kukui);
        }

        private static string Key(string text) => (text ?? "").Trim().ToLowerInvariant();

        /// <summary>HTML text, with every character past ASCII as an entity (the scrapers read ASCII).</summary>
        private static string H(string text)
        {
            var sb = new StringBuilder();
            foreach (var c in WebUtility.HtmlEncode(text ?? ""))
                sb.Append(c > 127 ? "&#" + (int)c + ";" : c.ToString());
            return sb.ToString();
        }

        private static List<JObject> Reviews(Req q, string site, string key) =>
            q.Store.Get("sourceReviews").Where(x => Is(x, site, "Site") && Eq(Key(S(x, "Key")), Key(key)))
                .OrderByDescending(x => Date(S(x, "Date")) ?? DateTime.MinValue).ThenBy(x => Int(S(x, "Id"))).ToList();

        private static string Day(JObject review, string format) =>
            (Date(S(review, "Date")) ?? DateTime.Today).ToString(format, CultureInfo.InvariantCulture);

        private static double Rating(JObject review) =>
            double.TryParse(S(review, "Rating"), NumberStyles.Any, CultureInfo.InvariantCulture, out var d) ? d : 0;

        private static string Average(List<JObject> reviews) =>
            (reviews.Count == 0 ? 0 : reviews.Average(Rating)).ToString("0.0", CultureInfo.InvariantCulture);

        /// <summary>Google review dialog: async=feature_id:0x0:0x{place},...,start_index:N|next_page_token:T,...,max_num:M.</summary>
        private static Reply Google(Req q)
        {
            var parts = (q.Q("async") ?? "").Split(',').Select(p => p.Split(new[] { ':' }, 2)).Where(p => p.Length == 2)
                .GroupBy(p => p[0]).ToDictionary(g => g.Key, g => g.First()[1]);
            parts.TryGetValue("feature_id", out var feature);
            var place = feature == null ? "" : feature.Substring(feature.LastIndexOf("0x", StringComparison.Ordinal) + 2);
            var start = parts.TryGetValue("next_page_token", out var token) ? Int(token.TrimStart('p')) : Int(parts.TryGetValue("start_index", out var s) ? s : "0");
            var size = Math.Max(1, Int(parts.TryGetValue("max_num", out var m) ? m : "20", 20));
            var all = Reviews(q, "Google", place);
            var name = S(all.FirstOrDefault(), "Place") ?? place;

            var html = new StringBuilder(")]}'\n<div class=\"review-dialog\"><div class=\"header\"><div class=\"summary\"><div class=\"place\">");
            html.Append($"<div class=\"name\">{H(name)}</div><div class=\"pid\"><span><a data-pid=\"{H(place)}\">{H(name)}</a></span></div></div>");
            html.Append($"<span class=\"rating\">{Average(all)}</span><span class=\"count\">{all.Count:N0} reviews</span></div></div><div class=\"reviews\">");
            foreach (var review in all.Skip(start).Take(size))
            {
                var user = H(S(review, "UserId") ?? S(review, "Id"));
                html.Append("<div class=\"google-review\">");
                html.Append($"<div class=\"jxjCjc\"><div><a href=\"/maps/contrib/{user}?hl=en\">{H(S(review, "Name"))}</a></div></div>");
                html.Append($"<span class=\"date\">{Day(review, "yyyy-MM-dd")}</span>");
                html.Append($"<span class=\"stars\" aria-label=\"Rated {Rating(review).ToString("0", CultureInfo.InvariantCulture)} out of 5\"></span>");
                var text = S(review, "Text") ?? "";
                html.Append(text.Length > 200 ? $"<span class=\"text-full\">{H(text)}</span>" : $"<span class=\"text\">{H(text)}</span>");
                html.Append("</div>");
            }
            html.Append("</div>");
            if (start + size < all.Count) html.Append($"<div data-next-page-token=\"p{start + size}\"></div>");
            html.Append("</div>");
            return Reply.Text(html.ToString(), "text/html; charset=us-ascii");
        }

        /// <summary>Yelp review feed: newest first, page of resultsPerPage from start.</summary>
        private static Reply YelpFeed(Req q)
        {
            var all = Reviews(q, "Yelp", q.Args["id"]);
            var start = Math.Max(0, Int(q.Q("start")));
            var size = Int(q.Store.Cfg("yelpPageSize"), 10);
            var sorted = q.Q("sort_by") == "date_asc" ? Enumerable.Reverse(all).ToList() : all;
            var reviews = sorted.Skip(start).Take(size).Select(x => new JObject
            {
                ["id"] = S(x, "Id"), ["rating"] = (int)Math.Round(Rating(x)), ["localizedDate"] = Day(x, "M/d/yyyy"),
                ["comment"] = new JObject { ["text"] = S(x, "Text"), ["language"] = q.Q("rl") ?? "en" },
                ["user"] = new JObject { ["altText"] = S(x, "Name"), ["displayLocation"] = string.Join(", ", new[] { S(x, "City"), S(x, "State") }.Where(p => !string.IsNullOrEmpty(p))) }
            });
            return Reply.Json(new JObject
            {
                ["reviews"] = new JArray(reviews),
                ["pagination"] = new JObject { ["startResult"] = start, ["resultsPerPage"] = size, ["totalResults"] = all.Count }
            });
        }

        /// <summary>Text for a string literal of the SureCritic script: HTML-encoded, no raw quotes or line breaks.</summary>
        private static string J(string html) => html.Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n");

        /// <summary>SureCritic review script: the brand title, one page of review rows and the pager.</summary>
        private static Reply SureCritic(Req q)
        {
            var slug = q.Args["slug"];
            var all = Reviews(q, "SureCritic", slug);
            var size = Int(q.Store.Cfg("sureCriticPageSize"), 10);
            var page = Math.Max(1, Int(q.Q("page"), 1));
            var pages = Math.Max(1, (all.Count + size - 1) / size);
            var brand = S(all.FirstOrDefault(), "Place") ?? slug;
            var rows = new StringBuilder();
            foreach (var x in all.Skip((page - 1) * size).Take(size))
            {
                var location = string.Join(", ", new[] { S(x, "City"), S(x, "State") }.Where(p => !string.IsNullOrEmpty(p)));
                rows.Append("<div class='review-row'>")
                    .Append($"<div class='reviewer'><span>{H(S(x, "Name"))}</span></div>")
                    .Append(location == "" ? "" : $"<div class='reviewer-location'>{H(location)}</div>")
                    .Append($"<div class='review-date'>{Day(x, "MM/dd/yyyy")}</div>")
                    .Append($"<div class='review-title'><span>{H(S(x, "Title"))}</span></div>")
                    .Append($"<div class='star-rating-lg'><span><img title='{Rating(x).ToString("0.#", CultureInfo.InvariantCulture)}/5' src='/star.png'></span></div>")
                    .Append($"<div class='row comments'><span>{H(S(x, "Text"))}</span></div></div>");
            }
            var first = all.Count == 0 ? 0 : (page - 1) * size + 1;
            var pager = $"<div class='pageInfo'>Showing {first}-{Math.Min(page * size, all.Count)} of {all.Count}</div>" +
                        (page < pages ? $"<a class='next_page' href='/surecritic/{H(slug)}.js?page={page + 1}&amp;department_id=&amp;search=&amp;sort='>Next</a>" : "");
            var js = new StringBuilder();
            js.Append($"$('#brp-reviews-title').html(\"{J($"<div>{H(brand)}</div><div><div>{Average(all)} stars</div><div>{all.Count} ratings</div></div>")}\");\n");
            js.Append($"$('.reviews-container').html(\"{J(rows.ToString())}\");\n");
            js.Append($"$('#reviews-pagination').html(\\\"{J(pager)}\\\");\n");
            return Reply.Text(js.ToString(), "application/javascript; charset=utf-8");
        }

        /// <summary>
        /// Page ids here come from a fixed hash of the trimmed, lower-cased slug, so the same slug
        /// always gets the same id, and FacebookPager finds the slug again by hashing every stored
        /// Facebook key; real Facebook pages carry ids that the site itself assigns.
        /// </summary>
        private static string PageId(string slug)
        {
            long hash = 7;
            foreach (var c in Key(slug)) hash = (hash * 31 + c) % 1000000007;
            return (100000000 + hash).ToString(CultureInfo.InvariantCulture);
        }

        private static Reply FacebookPage(Req q)
        {
            var slug = Key(q.Args["slug"]);
            return Reply.Html($"<html><head><meta property=\"al:android:url\" content=\"fb://page/{PageId(slug)}\"><title>{H(slug)}</title></head><body>" +
                              "<div id=\"entity_sidebar\"><h2>Reviews</h2><ul>" +
                              $"<li><a data-key=\"tab_home\" href=\"/facebook/{H(slug)}\">Home</a></li>" +
                              $"<li><a data-key=\"tab_reviews\" href=\"/facebook/{H(slug)}/reviews/\">Reviews</a></li></ul></div></body></html>");
        }

        private static Reply FacebookReviews(Req q)
        {
            var all = Reviews(q, "Facebook", q.Args["slug"]);
            var rating = new JObject { ["aggregateRating"] = new JObject { ["ratingValue"] = Average(all), ["reviewCount"] = all.Count } };
            return Reply.Html("<html><head><script>var page = 1;</script>" +
                              $"<script type=\"application/ld+json\">{rating.ToString(Newtonsoft.Json.Formatting.None)}</script><script>var end = 1;</script></head>" +
                              "<body><div id=\"pages_reviews\"></div></body></html>");
        }

        /// <summary>Review pager: "for (;;);" then domops whose fourth entry holds the reviews' HTML.</summary>
        private static Reply FacebookPager(Req q)
        {
            var slug = q.Store.Get("sourceReviews").Where(x => Is(x, "Facebook", "Site")).Select(x => S(x, "Key"))
                .FirstOrDefault(k => PageId(k) == q.Q("page_id"));
            var all = slug == null ? new List<JObject>() : Reviews(q, "Facebook", slug);
            var html = new StringBuilder("<div class=\"reviews\">");
            foreach (var x in all.Skip(Int(q.Q("cursor"))).Take(Math.Max(0, Int(q.Q("max_fetch_count"), 10))))
                html.Append("<div class=\"review\">")
                    .Append($"<span class=\"author\"><a href=\"/facebook/profile/{H(S(x, "UserId") ?? S(x, "Id"))}\">{H(S(x, "Name"))}</a></span>")
                    .Append($"<span class=\"rating\">{Rating(x).ToString("0", CultureInfo.InvariantCulture)}</span><p>{H(S(x, "Text"))}</p>")
                    .Append($"<span class=\"fsm fwn fcg\"><a href=\"/facebook/{H(slug)}/posts/{H(S(x, "Id"))}\"><abbr>{Day(x, "yyyy-MM-dd")}</abbr></a></span></div>");
            html.Append("</div>");
            var body = new JObject { ["domops"] = new JArray((object)new JArray("replace", "#pages_reviews", false, new JObject { ["__html"] = html.ToString() })) };
            return Reply.Text("for (;;);" + body.ToString(Newtonsoft.Json.Formatting.None), "application/x-javascript; charset=utf-8");
        }

        /// <summary>Kukui review page: two reviews a page as schema.org Review microdata, rel="next" to the next page.</summary>
        private static Reply Kukui(Req q)
        {
            var slug = q.Args["slug"];
            var all = Reviews(q, "Kukui", slug);
            var page = Math.Max(1, Int(q.Q("page"), 1));
            var html = new StringBuilder($"<html><head><title>{H(slug)}</title>");
            if (page * 2 < all.Count) html.Append($"<link rel=\"next\" href=\"/kukui/{H(slug)}?page={page + 1}\">");
            html.Append("</head><body>");
            foreach (var x in all.Skip((page - 1) * 2).Take(2))
                html.Append("<div itemscope itemtype=\"http://schema.org/Review\">")
                    .Append($"<span itemprop=\"author\" itemscope itemtype=\"http://schema.org/Person\"><span itemprop=\"name\">{H(S(x, "Name"))}</span></span>")
                    .Append($"<meta itemprop=\"datePublished\" content=\"{Day(x, "yyyy-MM-dd")}\">{Day(x, "MMMM d, yyyy")}")
                    .Append($"<div itemprop=\"reviewRating\" itemscope itemtype=\"http://schema.org/Rating\"><span itemprop=\"ratingValue\">{Rating(x).ToString("0.#", CultureInfo.InvariantCulture)}</span></div>")
                    .Append($"<p itemprop=\"reviewBody\">{H(S(x, "Text"))}</p></div>");
            return Reply.Html(html.Append("</body></html>").ToString());
        }
    }
}
