/*
 * Walks a chain of review pages, from the first URL through each rel="next" link, and turns every
 * schema.org Review microdata block into an item. Parse is a lazy iterator: pages load only as the
 * caller enumerates, and each new item comes out as soon as it is read. A text key made of author,
 * date and comments drops reviews already in existingItems and repeats met during the walk. The
 * walk stops when a page has no next link, when the next URL was already visited, or when a page
 * has no reviews.
 */
using HtmlAgilityPack;
using ELVIREN.MeldaZa.Data.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ELVIREN.MeldaZa.Data.Parsers
{
    /// <summary>
    /// Reads the reviews a Kukui review page publishes as schema.org Review microdata, following
    /// its rel="next" links page after page.
    /// </summary>
    public class KukuiParser
    {
        readonly Action<string, int> _reportProgress;
        readonly ILogger _log;

        public KukuiParser(Action<string, int> reportProgress, ILogger log)
        {
            _reportProgress = reportProgress;
            _log = log;
        }

        /// <summary>
        /// The reviews not among the existing items (same author, date and comments), each once; a
        /// page without reviews ends the walk.
        /// </summary>
        public IEnumerable<SocialMediaItem> Parse(int accountID, string url, IReadOnlyCollection<SocialMediaItem> existingItems)
        {
            // Seeding the set with the existing items' keys means those reviews are never returned
            // again. A null collection counts as empty.
            var seen = new HashSet<string>((existingItems ?? new SocialMediaItem[0]).Select(Key));
            var visited = new HashSet<string>();
            var web = new HtmlWeb();
            // visited.Add returns false for a URL already seen, so a next link that points back to
            // an earlier page ends the loop.
            for (var page = 1; url != null && visited.Add(url); page++)
            {
                _reportProgress?.Invoke($"[1/2] Reading Kukui reviews page {page}", 0);
                var doc = web.Load(url);
                var reviews = doc.DocumentNode.SelectNodes("//*[contains(@itemtype,'schema.org/Review')]");
                // A page with no Review blocks ends the whole walk, even when it has a next link.
                if (reviews == null)
                {
                    _log.Information("No reviews found on {url}", url);
                    yield break;
                }
                foreach (var review in reviews)
                {
                    var author = review.SelectSingleNode(".//*[@itemprop='author']");
                    var item = new SocialMediaItem
                    {
                        AccountID = accountID,
                        Url = url,
                        Author = Value(author?.SelectSingleNode(".//*[@itemprop='name']") ?? author),
                        Date = Value(review.SelectSingleNode(".//*[@itemprop='datePublished']")),
                        Rating = Value(review.SelectSingleNode(".//*[@itemprop='ratingValue']")),
                        Comments = Value(review.SelectSingleNode(".//*[@itemprop='reviewBody']"))
                    };
                    // The key leaves out Rating and Url, so the same author, date and comments
                    // count as a duplicate even with another rating.
                    if (seen.Add(Key(item)))
                        yield return item;
                }
                var next = doc.DocumentNode.SelectSingleNode("//*[@rel='next'][@href]");
                // A relative href is resolved against the current page. DeEntitize turns encoded
                // characters such as &amp; back into plain text before the href is parsed.
                url = next == null ? null : new Uri(new Uri(url), HtmlEntity.DeEntitize(next.GetAttributeValue("href", ""))).ToString();
            }
        }

        static string Key(SocialMediaItem item) => $"{item.Author}\n{item.Date}\n{item.Comments}";

        static string Value(HtmlNode node) =>
            node == null ? null : HtmlEntity.DeEntitize(node.GetAttributeValue("content", null) ?? node.InnerText).Trim();
    }
}
