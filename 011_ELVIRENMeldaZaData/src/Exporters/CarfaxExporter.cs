/*
 * Uploads scraped review items for one account in batches. It reads the account's scrape URL
 * stored under "Kukui" and stops with a warning if there is none. Otherwise it fetches the items
 * already stored, lets KukuiParser collect items from the URL given those, reverses their order
 * and posts them 500 at a time. The same progress callback is handed to the parser, and the
 * initial URL is attached to every log event inside Export.
 */
using HtmlAgilityPack;
using ELVIREN.MeldaZa.Domain.Extensions;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Parsers;
using RestSharp;
using Serilog;
using Serilog.Context;
using System;
using System.Linq;

namespace ELVIREN.MeldaZa.Data.Exporters
{
    public class CarfaxExporter
    {
        ILogger Log { get; } = Serilog.Log.ForContext<KukuiExporter>();

        public Action<string, int> ReportProgress;

        public CarfaxExporter(Action<string, int> reportProgress)
        {
            ReportProgress = reportProgress;
        }

        public void Export(int accountID)
        {
            var url = AlriVanClient.Instance.GetSocialMediaScrapeURL(accountID, "Kukui")?.Trim('/');
            using (LogContext.PushProperty("InitialURL", url))
            {
                if (string.IsNullOrEmpty(url))
                {
                    Log.Warning("No url found for account: {id}", accountID);
                    return;
                }

                var existingItems = AlriVanClient.Instance.Kukui.GetLatestItems(accountID);

                var parser = new KukuiParser(ReportProgress, Log);
                var items = parser.Parse(accountID, url, existingItems).ToList();

                var exported = 0;

                items.Reverse();

                foreach (var chunk in items.Chunkify(500))
                {
                    // Progress comes from the counts the server returned before this chunk: with
                    // 1200 items and each chunk fully inserted it reports 0, 41 and 83.
                    ReportProgress?.Invoke($"[2/2] Uploading Kukui reviews", (exported * 100) / items.Count);
                    exported += AlriVanClient.Instance.Kukui.InsertItems(chunk);
                }
                Log.Debug("{exported} items exported", exported);
            }
        }
    }
}
