using System;
using System.Configuration;
using System.Diagnostics;
using Serilog;

namespace ELVIREN.MeldaZa.WebAutomation
{
    /// <summary>
    /// Opens the repair-shop portal (appSettings Rsp:Host) in the default browser for the user.
    /// </summary>
    public static class BrowserUtility
    {
        public static void LoginToRSP(string username, string password)
        {
            var host = ConfigurationManager.AppSettings["Rsp:Host"] ?? "https://rsp.national.aaa.com";
            try
            {
                Process.Start(new ProcessStartInfo(host.TrimEnd('/') + "/login") { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to open the portal for {Username}", username);
            }
        }
    }
}
