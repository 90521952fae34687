/*
 * Signs in to the repair shop portal and manages the shop's tow-acceptance status and portal
 * password. Login prefers credentials stored remotely for the account and falls back to the
 * username and password held in settings. It copies whichever pair it used back into settings, and
 * saves them when they changed or when AutoChangePassword replaced a password close to expiry.
 * ChangeShopStatus and LoginToRSP both call Login first. ChangeShopStatus then reads the status,
 * flips it as requested, reads it again and records each step through the AlriVan client.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using ELVIREN.MeldaZa.Domain;
using ELVIREN.MeldaZa.Domain.Contract.Service;
using ELVIREN.MeldaZa.Infrastructure;
using ELVIREN.MeldaZa.Infrastructure.Clients;
using ELVIREN.MeldaZa.Infrastructure.Models;
using ELVIREN.MeldaZa.Infrastructure.Responses;
using ELVIREN.MeldaZa.Infrastructure.WebAutomation;
using Serilog;
using Serilog.Context;

namespace ELVIREN.MeldaZa.Application.RepairShopPortal
{
    public class RspService : IRspService
    {
        private readonly RspClient _client;
        private readonly AlriVanClient _alriVanClient;
        private readonly ILogger _logger = Log.Logger.ForContext<RspService>();
        /// <summary>
        /// Login holds this lock for its whole body, so concurrent Login calls on one instance run
        /// one after another, including the password change and the settings save.
        /// </summary>
        private readonly object _locker = new object();

        public RspService(
            RspClient client,
            AlriVanClient alriVanClient)
        {
            _client = client;
            _alriVanClient = alriVanClient;
        }

        /// <inheritdoc />
        public bool Login(AlriVanSettings settings)
        {
            lock (_locker)
            {
                if (settings == null
                    || string.IsNullOrEmpty(settings.AccountID))
                {
                    return false;
                }

                using (LogContext.PushProperty("RspLogin", settings.AccountID))
                {
                    var credentials = _alriVanClient.Sms.GetRspCredentials(settings.AccountID);
                    // Remote credentials count only when both username and password are non-empty.
                    // Otherwise settings must supply both values, or no login is attempted and
                    // false is returned.
                    if (credentials == null
                        || string.IsNullOrEmpty(credentials.Username)
                        || string.IsNullOrEmpty(credentials.Password))
                    {
                        if (string.IsNullOrEmpty(settings.PortalUserName)
                            || string.IsNullOrEmpty(settings.PortalPassword))
                        {
                            return false;
                        }

                        _logger.Debug("Using local rsp credentials. Username {Username}", settings.PortalUserName);
                        credentials = new RspCredentials
                        {
                            BigId = settings.AccountID,
                            Password = settings.PortalPassword,
                            Username = settings.PortalUserName,
                            Source = "local",
                        };
                    }

                    // A failed login is only logged. The settings sync and password check below
                    // still run, and the login result is returned at the end.
                    var success = _client.Login(credentials.Username, credentials.Password);
                    if (!success)
                    {
                        _logger.Warning("Login failed for {Username}", settings.PortalUserName);
                    }

                    var updated = false;
                    // When the remote pair differs from settings, settings take the remote values
                    // so later callers such as LoginToRSP use the pair that was actually tried.
                    // With the local fallback the values are equal and nothing changes.
                    if (!string.Equals(credentials.Username, settings.PortalUserName)
                        || !string.Equals(credentials.Password, settings.PortalPassword))
                    {
                        settings.PortalUserName = credentials.Username;
                        settings.PortalPassword = credentials.Password;
                        updated = true;
                    }

                    // AutoChangePassword is evaluated before the OR, so it runs even when updated
                    // is already true. Writing "updated || AutoChangePassword(...)" would skip it
                    // whenever the credentials had just been copied.
                    updated = AutoChangePassword(credentials, settings) || updated;

                    if (updated)
                    {
                        settings.Save();
                    }

                    return success;
                }
            }
        }

        /// <summary>
        /// Auto change rsp portal credentials password.
        /// Get days before password expiration.
        /// Change the password if it expires in 2 days or less.
        /// Auto change of portal password is still a set-up vs adhoc logic.
        /// If we reset the credentials password, we have to use the new generated password to sign-in the application. 
        /// </summary>
        /// <param name="credentials">rsp credentials.</param>
        /// <param name="settings">settings.</param>
        /// <returns>True, if credentials has been updated.</returns>
        private bool AutoChangePassword(RspCredentials credentials, AlriVanSettings settings)
        {
            if (!settings.AutoChangeRspPassword)
            {
                return false;
            }

            var expiryIn = _client.GetPasswordExpiryDays();
            // When the feature is enabled, the expiry days are reported for the account on every
            // call, before the threshold check.
            _alriVanClient.UpdateRspExpiration(settings.AccountID, expiryIn);

            // For example, 3 days returns false, while 2, 1, 0 or a negative value goes on to
            // change the password.
            if (expiryIn > 2)
            {
                return false;
            }

            _logger.Information(
                "Changing password for {Username}, expiry: {Expiry} days",
                settings.PortalUserName,
                expiryIn);

            string newPassword = GeneratePassword();

            // If the portal rejects the change, nothing is stored and the old password stays in
            // credentials and settings.
            if (!_client.UpdatePassword(
                credentials.Username,
                credentials.Password,
                newPassword,
                settings.AccountID))
            {
                return false;
            }

            // The new password is stored remotely first, then in credentials and settings.
            // Returning true makes Login save settings.
            AlriVanClient.Instance.UpdateRspCredentials(
                settings.AccountID,
                credentials.Username,
                newPassword);

            credentials.Password = newPassword;
            settings.PortalPassword = newPassword;
            return true;
        }

        private static string GeneratePassword()
        {
            // "Bo1@T" plus 16 hex digits from a cryptographic random source, so the
            // fixed prefix supplies the upper case, lower case, digit and symbol.
            var bytes = new byte[8];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            // BitConverter.ToString gives dash-separated upper-case pairs. Removing the dashes and
            // lower-casing leaves 16 characters, so every generated password is 21 characters
            // long.
            return "Bo1@T" + BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
        }

        /// <inheritdoc />
        public bool ChangeShopStatus(AlriVanSettings settings, int status, out string statusLabel)
        {
            if (!Login(settings))
            {
                statusLabel = "login failed";
                this._logger.Warning("Login failed. Skipping change shop status");
                return false;
            }

            var accountId = settings.AccountID;

            var shopStatus = RspClient.Instance.GetShopStatus(true);

            _logger.Information("Status of shop is {AcceptingTows}", shopStatus.AcceptingTows);

            statusLabel = "Status of Shop is " + RspClient.Instance.GetStatusLabel(shopStatus.AcceptingTows);
            AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(statusLabel, "ChangeShopStatus", "RspService", "Success", "220", accountId);

            var updated = true;
            // The sign of status picks the action: negative closes an open shop and positive opens
            // a closed one. Zero, or a shop already in the requested state, goes to the else
            // branch and makes the method return false.
            if (status < 0 && shopStatus.AcceptingTows)
            {
                // After the save of snap shot, I am closing the shop.
                _logger.Debug("Closing the shop. ID: {ShopId}", shopStatus.ShopID);
                shopStatus.AcceptingTows = false;
                if (!RspClient.Instance.UpdateShopStatus(shopStatus))
                {
                    // Throwing instead of returning skips the second read, the logs and the
                    // scrape-check record below, so a failed update leaves no after-state entry.
                    throw new Exception("Update status failed");
                }
            }
            else if (status > 0 && !shopStatus.AcceptingTows)
            {
                _logger.Debug("Opening the shop. ID: {ShopId}", shopStatus.ShopID);
                shopStatus.AcceptingTows = true;
                if (!RspClient.Instance.UpdateShopStatus(shopStatus))
                {
                    throw new Exception("Update status failed");
                }
            }
            else
            {
                updated = false;
                AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable("Change shop status not required", "ChangeShopStatus", "RspService", "Success", "220", accountId);
            }

            // After the change of shop status. I am saving a snap shot.
            shopStatus = RspClient.Instance.GetShopStatus(true);
            _logger.Information("New status of shop is: {AcceptingTows}", shopStatus.AcceptingTows);
            statusLabel = "Status of Shop is " + RspClient.Instance.GetStatusLabel(shopStatus.AcceptingTows);
            AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(statusLabel, "ChangeShopStatus", "RspService", "Success", "220", accountId);
            // The stored check uses the AcceptingTows value read after the update, so it records
            // what the portal reports rather than the requested value.
            AlriVanClient.Instance.InsertIntoRspScrapeCheck(shopStatus.AcceptingTows, accountId);
            return updated;
        }

        public void LoginToRSP(AlriVanSettings settings)
        {
            if (!this.Login(settings))
            {
                _logger.Error("failed to login to rsp for {BigID}", settings.AccountID);
                return;
            }

            // Uses the settings values after Login, which may have replaced them with remote or
            // newly generated credentials.
            BrowserUtility.LoginToRSP(settings.PortalUserName, settings.PortalPassword);
        }
    }
}
