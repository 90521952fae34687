/*
 * Finds membership numbers for members supplied by AlriVanClient and posts each result back.
 * SyncMembershipNumber fetches the list for a BigID, runs GetMembership for each member and counts
 * successful inserts. GetMembership queries MembershipApiClient by name, zip and the digits of the
 * street address; if the API answers with error code -9 or 404, it retries once without the street
 * number. A failed lookup yields the text INVALID, which is still posted, and exceptions are
 * logged rather than thrown.
 */
using ELVIREN.MeldaZa.Application.Membership.ValueObjects;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.WebAutomation;
using Serilog;
using System;
using System.Linq;
using System.Text;
using GetMemberInfoResponse = ELVIREN.MeldaZa.Data.Responses.GetMemberInfoResponse;

namespace ELVIREN.MeldaZa.Services
{
    public class RspMembershipService
    {
        private readonly AlriVanClient _apiClient;
        private readonly MembershipApiClient _membershipApi;
        private readonly ILogger _logger = Log.Logger.ForContext<RspMembershipService>();
        public RspMembershipService(AlriVanClient apiClient, MembershipApiClient membershipApi)
        {
            _apiClient = apiClient;
            _membershipApi = membershipApi;
        }

        public int SyncMembershipNumber(string bigID)
        {
            // Counts only inserts that return true; a false insert is skipped without a log.
            int succeded = 0;
            // The try wraps the whole loop, so an exception while fetching or inserting stops the
            // remaining members and returns the count reached so far.
            try
            {
                var members = _apiClient.GetRspMembersToScrape(bigID).ToList();

                foreach (var member in members)
                {
                    string membershipNumber = GetMembership(member);

                    var request = new GetMembershipResponse(member, membershipNumber);
                    if (_apiClient.InsertScrapedRspMembership(request))
                        succeded++;
                }
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to sync membership number");
            }

            return succeded;
        }

        private string GetMembership(GetMembershipRequest request)
        {
            string firstName = request.MemberFirstname;
            string lastName = request.MemberLastname;
            string zip = request.Cust_Zip;

            string address = request.Address1;
            // A null or empty address yields null here, so the first request is sent without a
            // street number.
            string streetNum = GetStreetNumber(address);

            _logger.Debug("Scraping member. FirstName:{FirstName}, LastName:{LastName}, Zip:{Zip}, Street:{Street}",
                firstName, lastName, zip, streetNum);

            // Only null values skip the API call; empty strings are still sent.
            if (firstName == null || lastName == null || zip == null)
                return "INVALID";

            string membership = "INVALID";
            try
            {
                bool searchBySTreetNum = !string.IsNullOrEmpty(address);
                if (searchBySTreetNum)
                    streetNum = GetStreetNumber(address);

                GetMemberInfoResponse response;

                while (true)
                {
                    response = _membershipApi.GetMemberDetails(firstName, lastName, zip, streetNum);
                    if (!string.IsNullOrEmpty(response?.MemberInfo?.MembershipId))
                    {
                        membership = response.MemberInfo.MembershipId;
                        _logger.Debug("MembershipNumber = {MembershipNumber}", membership);
                        return membership;
                    }

                    // The loop ends unless the error code is exactly -9 or 404 and a street number
                    // was sent. Example: "123 Main St" sends 123 and gets 404, so it retries with
                    // an empty street; if that also fails, the empty street number ends the loop.
                    if (!In(response?.Error?.ErrorCode, new[] { "-9", "404" }) || string.IsNullOrEmpty(streetNum))
                        break;

                    _logger.Information("Retry Scraping member. FirstName:{FirstName}, LastName:{LastName}, Zip:{Zip}, Street:{Street}",
                        firstName, lastName, zip, string.Empty);
                    // Clearing the street number makes the retry differ from the first call and
                    // guarantees the loop ends on the next failure.
                    streetNum = string.Empty;
                }

                // Logs the error from the last response; a null response logs null fields.
                _logger.Warning("{ErrorCode}: {ErrorMessage}", response?.Error?.ErrorCode, response?.Error?.ErrorMessage);
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to scrape member");
            }
            return membership;
        }

        /// <summary>
        /// Keeps every digit in order from anywhere in the string, so "12B Oak 4" gives "124". An
        /// address without digits gives an empty string, which the retry check treats as no street
        /// number.
        /// </summary>
        private static string GetStreetNumber(string address)
        {
            if (string.IsNullOrEmpty(address))
                return null;
            var sb = new StringBuilder();
            foreach (char ch in address)
            {
                if (char.IsDigit(ch))
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Exact ordinal, case-sensitive match; a null or empty value never matches.
        /// </summary>
        private static bool In(string value, string[] values)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            foreach (string item in values)
            {
                if (string.Equals(value, item))
                    return true;
            }

            return false;
        }
    }
}
