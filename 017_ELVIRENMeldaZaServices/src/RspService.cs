/*
 * Signs in to the RSP portal and manages the shop's towing status. Login takes credentials from
 * the Sms member of AlriVanClient for the account, falling back to the portal user name and
 * password in the local settings. It logs in through RspClient, copies any differing remote
 * credentials into the settings, may rotate a soon-to-expire password, and saves the settings when
 * anything changed. ChangeShopStatus and LoginToRSP both call Login first. ChangeShopStatus then
 * reads the AcceptingTows flag, flips it if needed, rereads it, and records each step through
 * AlriVanClient's log table.
 */
using Serilog;
using Serilog.Context;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.WebAutomation;
using System;

namespace ELVIREN.MeldaZa.Services
{
    public class RspService : IRspService
    {
        private readonly RspClient _client;
        private readonly AlriVanClient _alriVanClient;
        private readonly ILogger _logger = Log.Logger.ForContext<RspService>();
        /// <summary>
        /// Serializes Login and what it calls per instance; the status calls in ChangeShopStatus
        /// run outside this lock.
        /// </summary>
        private readonly object _locker = new object();

        public RspService(RspClient client, AlriVanClient alriVanClient)
        {
            _client = client;
            _alriVanClient = alriVanClient;
        }

        public bool Login(AlriVanSettings settings)
        {
            lock (_locker)
            {
                // Missing settings or a blank account id fail without any remote call.
                if (settings == null || string.IsNullOrEmpty(settings.AccountID))
                    return false;

                // Tags every log entry inside this block with the account id under RspLogin.
                using (LogContext.PushProperty("RspLogin", settings.AccountID))
                {
                    RspCredentials credentials = _alriVanClient.Sms.GetRspCredentials(settings.AccountID);
                    // Remote credentials are used when both user name and password are present;
                    // otherwise the local settings are used, and if those are incomplete too,
                    // login fails.
                    if (credentials == null || string.IsNullOrEmpty(credentials.Username) || string.IsNullOrEmpty(credentials.Password))
                    {
                        if (string.IsNullOrEmpty(settings.PortalUserName) || string.IsNullOrEmpty(settings.PortalPassword))
                            return false;

                        _logger.Debug("Using local rsp credentials. Username {Username}", settings.PortalUserName);
                        credentials = new RspCredentials
                        {
                            BigId = settings.AccountID,
                            Password = settings.PortalPassword,
                            Username = settings.PortalUserName,
                            Source = "local"
                        };
                    }

                    bool response = _client.Login(credentials.Username, credentials.Password);
                    // A failed login does not return early; the settings sync and password
                    // rotation below still run.
                    if (!response)
                        _logger.Warning("Login failed for {Username}", settings.PortalUserName);

                    bool settingsSaveRequired = false;
                    // Ordinal comparison; any difference copies the remote pair into the settings
                    // for later logins and LoginToRSP. With local credentials both values already
                    // match, so nothing changes here.
                    if (!string.Equals(credentials.Username, settings.PortalUserName) || !string.Equals(credentials.Password, settings.PortalPassword))
                    {
                        settings.PortalUserName = credentials.Username;
                        settings.PortalPassword = credentials.Password;
                        settingsSaveRequired = true;
                    }

                    // AutoChangePassword is placed first so it runs even when the sync above
                    // already needs a save; with the operands swapped, || would skip it.
                    settingsSaveRequired = AutoChangePassword(credentials, settings) || settingsSaveRequired;
                    if (settingsSaveRequired)
                        settings.Save();

                    return response;
                }
            }
        }

        private bool AutoChangePassword(RspCredentials credentials, AlriVanSettings settings)
        {
            // Runs only when enabled in the settings; otherwise no expiry query is made.
            if (!settings.AutoChangeRspPassword)
                return false;

            int passwordExpiryDays = _client.GetPasswordExpiryDays();
            // The expiry count is reported to AlriVanClient on every enabled login, before
            // deciding whether to change the password.
            _alriVanClient.UpdateRspExpiration(settings.AccountID, passwordExpiryDays);
            // Rotates only at 2 days or fewer: 3 returns false, while 2, 1, 0 or a negative count
            // go on to change the password.
            if (passwordExpiryDays > 2)
                return false;

            _logger.Information("Changing password for {Username}, expiry: {Expiry} days", settings.PortalUserName, passwordExpiryDays);

            string newPassword = GeneratePassword();
            bool loginResponse = _client.UpdatePassword(credentials.Username, credentials.Password, newPassword, settings.AccountID);
            // If the portal rejects the change, nothing is stored and the old password stays in
            // both the credentials and the settings.
            if (!loginResponse)
                return false;

            // Stores the new password remotely through the shared AlriVanClient.Instance before
            // updating the local copies. Returning true makes Login save the settings.
            AlriVanClient.Instance.UpdateRspCredentials(settings.AccountID, credentials.Username, newPassword);

            credentials.Password = newPassword;
            settings.PortalPassword = newPassword;

            return true;
        }

        private static string GeneratePassword()
        {
            // Fixed prefix then 16 hex digits from a cryptographic random source.
            var bytes = new byte[8];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            return "Bo1@T" + BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
        }

        public bool ChangeShopStatus(AlriVanSettings settings, int status, out string statusLabel)
        {
            // A failed login sets a label and returns false without any status calls.
            if (!Login(settings))
            {
                statusLabel = "login failed";
                _logger.Warning("Login failed. Skipping change shop status");
                return false;
            }
            string bigid = settings.AccountID;
            // Status calls go through the shared RspClient.Instance, not the injected _client.
            ShopStatusResponse shopStatusResponse = RspClient.Instance.GetShopStatus(true);
            _logger.Information("Status of shop is {AcceptingTows}", shopStatusResponse.AcceptingTows);
            statusLabel = "Status of Shop is " + RspClient.Instance.GetStatusLabel(shopStatusResponse.AcceptingTows);
            AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(statusLabel, "ChangeShopStatus", "RspService", "Success", "220", bigid, null);
            bool statusUpdated = true;
            // A negative status closes the shop and a positive one opens it, but only when the
            // current flag differs; zero or a matching flag changes nothing and the method returns
            // false. Example: status -1 with AcceptingTows true sends false and returns true,
            // while status -1 with the flag already false only logs that no change is needed.
            if (status < 0 && shopStatusResponse.AcceptingTows)
            {
                _logger.Debug("Closing the shop. ID: {ShopId}", shopStatusResponse.ShopID);
                shopStatusResponse.AcceptingTows = false;
                bool response = RspClient.Instance.UpdateShopStatus(shopStatusResponse);
                // A failed update throws out of the method, so the reread and the scrape-check
                // insert below are skipped.
                if (!response)
                    throw new Exception("Update status failed");
            }
            else if (status > 0 && !shopStatusResponse.AcceptingTows)
            {
                _logger.Debug("Opening the shop. ID: {ShopId}", shopStatusResponse.ShopID);
                shopStatusResponse.AcceptingTows = true;
                bool response = RspClient.Instance.UpdateShopStatus(shopStatusResponse);
                if (!response)
                    throw new Exception("Update status failed");
            }
            else
            {
                statusUpdated = false;
                AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable("Change shop status not required", "ChangeShopStatus", "RspService", "Success", "220", bigid, null);
            }

            // Rereads the status rather than trusting the local flag, so the label and the
            // scrape-check record show what the portal reports after the change.
            shopStatusResponse = RspClient.Instance.GetShopStatus(true);
            _logger.Information("New status of shop is: {AcceptingTows}", shopStatusResponse.AcceptingTows);
            statusLabel = "Status of Shop is " + RspClient.Instance.GetStatusLabel(shopStatusResponse.AcceptingTows);
            AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(statusLabel, "ChangeShopStatus", "RspService", "Success", "220", bigid, null);
            AlriVanClient.Instance.InsertIntoRspScrapeCheck(shopStatusResponse.AcceptingTows, bigid);
            return statusUpdated;
        }

        public void LoginToRSP(AlriVanSettings settings)
        {
            if (!Login(settings))
            {
                _logger.Error("failed to login to rsp for {BigID}", settings.AccountID);
                return;
            }

            // Uses the settings' portal credentials, which Login has just synced from the remote
            // source or rotated.
            BrowserUtility.LoginToRSP(settings.PortalUserName, settings.PortalPassword);
        }
    }
}
