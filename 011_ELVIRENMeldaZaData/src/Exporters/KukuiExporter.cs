/*
 * Implements IReviewsExporter for Kukui reviews of one account. It reads the account's Kukui
 * scrape URL and returns with a warning if none is stored. It then fetches the items already saved
 * so KukuiParser can work against them. The parsed items are reversed and posted in chunks of 500,
 * and progress is reported through the optional callback. The initial URL is pushed into the log
 * context for every event inside Export.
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
    public class KukuiExporter : IReviewsExporter
    {
        ILogger Log { get; } = Serilog.Log.ForContext<KukuiExporter>();

        public Action<string, int> ReportProgress;

        public KukuiExporter(Action<string, int> reportProgress)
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
                // ToList materializes the parsed items so that Reverse and the progress percentage
                // can use the full count.
                var items = parser.Parse(accountID, url, existingItems).ToList();

                var exported = 0;

                items.Reverse();

                foreach (var chunk in items.Chunkify(500))
                {
                    // The percentage uses the server's returned counts: for 1200 items with every
                    // insert succeeding, the reports are 0, 41 and 83.
                    ReportProgress?.Invoke($"[2/2] Uploading Kukui reviews", (exported * 100) / items.Count);
                    exported += AlriVanClient.Instance.Kukui.InsertItems(chunk);
                }
                Log.Debug("{exported} items exported", exported);
            }
        }
    }
}
