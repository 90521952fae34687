/*
 * Fetches review summaries and review details from the web API by posting the same request model
 * as JSON to two routes. Post builds the URL from the API:Host app setting, uploads the body as
 * UTF-8 JSON and parses the answer as a JSON list. An answer whose body is the JSON literal null
 * gives an empty list. Failed requests throw from WebClient and are not caught here.
 */
using ELVIREN.ReviewsSync.WindowsService.Models.Requests;
using ELVIREN.ReviewsSync.WindowsService.Models.Responses;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;

namespace ELVIREN.ReviewsSync.WindowsService.DatabaseAccess
{
    /// <summary>
    /// Reads the account's reviews from the web API (app setting API:Host).
    /// </summary>
    public class ServiceDataAccess
    {
        public IEnumerable<GetSummaryResponseModel> GetSummary(GetSummaryRequestModel request)
        {
            return Post<GetSummaryResponseModel>("api/reviews/summary", request);
        }

        public IEnumerable<GetSummaryDetailResponseModel> GetDetails(GetSummaryRequestModel request)
        {
            return Post<GetSummaryDetailResponseModel>("api/reviews/details", request);
        }

        private static List<T> Post<T>(string route, GetSummaryRequestModel request)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // The route is relative, so standard Uri rules apply: a host value without a
                // trailing slash loses its last path segment when the route is joined to it.
                var url = new Uri(new Uri(ConfigurationManager.AppSettings["API:Host"]), route);
                var json = client.UploadString(url, JsonConvert.SerializeObject(request));
                // UploadString sends a POST by default, and it throws a WebException when the
                // server answers with an error status.
                return JsonConvert.DeserializeObject<List<T>>(json) ?? new List<T>();
            }
        }
    }
}
