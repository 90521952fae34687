/*
 * Looks up membership numbers for members fetched through the AlriVan client and writes each
 * result back through the same client. SyncMembershipNumber drives the loop and counts the stored
 * results. GetMembership queries the membership API and retries once without a street number when
 * the API reports a not-found style code. GetStreetNumber reduces an address to its digits. A
 * member missing first name, last name or zip, or whose lookup fails, is stored as "INVALID".
 */
using System;
using System.Linq;
using System.Text;
using ELVIREN.MeldaZa.Domain.Models;
using ELVIREN.MeldaZa.Infrastructure;
using ELVIREN.MeldaZa.Infrastructure.Clients;
using Serilog;

namespace ELVIREN.MeldaZa.Application.RepairShopPortal
{
    public class RspMembershipService
    {
        private readonly AlriVanClient _apiClient;
        private readonly MembershipApiClient _membershipApi;

        private readonly ILogger _logger = Log.Logger.ForContext<RspMembershipService>();

        public RspMembershipService(
            AlriVanClient apiClient,
            MembershipApiClient membershipApi)
        {
            _apiClient = apiClient;
            _membershipApi = membershipApi;
        }

        /// <summary>
        /// Returns how many inserts reported success. Lookup failures are caught inside
        /// GetMembership, so only an exception from fetching or inserting ends the batch early; it
        /// is logged and the count reached so far is returned.
        /// </summary>
        public int SyncMembershipNumber(string bigID)
        {
            var index = 0;
            try
            {
                var members = _apiClient.GetRspMembersToScrape(bigID).ToList();
                foreach (var member in members)
                {
                    var membership = GetMembership(member);
                    var result = new GetMembershipResponse(member, membership);

                    if (_apiClient.InsertScrapedRspMembership(result))
                    {
                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to sync membership number");
            }

            return index;
        }

        private string GetMembership(GetMembershipRequest request)
        {
            var firstName = request.MemberFirstname;
            var lastName = request.MemberLastname;
            var zip = request.Cust_Zip;
            var address = request.Address1;
            var streetNumber = GetStreetNumber(address);

            _logger.Debug(
                "Scraping member. FirstName:{FirstName}, LastName:{LastName}, Zip:{Zip}, Street:{Street}",
                firstName,
                lastName,
                zip,
                streetNumber);
            if (firstName == null
                || lastName == null
                || zip == null)
            {
                // if there is no value for firstname, lastname or zip
                // then mark as invalid.
                return "INVALID";
            }

            var membershipNumber = "INVALID";
            try
            {
                if (!string.IsNullOrEmpty(address))
                {
                    streetNumber = GetStreetNumber(address);
                }

                // The loop runs at most twice. The first pass sends the street digits. If the
                // error code is "-9" or "404" and a street number was sent, a second pass sends an
                // empty street number. That pass cannot retry again because streetNumber is now
                // empty, so any further error breaks out. A null address or one with no digits
                // gets no retry at all.
                while (true)
                {
                    var response = _membershipApi.GetMemberDetails(
                        firstName,
                        lastName,
                        zip,
                        streetNumber);

                    // A non-empty MembershipId wins even if the response also carries an error;
                    // null response parts fall through safely through the ?. chain.
                    if (!string.IsNullOrEmpty(response?.MemberInfo?.MembershipId))
                    {
                        membershipNumber = response.MemberInfo.MembershipId;
                        _logger.Debug("MembershipNumber = {MembershipNumber}", membershipNumber);
                        break;
                    }
                    else if (In(response?.Error?.ErrorCode, new[] { "-9", "404" })
                        && !string.IsNullOrEmpty(streetNumber))
                    {
                        _logger.Information(
                            "Retry Scraping member. FirstName:{FirstName}, LastName:{LastName}, Zip:{Zip}, Street:{Street}",
                            firstName,
                            lastName,
                            zip,
                            string.Empty);
                        streetNumber = string.Empty;
                    }
                    else
                    {
                        _logger.Warning(
                            "{ErrorCode}: {ErrorMessage}",
                            response?.Error?.ErrorCode,
                            response?.Error?.ErrorMessage);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to scrape member");
            }

            return membershipNumber;
        }

        /// <summary>
        /// Keeps every digit in address order, so "12B Oak St, Apt 4" yields "124". An address with
        /// no digits gives an empty string, while a null or empty address gives null.
        /// </summary>
        private static string GetStreetNumber(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }

            var builder = new StringBuilder();
            foreach (var token in address)
            {
                if (char.IsDigit(token))
                {
                    builder.Append(token);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Ordinal, case-sensitive match against the list. A null or empty value never matches, so
        /// a response with no error code goes to the warning branch.
        /// </summary>
        private static bool In(string value, string[] values)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            foreach (var val in values)
            {
                if (string.Equals(value, val))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
