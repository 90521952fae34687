using System;
using System.Diagnostics;
using ELVIREN.MeldaZa.Data;
using Serilog;

namespace ELVIREN.MeldaZa.WebAutomation
{
    /// <summary>
    /// Opens the repair-shop portal (RspClient.Host) in the default browser for the user.
    /// </summary>
    public static class BrowserUtility
    {
        public static void LoginToRSP(string username, string password)
        {
            var host = RspClient.Host;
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
