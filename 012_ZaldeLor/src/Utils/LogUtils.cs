/*
 * Builds the Serilog configuration for the service. It logs Debug and above, enriches each event
 * with machine name, user name, IPv4 addresses, a MAC address and the product version, and writes
 * to a Seq server and to a daily file.
 */
using ELVIREN.MeldaZa.Core.Constants;
using Serilog;
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace ZaldeLor.Utils
{
    public static class LogUtils
    {
        public static LoggerConfiguration GetLogConfiguration(string filePath)
        {
            // IP and MAC are computed once here, so a later network change shows only after the
            // logger is rebuilt; each day's file is capped at 4 MiB, 4,194,304 bytes, and Seq
            // posts go in batches of up to 1000 events.
            return new LoggerConfiguration()
                .MinimumLevel.Debug()
                .Enrich.FromLogContext()
                .Enrich.WithMachineName()
                .Enrich.WithEnvironmentUserName()
                .Enrich.WithProperty("IP", GetLocalIPAddress())
                .Enrich.WithProperty("MacAddress", GetMACAddress())
                .Enrich.WithProperty("Version", ProductInfo.Version)
                .WriteTo.Seq(
                    "https://logs.vendor.example",
                    batchPostingLimit:1000,
                    apiKey:"<SEQ_API_KEY>")
                .WriteTo.File(filePath
                    , outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    fileSizeLimitBytes: 1024 * 1024 * 4
                    ,rollingInterval:RollingInterval.Day);
        }
        /// <summary>
        /// Returns the physical address of the first interface, in enumeration order, that has a
        /// non-empty one, as hex digits without separators, or an empty string if none has one.
        /// </summary>
        private static string GetMACAddress()
        {
            var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            var macAddress = string.Empty;
            foreach (var networkInterface in networkInterfaces)
            {
                if (macAddress == string.Empty)
                {
                    _ = networkInterface.GetIPProperties();
                    macAddress = networkInterface.GetPhysicalAddress().ToString();
                }
            }
            return macAddress;
        }
        /// <summary>
        /// Joins the host's IPv4 addresses with semicolons, giving an empty string when there are
        /// none and "NA" when the DNS lookup throws.
        /// </summary>
        private static string GetLocalIPAddress()
        {
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                return string.Join(";", host.AddressList
                    .Where(x => x.AddressFamily == AddressFamily.InterNetwork)
                    .Select(x => x.ToString()));
            }
            catch
            {
                return "NA";
            }
        }
    }
}
